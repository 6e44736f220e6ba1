using BaseDefinitions;
using ZenbeFen.SetupTooling.XML;
using Ionic.Zip;
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
/// <summary>
/// The InstallationCleaner namespace includes all classes needed for repairing container in case of an error.
/// </summary>
namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
{
    /// <summary>
    /// Helper class to create/modify open package architecture containers.
    /// </summary>
    internal class OPCBuilderHelper
    {
        /// <summary>
        /// Add a file part to OPC interface
        /// </summary>
        /// <param name="package">The OPC container.</param>
        /// <param name="partName">The target part name.</param>
        /// <param name="partType">Type of the part.</param>
        /// <param name="sourceFilename">The source filename.</param>
        /// <returns></returns>
        public static PackagePart AddPart(Package package, string partName, string partType, string sourceFilename)
        {
            // Opens the file only for the copy and closes it before returning; the part stays in
            // the package.
            PackagePart retVal = null;
            using (FileStream fileStream = File.OpenRead(sourceFilename))
            {
                retVal = AddPart(package, partName, partType, fileStream);
            }   // using (FileStream fileStream = File.OpenRead(sourceFilename))
            return retVal;
        }   // public PackagePart AddPart(Package package, string partName, string partType, string sourceFilename)
        /// <summary>
        /// Add a file stream part to OPC interface
        /// </summary>
        /// <param name="package">The OPC container.</param>
        /// <param name="partName">The name of the part.</param>
        /// <param name="partType">Type of the part.</param>
        /// <param name="sourceFilestream">The source filestream.</param>
        /// <returns></returns>
        public static PackagePart AddPart(Package package, string partName, string partType, Stream sourceFilestream)
        {
            // The part name must be a valid relative part URI such as "/content/inventory.xml";
            // CreatePartUri throws otherwise.
            Uri uri = PackUriHelper.CreatePartUri(new Uri(partName, UriKind.Relative));
            // The data is stored deflated inside the package.
            CompressionOption objCompressionOption = CompressionOption.Normal;

            // create the part that will bear the
            // ZIP document part
            PackagePart objContainerPackageZIPData = package.CreatePart(uri, partType, objCompressionOption);

            // stream to ZIP document part
            using (Stream partStream = objContainerPackageZIPData.GetStream())
            {
                sourceFilestream.CopyTo(partStream);
            }

            return objContainerPackageZIPData;
        }   // public static PackagePart AddPart(Package package, string partName, string partType, Stream sourceFilestream)
        /// <summary>
        /// Add a file part to OPC interface
        /// </summary>
        /// <param name="package">The OPC container.</param>
        /// <param name="partName">The name of the part.</param>
        /// <param name="partType">Type of the part.</param>
        /// <param name="sourceFilename">The source filename.</param>
        /// <returns></returns>
        public static PackagePart AddPartZip(Package package, string partName, string partType, string sourceFilename)
        {
            Uri uri = PackUriHelper.CreatePartUri(new Uri(partName, UriKind.Relative));
            // The zip content type is the given type with "+zip" appended. The part is stored
            // uncompressed because its content is already a zip archive.
            PackagePart objContainerPackageZIPData = package.CreatePart(uri, partType + "+zip", CompressionOption.NotCompressed);

            // now add file and save zip container to OPC part
            // create new ZIP archive
            using (var objZipArchive = new ZipFile())
            {
                // Parallel Deflate is fast for multiple files, but can slow down for a single big file.
                objZipArchive.ParallelDeflateThreshold = -1;
                // Files are added at the archive root, so only the file name, without folders,
                // appears inside the zip.
                objZipArchive.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;

                // add all source files -> the goal of our function
                objZipArchive.AddFile(sourceFilename, "");

                // save content to package data part
                using (Stream partStream = objContainerPackageZIPData.GetStream())
                {
                    objZipArchive.Save(partStream);
                }
            } // using (var objZipArchive = new ZipFile())
            return objContainerPackageZIPData;
        }   // public static PackagePart AddPartZip(Package package, string partName, string partType, string sourceFilename)
        /// <summary>
        /// Removes a part from the container.
        /// </summary>
        /// <param name="package">The Open Package Architecture container.</param>
        /// <param name="partName">The target part name within the container.</param>
        public static void RemovePart(Package package, string partName)
        {
            // The name is normalized the same way AddPart does, so the same string removes the
            // part it created.
            Uri uri = PackUriHelper.CreatePartUri(new Uri(partName, UriKind.Relative));
            package.DeletePart(uri);
        }   // internal void RemovePart(Package package, string partName)
        /// <summary>
        /// Add an external relation from one part to another part or base with a specific relationship.
        /// </summary>
        /// <param name="opcContainer">An Open Packaging Architecture container.</param>
        /// <param name="sourcePartName">Source part name where the relationship should be defined.</param>
        /// <param name="targetPartName">Target part name that should be referenced by the relationship.</param>
        /// <param name="targetMode">The target mode targeted by the relationship.</param>
        /// <param name="relationshipType">Type of the relationship.</param>
        /// <returns></returns>
        public static PackageRelationship AddRelation(Package opcContainer, string sourcePartName, string targetPartName, TargetMode targetMode, string relationshipType)
        {
            // A blank source name creates a package-level relationship; otherwise the relationship
            // belongs to the named source part.
            PackageRelationship newRelation = null;
            Uri uri = PackUriHelper.CreatePartUri(new Uri(targetPartName, UriKind.Relative));
            // Whitespace-only names count as blank here, like null and empty.
            if (string.IsNullOrWhiteSpace(sourcePartName))
            {
                newRelation = opcContainer.CreateRelationship(uri, targetMode, relationshipType);
            }   // if (string.IsNullOrWhiteSpace(sourcePartName))
            else
            {
                // GetPart throws if the source part does not exist, so the source must be added
                // before its relationships.
                Uri sourcePartUri = PackUriHelper.CreatePartUri(new Uri(sourcePartName, UriKind.Relative));
                newRelation = opcContainer.GetPart(sourcePartUri).
                    CreateRelationship(uri, targetMode, relationshipType);
            }   // else[if (string.IsNullOrWhiteSpace(sourcePartName))]
            return newRelation;
        }   // internal PackageRelationship AddRelation(Package opcContainer, string sourcePartName, string targetPartName, TargetMode targetMode, string relationshipType)
        /// <summary>
        /// Removes an external relation from one part to another part or base.
        /// </summary>
        /// <param name="opcContainer">An Open Packaging Architecture container.</param>
        /// <param name="sourcePartName">Source part name where the relationship is defined.</param>
        /// <param name="targetPartName">Target part name that is referenced by the relationship.</param>
        /// <param name="relationshipType">Type of the relationship.</param>
        public static void RemoveRelation(Package opcContainer, string sourcePartName, string targetPartName, string relationshipType)
        {
            // Only the first relationship whose target matches is removed; duplicates remain.
            var relations = default(PackageRelationshipCollection);
            Uri targetUri = PackUriHelper.CreatePartUri(new Uri(targetPartName, UriKind.Relative));
            if (string.IsNullOrWhiteSpace(sourcePartName))
            {
                relations = opcContainer.GetRelationshipsByType(relationshipType);
            }   // if (string.IsNullOrWhiteSpace(sourceObjectName))
            else
            {
                Uri sourcePartUri = PackUriHelper.CreatePartUri(new Uri(sourcePartName, UriKind.Relative));
                relations = opcContainer.GetPart(sourcePartUri).
                                GetRelationshipsByType(relationshipType);
            }   // else[if (string.IsNullOrWhiteSpace(sourceObjectName))]
            // A package-level relationship is deleted through the package, a part's relationship
            // through its source part.
            foreach (var item in relations)
            {
                // The target is compared with Uri equality against the normalized part URI built
                // from the given name.
                if (item.TargetUri == targetUri)
                {
                    if (string.IsNullOrWhiteSpace(sourcePartName))
                        opcContainer.DeleteRelationship(item.Id);
                    else
                        opcContainer.GetPart(item.SourceUri).DeleteRelationship(item.Id);
                    break;
                }   // if (item.TargetUri == targetUri)
            }   // foreach (var item in relations)
        }   // internal void RemoveRelation(Package opcContainer, string sourceObjectName, string targetObjectName, string relationshipType)
        /// <summary>
        /// Gets an external relation from one part to another part or base.
        /// </summary>
        /// <param name="opcContainer">An Open Packaging Architecture container.</param>
        /// <param name="sourcePartName">Source part name where the relationship is defined.</param>
        /// <param name="targetPartName">Target part name that is referenced by the relationship.</param>
        /// <param name="targetMode">The target mode targeted by the relationship.</param>
        /// <param name="relationshipType">Type of the relationship.</param>
        /// <returns></returns>
        public static PackageRelationship GetRelation(Package opcContainer, string sourcePartName, string targetPartName, TargetMode targetMode, string relationshipType)
        {
            // The same source lookup as RemoveRelation, but the match also requires the target
            // mode.
            var relations = default(PackageRelationshipCollection);
            Uri targetUri = PackUriHelper.CreatePartUri(new Uri(targetPartName, UriKind.Relative));
            if (string.IsNullOrWhiteSpace(sourcePartName))
            {
                relations = opcContainer.GetRelationshipsByType(relationshipType);
            }   // if (string.IsNullOrWhiteSpace(sourceObjectName))
            else
            {
                Uri sourcePartUri = PackUriHelper.CreatePartUri(new Uri(sourcePartName, UriKind.Relative));
                relations = opcContainer.GetPart(sourcePartUri).
                                GetRelationshipsByType(relationshipType);
            }   // else[if (string.IsNullOrWhiteSpace(sourceObjectName))]
            // get target relation
            return relations.FirstOrDefault(relation => relation.TargetUri == targetUri && relation.TargetMode == targetMode);
        }   // internal PackageRelationship GetRelation(Package opcContainer, string sourceObjectName, string targetObjectName, TargetMode targetMode, string relationshipType)
        /// <summary>
        /// Adds the directory data to an existing part with all contained sub folders and files(incl. their file-type suffix).
        /// </summary>
        /// <param name="package">The Open Packaging Architecture container.</param>
        /// <param name="isZipData">if set to <c>true</c> the data is packed as zip.</param>
        /// <param name="parentPartName">Parent part name to add new sub part and relation to.</param>
        /// <param name="dataPartName">Name of the data part.</param>
        /// <param name="dataPartType">Type of the data part.</param>
        /// <param name="dataRelationType">Type of the data part relation.</param>
        /// <param name="directoryPath">The directory path.</param>
        public static void AddDirectoryDataPart(Package package, bool isZipData, string parentPartName, string dataPartName, string dataPartType,
                                                string dataRelationType, string directoryPath)
        {
            // Silently does nothing when the parent part is null.
            Uri parentPartUri = PackUriHelper.CreatePartUri(new Uri(parentPartName, UriKind.Relative));
            PackagePart parentPart = package.GetPart(parentPartUri);
            if (parentPart != null)
            {
                // Descends into the recursive worker that walks the folder tree.
                AddDirectoryDataPart(parentPart, isZipData, dataPartName, dataPartType, dataRelationType, directoryPath);
            }   // if (parentPart != null)
        }   // public static void AddDirectoryDataPart(Package package, bool isZipData, string parentPartName, string dataPartName, string dataPartType, string dataRelationType, string directoryPath)
        /// <summary>
        /// Adds the directory data to an existing part with all contained sub folders and files(incl. their file-type suffix).
        /// </summary>
        /// <param name="parentPart">The parent part.</param>
        /// <param name="isZipData">if set to <c>true</c> the data is packed as zip.</param>
        /// <param name="dataPartName">Name of the data part.</param>
        /// <param name="dataPartType">Type of the data part.</param>
        /// <param name="dataRelationType">Type of the data part relation.</param>
        /// <param name="directoryPath">The directory path.</param>
        private static void AddDirectoryDataPart(PackagePart parentPart, bool isZipData, string dataPartName, string dataPartType,
                                                string dataRelationType, string directoryPath)
        {
            // Subfolders are handled before files. Each level adds "/name" to the part name, so
            // "a/b/c.txt" becomes dataPartName + "/a/b/c.txt", while every relationship hangs
            // directly off the parent part.
            foreach (string directory in Directory.GetDirectories(directoryPath))
            {
                AddDirectoryDataPart(parentPart, isZipData, dataPartName + "/" + Path.GetFileName(directory), dataPartType, dataRelationType, directory);
            }   // foreach (string directory in Directory.GetDirectories(directoryPath))
            foreach (string file in Directory.GetFiles(directoryPath))
            {
                // add resource file part
                PackagePart filePart = null;
                // zip file prior to data as option
                if (isZipData)
                {
                    // Duplicate part names from different folders make CreatePart throw.
                    filePart = AddPartZip(parentPart.Package, dataPartName + "/" + Path.GetFileName(file), dataPartType, file);
                }   // if (isZipData)
                else
                {
                    filePart = AddPart(parentPart.Package, dataPartName + "/" + Path.GetFileName(file), dataPartType, file);
                }   // else[if (isZipData)]
                // add relation
                parentPart.CreateRelationship(filePart.Uri, TargetMode.Internal, dataRelationType);
            }   // foreach (string file in Directory.GetFiles(directoryPath))
        }   // private static void AddDirectoryDataPart(PackagePart parentPart, bool isZipData, string dataPartName, string dataPartType, string dataRelationType, string directoryPath)
        /// <summary>
        /// Helper class for Open Packaging Architecture properties
        /// </summary>
        public class Properties
        {
            /// <summary>
            /// The category property.
            /// </summary>
            public const string Category = "category";
            /// <summary>
            /// The contentstatus property
            /// </summary>
            public const string ContentStatus = "contentstatus";
            /// <summary>
            /// The contenttype property
            /// </summary>
            public const string ContentType = "contenttype";
            /// <summary>
            /// The created property
            /// </summary>
            public const string Created = "created";
            /// <summary>
            /// The creator property
            /// </summary>
            public const string Creator = "creator";
            /// <summary>
            /// The description property
            /// </summary>
            public const string Description = "description";
            /// <summary>
            /// The identifier property
            /// </summary>
            public const string Identifier = "identifier";
            /// <summary>
            /// The keywords property
            /// </summary>
            public const string Keywords = "keywords";
            /// <summary>
            /// The language property
            /// </summary>
            public const string Language = "language";
            /// <summary>
            /// The last modified by property
            /// </summary>
            public const string LastModifiedBy = "lastmodifiedby";
            /// <summary>
            /// The last printed property
            /// </summary>
            public const string LastPrinted = "lastprinted";
            /// <summary>
            /// The modified property
            /// </summary>
            public const string Modified = "modified";
            /// <summary>
            /// The revision property
            /// </summary>
            public const string Revision = "revision";
            /// <summary>
            /// The subject property
            /// </summary>
            public const string Subject = "subject";
            /// <summary>
            /// The title property
            /// </summary>
            public const string Title = "title";
            /// <summary>
            /// The version property
            /// </summary>
            public const string Version = "version";
        }   // public class Properties
        /// <summary>
        /// Sets an OPC property from Properties.
        /// </summary>
        /// <param name="opcContainer">An Open Packaging Architecture container.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <exception cref="System.ArgumentException"></exception>
        public static void SetOPCProperty(Package opcContainer, string propertyName, string propertyValue)
        {

            // Names are matched case-insensitively against the lower-case constants. Date
            // properties go through DateTime.Parse and throw on bad input.
            switch (propertyName.ToLower())
            {
                case Properties.Category:
                    opcContainer.PackageProperties.Category = propertyValue;
                    break;
                case Properties.ContentStatus:
                    opcContainer.PackageProperties.ContentStatus = propertyValue;
                    break;
                case Properties.ContentType:
                    opcContainer.PackageProperties.ContentType = propertyValue;
                    break;
                case Properties.Created:
                    opcContainer.PackageProperties.Created = DateTime.Parse(propertyValue);
                    break;
                case Properties.Creator:
                    opcContainer.PackageProperties.Creator = propertyValue;
                    break;
                case Properties.Description:
                    opcContainer.PackageProperties.Description = propertyValue;
                    break;
                case Properties.Identifier:
                    opcContainer.PackageProperties.Identifier = propertyValue;
                    break;
                case Properties.Keywords:
                    opcContainer.PackageProperties.Keywords = propertyValue;
                    break;
                case Properties.Language:
                    opcContainer.PackageProperties.Language = propertyValue;
                    break;
                case Properties.LastModifiedBy:
                    opcContainer.PackageProperties.LastModifiedBy = propertyValue;
                    break;
                case Properties.LastPrinted:
                    opcContainer.PackageProperties.LastPrinted = DateTime.Parse(propertyValue);
                    break;
                case Properties.Modified:
                    opcContainer.PackageProperties.Modified = DateTime.Parse(propertyValue);
                    break;
                case Properties.Revision:
                    opcContainer.PackageProperties.Revision = propertyValue;
                    break;
                case Properties.Subject:
                    opcContainer.PackageProperties.Subject = propertyValue;
                    break;
                case Properties.Title:
                    opcContainer.PackageProperties.Title = propertyValue;
                    break;
                case Properties.Version:
                    opcContainer.PackageProperties.Version = propertyValue;
                    break;
                default:
                    // Any unknown name is rejected instead of ignored.
                    throw new ArgumentException(string.Format("Property '{0}' does not exist!", propertyName),
                                                "propertyName");

            }   // switch (propertyName)
        }   // public static void SetOPCProperty(Package opcContainer, string propertyName, string propertyValue)
    }   // internal class OPCBuilderHelper
}   // namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
