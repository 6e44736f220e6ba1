using BaseDefinitions;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.XML;
using Ionic.Zip;
using System;
using System.IO;
using System.IO.Packaging;
namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
{
    /// <summary>
    /// Class to handle wrong packed container and convert it in right package container
    /// </summary>
    internal class ZipFileConverter
    {
        /// <summary>
        /// content folder name
        /// </summary>
        private const string ContentFolderName = "content/";
        /// <summary>
        /// The properties folder name
        /// </summary>
        private const string PropertiesFolderName = "properties/";
        /// <summary>
        /// The assembly folder name
        /// </summary>
        private const string AssemblyFolderName = "assembly/";
        /// <summary>
        /// The content data folder name
        /// </summary>
        private const string ContentDataFolderName = "content/data";
        /// <summary>
        /// The inventory file name
        /// </summary>
        private const string InventoryFileName = "content/inventory.xml";
        /// <summary>
        /// The description file name
        /// </summary>
        private const string DescriptionFileName = "properties/description.xml";
        /// <summary>
        /// The parent properties file name
        /// </summary>
        private const string ParentPropertiesFileName = "properties/parent-properties.xml";
        private const string PropertiesFileName = "properties/properties.xml";
        /// <summary>
        /// The assembly description file name
        /// </summary>
        private const string AssemblyDescriptionFileName = "assembly/assembly-description.xml";
        /// <summary>
        /// The assembly URI prefix
        /// </summary>
        private const string AssemblyURIPrefix = "/assembly/";
        /// <summary>
        /// The assembly loader file name
        /// </summary>
        private const string AssemblyLoaderFileName = "SetupTooling.DomainAssemblyLoader.dll";
        /// <summary>
        /// The assembly BO file name
        /// </summary>
        private const string AssemblyBOFileName = "SetupTooling.SetupContainerFunctions.dll";
        /// <summary>
        /// The _zip file path
        /// </summary>
        private readonly string _zipFilePath;
        /// <summary>
        /// The _logger
        /// </summary>
        private readonly ISetupLogging _logger;
        /// <summary>
        /// The _log source
        /// </summary>
        private readonly string _logSource = "ZipFileConverter";

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFileConverter"/> class.
        /// </summary>
        internal ZipFileConverter(ISetupLogging logger, string zipFilePath)
        {
            this._zipFilePath = zipFilePath;
            this._logger = logger;
        }   // internal ZipFileConverter(ISetupLogging logger, string zipFilePath)
        /// <summary>
        /// Repackage container from wrong zip-folder to real package container
        /// </summary>
        internal void Convert()
        {
            // first extract all folder from zip
            bool retVal = true;
            // A random folder name under the temp path keeps concurrent conversions apart.
            string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            this._logger.LogDebug(_logSource, string.Format("Temporary directory '{0}'", tempDirectory));
            // create new temp folder
            try
            {
                Directory.CreateDirectory(tempDirectory);
                // A trailing separator is appended so that a sibling such as "abc2" is not taken
                // as inside "abc".
                string extractionRoot = Path.GetFullPath(tempDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                using (var zip = Ionic.Zip.ZipFile.Read(this._zipFilePath))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        // interesting only entry with file name and folder
                        if (entry.FileName.StartsWith(ZipFileConverter.ContentFolderName) ||
                            entry.FileName.StartsWith(ZipFileConverter.PropertiesFolderName) ||
                            entry.FileName.StartsWith(ZipFileConverter.AssemblyFolderName))
                        {
                            // entries must stay inside the temporary directory
                            string entryTargetPath = Path.GetFullPath(Path.Combine(tempDirectory, entry.FileName));
                            // Entries whose resolved path leaves the temp folder, for example
                            // through "..", are skipped.
                            if (!entryTargetPath.StartsWith(extractionRoot, StringComparison.OrdinalIgnoreCase))
                            {
                                this._logger.LogError(_logSource, string.Format("Skipping entry {0} outside of the extraction directory", entry.FileName));
                                continue;
                            }   // if (!entryTargetPath.StartsWith(extractionRoot, StringComparison.OrdinalIgnoreCase))
                            // assure directory existance
                            Directory.CreateDirectory(Path.GetDirectoryName(entryTargetPath));
                            this._logger.LogDebug(_logSource, string.Format("Extracting file {0} ...", entry.FileName));
                            // Extract writes to tempDirectory plus the entry path, matching
                            // entryTargetPath checked above.
                            entry.Extract(tempDirectory);
                        }   // if (entry.FileName.StartsWith(ZipFileConverter.ContentFolderName) ||...])
                    }   // foreach (var entry in zip)
                }   // using (var zip = Ionic.Zip.ZipFile.Read(this._zipFilePath))
            }
            catch (Exception ex)
            {
                // log error message and reset state
                this._logger.LogError(_logSource, string.Format("cannot extract zip-file '{0}'", ex.Message));
                // On a failed extraction, the original file is kept and no rebuild follows.
                retVal = false;
            }
            // delete old wrong zip-folder file
            try
            {
                // The source is deleted before the rebuild. If the rebuild later fails, the
                // original is gone and the temp folder keeps the only copy.
                if (retVal)
                    File.Delete(this._zipFilePath);
            }
            catch (Exception ex)
            {
                // log error message and reset state
                Console.WriteLine(ex.Message);
                this._logger.LogError(_logSource, string.Format("cannot remove zip-file '{0}'", ex.Message));
                retVal = false;
            }
            // start building new file
            if (retVal)
            {
                // Neither the rebuild nor the temp cleanup runs when extraction or deletion
                // failed, so the temp folder then stays behind.
                try
                {
                    // recreate parts from all extracted files
                    using (var openPC = Package.Open(this._zipFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        // Container Description
                        string descriptionFullFilename = Path.Combine(tempDirectory, ZipFileConverter.DescriptionFileName);
                        // Each part is optional and is added only if its file was extracted.
                        if (File.Exists(descriptionFullFilename))
                        {
                            OPCBuilderHelper.AddPart(openPC,
                                                     "/properties/description.xml",
                                                     "application/setup-tooling.container.description+xml",
                                                     descriptionFullFilename);
                            OPCBuilderHelper.AddRelation(openPC,
                                                         string.Empty,
                                                         "/properties/description.xml",
                                                         TargetMode.Internal,
                                                         "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description+xml");
                        }   //  if (File.Exists(descriptionFullFilename))
                        // Container Description Properties; a target keeps the merged properties in
                        // the first properties part, which may be properties.xml
                        string propertiesFullFilename = Path.Combine(tempDirectory, ZipFileConverter.PropertiesFileName);
                        if (File.Exists(propertiesFullFilename))
                        {
                            OPCBuilderHelper.AddPart(openPC,
                                                     "/properties/properties.xml",
                                                     "application/setup-tooling.container.description-properties+xml",
                                                     propertiesFullFilename);
                            OPCBuilderHelper.AddRelation(openPC,
                                                         "/properties/description.xml",
                                                         "/properties/properties.xml",
                                                         TargetMode.Internal,
                                                         "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml");
                        }   //  if (File.Exists(propertiesFullFilename))
                        string parentPropertiesFullFilename = Path.Combine(tempDirectory, ZipFileConverter.ParentPropertiesFileName);
                        // This relationship's source is the description part, so without a
                        // description the AddRelation call throws in GetPart.
                        if (File.Exists(parentPropertiesFullFilename))
                        {
                            OPCBuilderHelper.AddPart(openPC,
                                                     "/properties/parent-properties.xml",
                                                     "application/setup-tooling.container.description-parent-properties+xml",
                                                     parentPropertiesFullFilename);
                            OPCBuilderHelper.AddRelation(openPC,
                                                         "/properties/description.xml",
                                                         "/properties/parent-properties.xml",
                                                         TargetMode.Internal,
                                                         "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml");
                        }   //  if (File.Exists(parentPropertiesFullFilename))
                        // Assembly Description
                        string assemblyDescriptionFullFilename = Path.Combine(tempDirectory, ZipFileConverter.AssemblyDescriptionFileName);
                        // The assembly description is the source of the assembly relationships
                        // added below.
                        if (File.Exists(assemblyDescriptionFullFilename))
                        {
                            OPCBuilderHelper.AddPart(openPC,
                                                     "/assembly/assembly-description.xml",
                                                     "application/setup-tooling.container.assembly-description+xml",
                                                     assemblyDescriptionFullFilename);
                            OPCBuilderHelper.AddRelation(openPC,
                                                         string.Empty,
                                                         "/assembly/assembly-description.xml",
                                                         TargetMode.Internal,
                                                         "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml");
                        }   //  if (File.Exists(assemblyDescriptionFullFilename))
                        // BO Functions library
                        string boFunctionLibraryFullFilename = Path.Combine(tempDirectory, ZipFileConverter.AssemblyFolderName, ZipFileConverter.AssemblyBOFileName);
                        // Remembered so that dependency relationships are added only when their
                        // source part exists.
                        bool findBOFunctionLibrary = File.Exists(boFunctionLibraryFullFilename);
                        if (findBOFunctionLibrary)
                        {
                            // add to main assembly folder
                            OPCBuilderHelper.AddPart(openPC,
                                                     ZipFileConverter.AssemblyURIPrefix + ZipFileConverter.AssemblyBOFileName,
                                                     "application/octet-stream",
                                                     boFunctionLibraryFullFilename);
                            OPCBuilderHelper.AddRelation(openPC,
                                                         "/assembly/assembly-description.xml",
                                                         ZipFileConverter.AssemblyURIPrefix + ZipFileConverter.AssemblyBOFileName,
                                                         TargetMode.Internal,
                                                         "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly+octet-stream");
                        }   // if (File.Exists(boFunctionLibraryFullFilename))
                        // handle all assembly libraries
                        foreach (var objectFile in Directory.EnumerateFiles(Directory.CreateDirectory(Path.Combine(tempDirectory, ZipFileConverter.AssemblyFolderName)).FullName, "*.dll"))
                        {
                            // Only top-level .dll files in the assembly folder are enumerated.
                            this._logger.LogDebug(_logSource, string.Format("Repairing file {0} ...", objectFile));
                            string fileName = Path.GetFileName(objectFile);
                            // do not add the BO functions
                            if (fileName != ZipFileConverter.AssemblyBOFileName)
                            {
                                // assembly data
                                OPCBuilderHelper.AddPart(openPC, ZipFileConverter.AssemblyURIPrefix + fileName, "application/octet-stream", objectFile);
                                // Each other library is linked as a dependency of the BO library.
                                if (findBOFunctionLibrary)
                                {
                                    OPCBuilderHelper.AddRelation(openPC,
                                                                 ZipFileConverter.AssemblyURIPrefix + ZipFileConverter.AssemblyBOFileName,
                                                                 ZipFileConverter.AssemblyURIPrefix + fileName,
                                                                 TargetMode.Internal,
                                                                 "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/assembly/dependencies+octet-stream");
                                }   // if (findBOFunctionLibrary) 
                                // assembly loader reference
                                if (fileName == ZipFileConverter.AssemblyLoaderFileName)
                                {
                                    // The loader additionally gets its own relationship from the
                                    // assembly description.
                                    OPCBuilderHelper.AddRelation(openPC,
                                                                 "/assembly/assembly-description.xml",
                                                                 ZipFileConverter.AssemblyURIPrefix + fileName,
                                                                 TargetMode.Internal,
                                                                 "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-loader+octet-stream");
                                }   // if (fileName == ZipFileConverter.AssemblyLoaderFileName
                            }   // if (fileName != ZipFileConverter.AssemblyBOFileName)
                        }   // foreach (var objectFile in Directory.EnumerateFiles(...))
                    }   // using (var openPC = Package.Open(this._zipFilePath, FileMode.Create, FileAccess.ReadWrite))
                    // atlast create new zip package files
                    foreach (var sourceFilename in Directory.EnumerateFiles(Directory.CreateDirectory(Path.Combine(tempDirectory, ZipFileConverter.ContentDataFolderName)).FullName, "*.cntz", SearchOption.AllDirectories))
                    {
                        // The package is reopened and closed per package file, so each part is
                        // written out before the next one.
                        using (var openPC = Package.Open(this._zipFilePath, FileMode.Open, FileAccess.ReadWrite))
                        {
                            this._logger.LogDebug(_logSource, string.Format("Repairing package file {0} ...", sourceFilename));
                            // The part keeps the file's path below the temp folder, subfolders
                            // included.
                            string targetFileName = sourceFilename.Substring(tempDirectory.Length).Replace(Path.DirectorySeparatorChar, '/');
                            var newPart = OPCBuilderHelper.AddPart(openPC,
                                                                   targetFileName,
                                                                   "application/octet-stream",
                                                                   sourceFilename);
                            // A null part is asserted, although CreatePart throws rather than
                            // returning null.
                            DbC.Assert(this, newPart != null, "Cannot add package to setup container!");
                        }   // using (var openPC = Package.Open(this._zipFilePath, FileMode.Open, FileAccess.ReadWrite))
                    }   // foreach (var sourceFilename in Directory.EnumerateFiles(...))
                }   // try
                catch (Exception ex)
                {
                    // The error goes on to the caller, and the temp folder with the extracted
                    // data stays.
                    this._logger.LogError(_logSource, ex.Message);
                    Console.WriteLine(ex.Message);
                    throw;
                }   // catch (Exception ex)
                // remove temporary directory
                try
                {
                    // Removes the extracted tree, including everything copied into the container.
                    Directory.Delete(tempDirectory, true);
                }   // try
                catch (Exception)
                {
                    this._logger.LogError(_logSource, string.Format("Cannot delete temporary directory {0}", tempDirectory));
                }   // catch (Exception)
            }   // if (retVal)
            return;
        }   // internal void Convert()
    }   // internal class ZipFileConverter
}   // namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
