/*
 * Finds parts in an Open Packaging container by following typed relationships, picks the newer of
 * two containers by the version of their assemblies, hashes streams and converts versions.
 * GetPackagePartTypePath chains calls to the two GetTypedPackagePart overloads. The first step
 * starts from the package and each later step starts from the part found before, so a list of
 * (relationship type, content type) pairs describes a path into the container.
 */
namespace ZenbeFen.SetupTooling {
	using System;
	using System.IO;
	using System.IO.Packaging;
	using System.Linq;
	using System.Reflection;
	using System.Security.Cryptography;

	using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
	using ZenbeFen.SetupTooling.XML;

	public static class BaseFunctions {
		/// <summary>
		/// Returns the target of the first package-level relationship of type Item1 whose part has
		/// exactly the content type Item2, compared case-sensitively; null when none matches. A
		/// relationship whose target part is absent makes GetPart throw instead.
		/// </summary>
		public static PackagePart GetTypedPackagePart(Package package, Tuple<string, string> relationshipPartTypes) {
			PackagePart retPart = null;
			foreach (PackageRelationship rel in package.GetRelationshipsByType(relationshipPartTypes.Item1)) {
				PackagePart p = rel.Package.GetPart(rel.TargetUri);
				if (p.ContentType == relationshipPartTypes.Item2) {
					retPart = p;
					break;
				}
			}
			return retPart;
		}
		/// <summary>
		/// Same search as the package overload, but over the relationships owned by a part, which
		/// is how GetPackagePartTypePath takes every step after the first.
		/// </summary>
		public static PackagePart GetTypedPackagePart(PackagePart packagePart, Tuple<string, string> relationshipPartTypes)
		{
			PackagePart retPart = null;
			foreach (PackageRelationship rel in packagePart.GetRelationshipsByType(relationshipPartTypes.Item1))
			{
				PackagePart p = rel.Package.GetPart(rel.TargetUri);
				if (p.ContentType == relationshipPartTypes.Item2)
				{
					retPart = p;
					break;
				}
			}
			return retPart;
		}
		/// <summary>
		/// Needs at least one pair, because index 0 is read unconditionally. Walks the pairs in
		/// order and stops at the first step that yields null. For example, [(description,
		/// description type), (assembly, octet-stream)] returns the assembly part linked from the
		/// description part.
		/// </summary>
		public static PackagePart GetPackagePartTypePath(Package package, Tuple<string, string>[] relationshipPartTypes) {
			int relIdx = 0;
			PackagePart retPart = GetTypedPackagePart(package, relationshipPartTypes[relIdx]);
			while (null != retPart && (++relIdx < relationshipPartTypes.Count())) {
				retPart = GetTypedPackagePart(retPart, relationshipPartTypes[relIdx]);
			}
			return retPart;
		}
		/// <summary>
		/// A null container loses to the other one, and both null gives null. When the versions
		/// tie, the source container wins. Both loaders are disposed before the method returns.
		/// </summary>
		public static Package FindNewestAssembly(Package sourceContainer, Package targetContainer, object logger) {
			Package retPackage = null;
			if (null != sourceContainer) {
				if (null != targetContainer) {
					using (GUIContainerAssemblyLoader srcAssemblyLoader = ContainerAssemblyAccess.CreateContainerAssemblyLoader(sourceContainer, logger))
					{
						using (GUIContainerAssemblyLoader dstAssemblyLoader = ContainerAssemblyAccess.CreateContainerAssemblyLoader(targetContainer, logger))
						{
							if (srcAssemblyLoader.AssemblyVersion >= dstAssemblyLoader.AssemblyVersion) {
								retPackage = sourceContainer;
							} else {
								retPackage = targetContainer;
							}
						}
					}
				} else {
					retPackage = sourceContainer;
				}
			} else if (null != targetContainer) {
				retPackage = targetContainer;
			}
			return retPackage;
		}
		public static string CalculateChecksum(string fileName) {
			string hash = string.Empty;
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
				hash = CalculateChecksum(fileStream);
			}
			return hash;
		}
		/// <summary>
		/// The stream must be seekable because it is rewound first, so hashing always covers the
		/// whole content. A null stream gives an empty string.
		/// </summary>
		public static string CalculateChecksum(Stream dataStream) {
			string hash = string.Empty;
			if (null != dataStream) {
				using (var md5 = MD5.Create()) {
					dataStream.Seek(0, SeekOrigin.Begin);
					// The 16 MD5 bytes become 32 uppercase hex digits: BitConverter gives
					// "0A-FF-…", and removing the dashes gives "0AFF…".
					hash = BitConverter.ToString(md5.ComputeHash(dataStream)).Replace("-", string.Empty);
				}
			}
			return hash;
		}
		/// <summary>
		/// Maps the four fields one to one. The Version constructor throws if any field is
		/// negative.
		/// </summary>
		public static Version GetVersion(VersionType versionType) {
			return new Version(versionType.Major, versionType.Minor, versionType.Build, versionType.Revision);
		}
	}
}//	namespace ZenbeFen.SetupTooling
