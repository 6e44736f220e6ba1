/*
 * Locates, creates and checks the parts of a setup-tooling package through fixed relationship and
 * content types. These cover the content inventory, the container description with its properties
 * part, and the chain assembly description, then assembly, then execution sequence. Multi-step
 * lookups go through BaseFunctions.GetPackagePartTypePath, and a lookup that finds nothing throws
 * a DbC exception instead of returning null. CreateContentPart, RecreateContentPart and
 * SetContainerDescriptionProperties write parts at fixed URIs. CheckPackageHasAssemblies and
 * VerifyBaseContainer report package faults as a returned ContainerStatus and throw only when
 * their own arguments break the asserted conditions.
 */
namespace ZenbeFen.SetupTooling {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Packaging;
	using System.Xml;

	using ZenbeFen.SetupTooling.Interfaces;
	using ZenbeFen.SetupTooling.XML;
	using ZenbeFen.SetupTooling.XML.Properties;
	using ZenbeFen.SetupTooling.XML.Status;

	using packageRelationshipEnumerator = System.Collections.Generic.IEnumerator<System.IO.Packaging.PackageRelationship>;

	public static class ContainerFunctions {
		#region Constants
		public const string DomainLoaderAssemblyName = "SetupTooling.DomainAssemblyLoader.dll";
		public const string VerifyBaseContainerText = "Check base container plausibility.";
		public const int _VerifyProgressEnd = 100;
		#endregion Constants
		/// <summary>
		/// Fixes the inventory content type and leaves the search to the private overload.
		/// </summary>
		public static PackagePart GetContentPart(Package package) {
			return GetContentPart(package, @"application/setup-tooling.container.content.inventory+xml");
		}
		/// <summary>
		/// Visits every package-level inventory relationship without stopping at a match, so when
		/// several targets have the wanted content type the last one is returned. A target that
		/// GetPart cannot open is passed over by the empty catch.
		/// </summary>
		private static PackagePart GetContentPart(Package package, string contentType) {
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			PackagePart retPart = null;
			IEnumerator<PackageRelationship> relContent = package.GetRelationshipsByType(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/inventory+xml").GetEnumerator();
			relContent.Reset();
			while (relContent.MoveNext()) {
				PackageRelationship contentRel = relContent.Current;
				try {
					PackagePart contentPart = package.GetPart(contentRel.TargetUri);
					if (contentPart != null && contentPart.ContentType == contentType)
					{
						retPart = contentPart;
					}
				}
				catch (Exception)
				{}
			}
			// When no part matched, this throws AssertionException, so callers never get null
			// back; VerifyBaseContainer catches this as DbCException.
			DbC.Assert(null, null != retPart, $@"'containerContentPart' with type '{contentType}' cannot be found in the container");
			return retPart;
		}
		/// <summary>
		/// Creates both the part at /content/inventory.xml and the package-level relationship that
		/// GetContentPart searches. If the part already exists, CreatePart throws, and
		/// RecreateContentPart is the method for replacing it.
		/// </summary>
		public static PackagePart CreateContentPart(Package package){
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			Uri uriContent = PackUriHelper.CreatePartUri(new Uri(@"/content/inventory.xml", UriKind.Relative));
			PackagePart retPart = package.CreatePart(uriContent, @"application/setup-tooling.container.content.inventory+xml");
			package.CreateRelationship(uriContent, TargetMode.Internal, @"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/inventory+xml");
			return retPart;
		}
		/// <summary>
		/// Deletes and recreates only the part and adds no relationship. An existing package-level
		/// relationship points at the URI and so resolves to the new part. In a package that never
		/// had one, GetContentPart will not find the result.
		/// </summary>
		public static PackagePart RecreateContentPart(Package package){
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			Uri uriContent = PackUriHelper.CreatePartUri(new Uri(@"/content/inventory.xml", UriKind.Relative));
			if (package.PartExists(uriContent)) {
				package.DeletePart(uriContent);
			}
			return package.CreatePart(uriContent, @"application/setup-tooling.container.content.inventory+xml");
		}
		public static PackagePart GetAssemblyDescriptionPart(Package package, string contentType)
		{
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			// A single step: the assembly description must hang directly off the package.
			Tuple<string, string>[] relationshipPartTypes = { new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml", contentType)};
			PackagePart retPart = BaseFunctions.GetPackagePartTypePath(package, relationshipPartTypes);
			DbC.Assert(null, null != retPart, $@"'containerAssemblyDescription' cannot be found in the container");
			return retPart;
		}
		public static PackagePart GetAssemblyDescriptionPart(Package package)
		{
			return GetAssemblyDescriptionPart(package, @"application/setup-tooling.container.assembly-description+xml");
		}
		public static PackagePart GetContainerAssemblyPart(Package package, string contentType)
		{
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			// Two steps: the assembly relationship is looked up on the description part, not on
			// the package, and only the last step uses the caller's content type.
			Tuple<string, string>[] relationshipPartTypes = { 
				new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml", @"application/setup-tooling.container.assembly-description+xml")
				, new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly+octet-stream", contentType)
			};
			PackagePart retPart = BaseFunctions.GetPackagePartTypePath(package, relationshipPartTypes);
			DbC.Assert(null, null != retPart, $@"'containerAssembly' cannot be found in the container");
			return retPart;
		}
		public static PackagePart GetContainerAssemblyPart(Package package)
		{
			return GetContainerAssemblyPart(package, @"application/octet-stream");
		}
		public static PackagePart GetSequenceListPart(Package package, string contentType)
		{
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			// Three steps: the execution-sequence relationship belongs to the assembly part
			// reached through the description part.
			Tuple<string, string>[] relationshipPartTypes = { 
				new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml", @"application/setup-tooling.container.assembly-description+xml")
				, new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly+octet-stream", @"application/octet-stream")
				, new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/execution-sequence+xml", contentType)
			};
			PackagePart retPart = BaseFunctions.GetPackagePartTypePath(package, relationshipPartTypes);
			// Unlike the sibling lookups, a miss here throws PostconditionException through Ensure
			// rather than AssertionException.
			DbC.Ensure(null, null != retPart, $@"'sequenceList' cannot be found in the container");
			return retPart;
		}
		public static PackagePart GetSequenceListPart(Package package)
		{
			return GetSequenceListPart(package, "application/setup-tooling.container.execution-sequence+xml");
		}
		public static PackagePart GetContainerDescription(Package package)
		{
			return GetContainerDescription(package, @"application/setup-tooling.container.description+xml");
		}
		#region ContainerDescription

		/// <summary>
		/// A single step from the package to the description part with the given content type.
		/// </summary>
		public static PackagePart GetContainerDescription(Package package, string contentType) {
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			Tuple<string, string>[] relationshipPartTypes = { new Tuple<string, string>(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description+xml", contentType) };
			PackagePart retPart = BaseFunctions.GetPackagePartTypePath(package, relationshipPartTypes);
			DbC.Assert(null, null != retPart, $@"PackagePart 'containerDescriptionPart' cannot be found in the container");
			return retPart;
		}
		/// <summary>
		/// A missing description part throws inside GetContainerDescription. A deserialized object
		/// that is not a ContainerDescription becomes null through the as cast and fails the
		/// assertion below.
		/// </summary>
		public static ContainerDescription GetContainerDescriptionObject(Package package) {
			ContainerDescription retVal;
			using (Stream containerDescriptionStream = ContainerFunctions.GetContainerDescription(package).GetStream()) {
				// Rewinds the part stream so deserialization reads it from the start.
				containerDescriptionStream.Seek(0, SeekOrigin.Begin);
				retVal = XMLHelper.Deserialize(containerDescriptionStream, typeof(ContainerDescription)) as ContainerDescription;
			}
			DbC.Assert(null, null != retVal, $@"PackagePart 'containerDescriptionPart' cannot be serialized as xml");
			return retVal;
		}
		/// <summary>
		/// Gathers the properties parts linked from the description part. Targets absent from the
		/// package are skipped, and the list is empty when there are none.
		/// </summary>
		public static List<PackagePart> GetContainerDescriptionProperties(Package package){
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			List<PackagePart> retValueList = new List<PackagePart>();
			PackagePart containerDescription = ContainerFunctions.GetContainerDescription(package);
			foreach (PackageRelationship propertiesRel in containerDescription.GetRelationshipsByType(@"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml")) {
				if (package.PartExists(propertiesRel.TargetUri)) {
					retValueList.Add(package.GetPart(propertiesRel.TargetUri));
				}
			}
			return retValueList;
		}
		public static void SetContainerDescriptionProperties(Package package, string xmlProperties) {
			DbC.Require(null, null != package, "'Package' parameter cannot be 'null'");
			PackagePart containerDescription = ContainerFunctions.GetContainerDescription(package);
			Uri uriProperties = PackUriHelper.CreatePartUri(new Uri(@"/properties/properties.xml", UriKind.Relative));
			PackagePart containerProperties;
			// The part and its relationship from the description part are created only on the
			// first call; later calls rewrite the same part.
			if (!package.PartExists(uriProperties)) {
				containerProperties = package.CreatePart(uriProperties, @"application/setup-tooling.container.description-properties+xml");
				containerDescription.CreateRelationship(uriProperties, TargetMode.Internal, @"http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml");
			} else {
				containerProperties = package.GetPart(uriProperties);
			}
			// The input text is parsed into ContainerProperties and then serialized again, so the
			// part holds the serializer's output for that object, not the raw string.
			ContainerProperties contProperties = XMLHelper.Deserialize(xmlProperties, typeof(ContainerProperties)) as ContainerProperties;
			using (Stream psStream = containerProperties.GetStream()) {
				XMLHelper.SerializeToStream(contProperties, typeof(ContainerProperties), psStream);
			}
		}
		#endregion ContainerDescription

		/// <summary>
		/// Verifies that each name in assemblyList occurs as the exact TargetUri.OriginalString of
		/// a relationship on the main assembly part. The path is the first existing assembly
		/// description, then its first relationship whose target contains dllPath. Example: with
		/// names "/bin/A.dll" and "/bin/B.dll" and relationships to "/bin/A.dll" and "/bin/C.dll",
		/// the counts are A=1 and B=0, so B is reported missing. Duplicate names make
		/// Dictionary.Add throw.
		/// </summary>
		public static ContainerStatus CheckPackageHasAssemblies(DelegateCallbackNotification callbackNotification, ISetupLogging logger, string logSource, Package package, string dllPath, List<string> assemblyList) {
			DbC.Assert(null, null != logger, @"logger null");
			DbC.Assert(null, null != logSource, @"logSource null");
			DbC.Assert(null, null != assemblyList && 0 < assemblyList.Count, @"assemblies missing");
			ContainerStatus retStatus = ContainerStatus.Success;
			Dictionary<string, int> checkAssemblyList = new Dictionary<string, int>();
			foreach (string assemblyName in assemblyList) {
				checkAssemblyList.Add(assemblyName, 0);
			}
			//Find all referenced assemblies
			packageRelationshipEnumerator descriptionRelations = GetRelationships(package.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml").GetEnumerator(), null);
			if(null != descriptionRelations){
				descriptionRelations.Reset();
				// Picks the description's first relationship whose target contains dllPath, then
				// enumerates the relationships of that assembly part.
				packageRelationshipEnumerator assemblyRelations = GetRelationships(descriptionRelations, dllPath);
				if(null != assemblyRelations){
					while(assemblyRelations.MoveNext()){
						if(checkAssemblyList.ContainsKey(assemblyRelations.Current.TargetUri.OriginalString)){
							checkAssemblyList[assemblyRelations.Current.TargetUri.OriginalString]++;
						}
					}
					// Each missing name overwrites the status, so the result names only one of the
					// missing assemblies.
					foreach (KeyValuePair<string, int> kv in checkAssemblyList) {
						if (kv.Value < 1) {
							retStatus = new ContainerStatus(StatusType.Error, 20, $@"Missing assembly {kv.Key} in package {package.PackageProperties.Identifier}.");
						}
					}
				} else {
					retStatus = new ContainerStatus(StatusType.Error, 20, $@"There is no main assembly in package '{package.PackageProperties.Identifier}'.");
				}
			} else {
				retStatus = new ContainerStatus(StatusType.Error, 20, $@"There is no assembly description in package {package.PackageProperties.Identifier}.");
			}
			return retStatus;
		}
		/// <summary>
		/// Reports whether at least one relationship of the type exists at package level;
		/// relationships owned by parts are not seen.
		/// </summary>
		private static bool HasPackageRelation(Package package, string relationShipType) {
			bool hasRelation = false;
			foreach (PackageRelationship packageRelChecked in package.GetRelationshipsByType(relationShipType)) {
				hasRelation = true;
				break;
			}
			return hasRelation;
		}
		/// <summary>
		/// Rewinds and scans for the first relationship whose target's original string contains
		/// uriSubString, using a case-sensitive ordinal match, or for any relationship when the
		/// substring is null or empty. It returns an enumerator over every relationship of that
		/// target part, of all types. It returns null for null input, for no match, or when the
		/// first match points at an absent part, in which case later matches are not tried.
		/// </summary>
		private static packageRelationshipEnumerator GetRelationships(packageRelationshipEnumerator relations, string uriSubString){
			packageRelationshipEnumerator retVal = null;
			if(null != relations){
				relations.Reset();
				while(relations.MoveNext()){
					if (string.IsNullOrEmpty(uriSubString) || relations.Current.TargetUri.OriginalString.Contains(uriSubString)){
						if (relations.Current.Package.PartExists(relations.Current.TargetUri))
						{
							retVal = relations.Current.Package.GetPart(relations.Current.TargetUri).GetRelationships().GetEnumerator();
							break;
						} else {
							retVal = null;
							break;
						}
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Asserts on null arguments and on a contentType other than the two names listed. After
		/// that the checks run one after another and each failure replaces retStatus, so the caller
		/// sees only the last failed check, or Success when none fails.
		/// </summary>
		public static ContainerStatus VerifyBaseContainer(DelegateCallbackNotification callbackNotification, ISetupLogging logger, string logSource, Package package, string dllPath, string contentType) {
			DbC.Assert(null, null != logger, @"logger null");
			DbC.Assert(null, null != logSource, @"logSource null");
			DbC.Assert(null, null != package, @"Package to verify is null");
			DbC.Assert(null, null != dllPath, @"dllPath null");
			DbC.Assert(null, (contentType == "PackedPackage" || contentType == "SetupContainer"), @"unsupported contentType");
			ContainerStatus retStatus = ContainerStatus.Success;
			PackageProperties propsPackage = package.PackageProperties;
			if (string.IsNullOrEmpty(propsPackage.Identifier)) {
				retStatus = new ContainerStatus(StatusType.Error, 20, @"Package identifier is empty.");
			}
			if (string.IsNullOrEmpty(propsPackage.Title)) {
				retStatus = new ContainerStatus(StatusType.Error, 20, @"Package title is empty.");
			}
			if (string.IsNullOrEmpty(propsPackage.Version)) {
				retStatus = new ContainerStatus(StatusType.Error, 20, @"Package version is empty.");
			} else {
				try {
					// Version needs two to four numeric components: "1.2" parses, while "1" or
					// "1.x" throws and is reported as malformed.
					Version version = new Version(propsPackage.Version);
				} catch (Exception) {
					retStatus = new ContainerStatus(StatusType.Error, 20, $@"Package version ""{propsPackage.Version}"" is not well formed.");
				}
			}
			// Only the presence of the description relationship is checked here, not its target
			// part.
			if (!HasPackageRelation(package, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description+xml")) {
				retStatus = new ContainerStatus(StatusType.Error, 20, $@"Relation type ContainerDescription missing in package {package.PackageProperties.Identifier}.");
			}
			if (HasPackageRelation(package, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/inventory+xml")){
				PackagePart ccPart = null;
				try{
					// GetContentPart throws a DbCException when no inventory part has the expected
					// content type.
					ccPart = GetContentPart(package, @"application/setup-tooling.container.content.inventory+xml");
				} catch(DbCException){
					retStatus = new ContainerStatus(StatusType.Error, 20, $@"Failed to find inventory part in package {package.PackageProperties.Identifier}.");
				}
				if (null != ccPart)
				{
					try{
						using (Stream inventoryStream = ccPart.GetStream()) {
							XmlDocument doc = new XmlDocument();
							// Without a resolver, Load does not fetch external resources that the
							// inventory refers to, such as a DTD.
							doc.XmlResolver = null;
							// Only well-formedness is checked; the inventory is parsed and
							// discarded without any validation against a schema.
							doc.Load(inventoryStream);
						}
					} catch (Exception){
						retStatus = new ContainerStatus(StatusType.Error, 20, $@"Inventory of package {package.PackageProperties.Identifier} contains no valid xml document.");
					}
				}
			} else {
				retStatus = new ContainerStatus(StatusType.Error, 20, $@"Relation type ContainerContentInventory missing in package {package.PackageProperties.Identifier}.");
			}
			// Uses the same walk as CheckPackageHasAssemblies, but the assembly part passes as
			// soon as it owns at least one relationship of any type.
			packageRelationshipEnumerator descriptionRelations = GetRelationships(package.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml").GetEnumerator(), null);
			if(null != descriptionRelations){
				descriptionRelations.Reset();
				packageRelationshipEnumerator assemblyRelations = GetRelationships(descriptionRelations, dllPath);
				if(null == assemblyRelations || !assemblyRelations.MoveNext()){
					retStatus = new ContainerStatus(StatusType.Error, 20, $@"There is no assembly in package '{package.PackageProperties.Identifier}'");
				}
			} else {
				retStatus = new ContainerStatus(StatusType.Error, 20, $@"There is no assembly description in package {package.PackageProperties.Identifier}.");
			}
			return retStatus;
		}
	}//	public static class ContainerFunctions
}//	namespace ZenbeFen.SetupTooling
