/*
 * Writes packages with System.IO.Packaging in the layout the container functions read: core
 * properties, parts filled from files or bytes, and a typed relationship from the package or from
 * a parent part to each new part. BuildPackage returns a packed package as bytes;
 * BuildSetupContainer writes a container file whose inventory part lists the packages, built
 * through FeaturePackage.ToInventoryPackage, and whose data parts hold their bytes. Relationship
 * types are formed by appending a suffix to the Relationship prefix, and XML content types by
 * appending one to ContainerType.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML;
using ZenbeFen.SetupTooling.XML;

namespace ZenbeFen.SetupTooling.Examples
{
    /// <summary>
    /// Assembles packages and setup containers from plain files and built assemblies, the way the
    /// container functions read them.
    /// </summary>
    public static class ContainerBuilder
    {
        /// <summary>
        /// Every relationship type here is this prefix plus a suffix such as description+xml.
        /// </summary>
        public const string Relationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/";
        /// <summary>
        /// XML parts get this prefix plus a suffix as content type; binary parts use Binary
        /// instead.
        /// </summary>
        public const string ContainerType = "application/setup-tooling.container.";
        public const string Binary = "application/octet-stream";

        /// <summary>
        /// Builds a package from a folder holding description.xml, inventory.xml, sequence.xml,
        /// assembly-description.xml and the content files under data/. Each dependency names a
        /// package it needs, as "/ident=...;version=...".
        /// </summary>
        public static byte[] BuildPackage(string folder, string identifier, string title, string version, string assemblyFolder, params string[] dependencies)
        {
            // The bytes are read only after the using block, because the package writes its parts
            // and relationships to the stream when it closes.
            var stream = new MemoryStream();
            using (Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
            {
                // The core properties identify the package; the content type marks it as a packed
                // package.
                SetProperties(package, identifier, title, version, "PackedPackage");
                // Each dependency becomes an external relationship from the package, so its URI is
                // stored as given and no part is created for it.
                foreach (string dependency in dependencies)
                {
                    package.CreateRelationship(new Uri(dependency, UriKind.Relative), TargetMode.External, Relationship + "external-dependency");
                }
                // Parts form a chain: data files hang off the inventory part, the assembly off the
                // assembly description and the sequence off the assembly, so each is found by
                // following relationships from its parent.
                AddPart(package, null, "/properties/description.xml", ContainerType + "description+xml", Path.Combine(folder, "description.xml"), "description+xml");
                PackagePart inventory = AddPart(package, null, "/content/inventory.xml", ContainerType + "content.inventory+xml", Path.Combine(folder, "inventory.xml"), "content/inventory+xml");
                // Only files directly under data/ are added, not subfolders; a missing data folder
                // makes GetFiles throw.
                foreach (string file in Directory.GetFiles(Path.Combine(folder, "data")))
                {
                    AddPart(package, inventory, "/content/data/" + Path.GetFileName(file), Binary, file, "content/data+octet-stream");
                }
                PackagePart description = AddPart(package, null, "/assembly/assembly-description.xml", ContainerType + "assembly-description+xml", Path.Combine(folder, "assembly-description.xml"), "assembly-description+xml");
                // The assembly is read from assemblyFolder, not from the package folder.
                PackagePart assembly = AddPart(package, description, "/assembly/SetupTooling.PackageFunctions.dll", Binary, Path.Combine(assemblyFolder, "SetupTooling.PackageFunctions.dll"), "assembly+octet-stream");
                AddPart(package, assembly, "/content/sequence.xml", ContainerType + "execution-sequence+xml", Path.Combine(folder, "sequence.xml"), "content/execution-sequence+xml");
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Assemblies a setup container ships: the business object, its dependencies and the
        /// loader. The zip library is shipped under the name the container functions check for.
        /// </summary>
        public static readonly string[][] Assemblies =
        {
            new[] { "SetupTooling.BaseFunctions.dll", "SetupTooling.BaseFunctions.dll" },
            new[] { "SetupTooling.DomainAssemblyLoader.dll", "SetupTooling.DomainAssemblyLoader.dll" },
            new[] { "SetupTooling.Interfaces.dll", "SetupTooling.Interfaces.dll" },
            new[] { "SetupTooling.PackageFunctions.dll", "SetupTooling.PackageFunctions.dll" },
            new[] { "Ionic.Zip.dll", "DotNetZip.dll" },
        };

        /// <summary>
        /// Builds a setup container file from a folder holding description.xml, properties.xml and
        /// assembly-description.xml, the built assemblies, and packages that become its features,
        /// none of them installed yet.
        /// </summary>
        public static void BuildSetupContainer(string path, string folder, string identifier, string title, string version, string assemblyFolder, params FeaturePackage[] features)
        {
            // FileMode.Create replaces any existing file at path.
            using (Package container = Package.Open(path, FileMode.Create, FileAccess.ReadWrite))
            {
                SetProperties(container, identifier, title, version, "SetupContainer");
                PackagePart description = AddPart(container, null, "/properties/description.xml", ContainerType + "description+xml", Path.Combine(folder, "description.xml"), "description+xml");
                AddPart(container, description, "/properties/properties.xml", ContainerType + "description-properties+xml", Path.Combine(folder, "properties.xml"), "description-properties+xml");
                PackagePart assemblyDescription = AddPart(container, null, "/assembly/assembly-description.xml", ContainerType + "assembly-description+xml", Path.Combine(folder, "assembly-description.xml"), "assembly-description+xml");
                // The business object is related from the assembly description, and each shipped
                // assembly is related from the business object.
                PackagePart businessObject = AddPart(container, assemblyDescription, "/assembly/SetupTooling.SetupContainerFunctions.dll", Binary, Path.Combine(assemblyFolder, "SetupTooling.SetupContainerFunctions.dll"), "assembly+octet-stream");
                // Each pair is the part name inside the container and the file name in
                // assemblyFolder; the zip pair stores the file DotNetZip.dll as the part
                // /assembly/Ionic.Zip.dll.
                foreach (string[] assembly in Assemblies)
                {
                    AddPart(container, businessObject, "/assembly/" + assembly[0], Binary, Path.Combine(assemblyFolder, assembly[1]), "content/assembly/dependencies+octet-stream");
                }
                // The loader is already a part from the loop above; this adds a second
                // relationship to it, of the loader type, from the assembly description.
                assemblyDescription.CreateRelationship(new Uri("/assembly/SetupTooling.DomainAssemblyLoader.dll", UriKind.Relative), TargetMode.Internal, Relationship + "assembly-loader+octet-stream");

                // TemplateVersion sets only Major, so the other version numbers keep their
                // defaults.
                var inventory = new SetupContainerInventory
                {
                    TemplateVersion = new SetupContainerFunctions.XML.VersionType { Major = 1 },
                    Packages = features.Select(feature => feature.ToInventoryPackage()).ToArray(),
                };
                // The inventory is serialized into a memory stream and copied to bytes; the cast
                // holds because SerializeAsStream returns a MemoryStream.
                PackagePart inventoryPart = AddPart(container, null, "/content/inventory.xml", ContainerType + "content.inventory+xml", ((MemoryStream)XMLHelper.SerializeAsStream(inventory, typeof(SetupContainerInventory))).ToArray(), "content/inventory+xml");
                // Every package gets a data part related from the inventory part; a feature also
                // gets a feature relationship, so the inventory part holds two relationships to a
                // feature's data and one to any other package's.
                foreach (FeaturePackage feature in features)
                {
                    PackagePart data = AddPart(container, inventoryPart, feature.Uri, Binary, feature.Content, "content/data+octet-stream");
                    if (feature.IsFeature)
                    {
                        inventoryPart.CreateRelationship(data.Uri, TargetMode.Internal, Relationship + "content/feature+octet-stream");
                    }
                }
            }
        }

        /// <summary>
        /// The content type goes into the ContentType core property, as PackedPackage or
        /// SetupContainer in the builders above.
        /// </summary>
        public static void SetProperties(Package package, string identifier, string title, string version, string contentType)
        {
            package.PackageProperties.Identifier = identifier;
            package.PackageProperties.Title = title;
            package.PackageProperties.Version = version;
            package.PackageProperties.ContentType = contentType;
        }

        /// <summary>
        /// Adds a part with the bytes of a file and a relationship to it from the given part, or
        /// from the package when that is null.
        /// </summary>
        public static PackagePart AddPart(Package package, PackagePart from, string uri, string contentType, string file, string relationship)
        {
            // The whole file is read into memory before the part is written.
            return AddPart(package, from, uri, contentType, File.ReadAllBytes(file), relationship);
        }

        public static PackagePart AddPart(Package package, PackagePart from, string uri, string contentType, byte[] content, string relationship)
        {
            // CreatePart throws when a part with that URI already exists, so each uri can be added
            // only once per package.
            PackagePart part = package.CreatePart(PackUriHelper.CreatePartUri(new Uri(uri, UriKind.Relative)), contentType);
            using (Stream stream = part.GetStream())
            {
                stream.Write(content, 0, content.Length);
            }
            if (from == null)
            {
                package.CreateRelationship(part.Uri, TargetMode.Internal, Relationship + relationship);
            }
            else
            {
                from.CreateRelationship(part.Uri, TargetMode.Internal, Relationship + relationship);
            }
            return part;
        }
    }

    /// <summary>
    /// A package that a setup container offers, as a feature or as a package that features need.
    /// </summary>
    public class FeaturePackage
    {
        /// <summary>
        /// The version string is parsed by Version, which needs two to four dot-separated numbers;
        /// "1.0" leaves Build and Revision at -1.
        /// </summary>
        public FeaturePackage(string identifier, string title, string version, byte[] content, bool isFeature = true, params FeaturePackage[] dependencies)
        {
            Identifier = identifier;
            Title = title;
            Version = new Version(version);
            Content = content;
            IsFeature = isFeature;
            // An empty array when no dependencies are given, as params supplies one.
            Dependencies = dependencies;
        }

        public string Identifier { get; private set; }
        public string Title { get; private set; }
        public Version Version { get; private set; }
        public byte[] Content { get; private set; }
        public bool IsFeature { get; private set; }
        public FeaturePackage[] Dependencies { get; private set; }
        /// <summary>
        /// For identifier demo.feature1 this is /content/data/demo.feature1.cntz, used both as the
        /// data part name and as the URI in the inventory.
        /// </summary>
        public string Uri { get { return "/content/data/" + Identifier + ".cntz"; } }

        public SetupContainerInventoryPackage ToInventoryPackage()
        {
            // Each package is listed as not available at the source, with checksum and packed size
            // taken from its bytes. A dependency's version comes from building that dependency's
            // own inventory entry, which computes its checksum again; only the identifier and
            // version of it are kept.
            return new SetupContainerInventoryPackage
            {
                Identifier = Identifier,
                Name = Title,
                URI = Uri,
                Version = new SetupContainerFunctions.XML.VersionType { Major = Version.Major, Minor = Version.Minor, Build = Version.Build, Revision = Version.Revision },
                State = PackageStateType.notavailable,
                Location = PackageLocationType.source,
                IsFeature = IsFeature,
                Checksum = BaseFunctions.CalculateChecksum(new MemoryStream(Content)),
                PackedSize = Content.Length,
                Dependencies = Dependencies.Select(dependency => new SetupContainerInventoryPackageDependency { Identifier = dependency.Identifier, Version = dependency.ToInventoryPackage().Version }).ToArray(),
            };
        }
    }
}
