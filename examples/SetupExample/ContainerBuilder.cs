using System;
using System.IO;
using System.IO.Packaging;

namespace ZenbeFen.SetupTooling.Examples
{
    /// <summary>
    /// Assembles packages and setup containers from plain files and built assemblies, the way the
    /// container functions read them.
    /// </summary>
    public static class ContainerBuilder
    {
        public const string Relationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/";
        public const string ContainerType = "application/setup-tooling.container.";
        public const string Binary = "application/octet-stream";

        /// <summary>
        /// Builds a package from a folder holding description.xml, inventory.xml, sequence.xml,
        /// assembly-description.xml and the content files under data/.
        /// </summary>
        public static byte[] BuildPackage(string folder, string identifier, string title, string version, string assemblyFolder)
        {
            var stream = new MemoryStream();
            using (Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
            {
                SetProperties(package, identifier, title, version, "PackedPackage");
                AddPart(package, null, "/properties/description.xml", ContainerType + "description+xml", Path.Combine(folder, "description.xml"), "description+xml");
                PackagePart inventory = AddPart(package, null, "/content/inventory.xml", ContainerType + "content.inventory+xml", Path.Combine(folder, "inventory.xml"), "content/inventory+xml");
                foreach (string file in Directory.GetFiles(Path.Combine(folder, "data")))
                {
                    AddPart(package, inventory, "/content/data/" + Path.GetFileName(file), Binary, file, "content/data+octet-stream");
                }
                PackagePart description = AddPart(package, null, "/assembly/assembly-description.xml", ContainerType + "assembly-description+xml", Path.Combine(folder, "assembly-description.xml"), "assembly-description+xml");
                PackagePart assembly = AddPart(package, description, "/assembly/SetupTooling.PackageFunctions.dll", Binary, Path.Combine(assemblyFolder, "SetupTooling.PackageFunctions.dll"), "assembly+octet-stream");
                AddPart(package, assembly, "/content/sequence.xml", ContainerType + "execution-sequence+xml", Path.Combine(folder, "sequence.xml"), "content/execution-sequence+xml");
            }
            return stream.ToArray();
        }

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
            return AddPart(package, from, uri, contentType, File.ReadAllBytes(file), relationship);
        }

        public static PackagePart AddPart(Package package, PackagePart from, string uri, string contentType, byte[] content, string relationship)
        {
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
}
