using BaseDefinitions;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML;
using ZenbeFen.SetupTooling.XML;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
{
    /// <summary>
    /// Class to removed containers form inventory and delete unreferenced parts
    /// </summary>
    internal class InventoryRepairer
    {
        /// <summary>
        /// The _logger
        /// </summary>
        private readonly ISetupLogging _logger;
        /// <summary>
        /// The _setup container path
        /// </summary>
        private readonly string _setupContainerPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryRepairer"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="setupContainerPath">The setup container path.</param>
        internal InventoryRepairer(ISetupLogging logger, string setupContainerPath)
        {
            this._setupContainerPath = setupContainerPath;
            this._logger = logger;
        }   // internal InventoryRepairer(ISetupLogging logger)
        /// <summary>
        /// Heals the specified inventory file.
        /// </summary>
        /// <param name="setupContainerIdent">The setup container ident.</param>
        /// <returns></returns>
        internal uint Repair(string setupContainerIdent)
        {
            // set default return code
            uint retVal = 0;
            // define general parts for new inventory
            Uri inventoryPartUri = PackUriHelper.CreatePartUri(new Uri("/content/inventory.xml", UriKind.Relative));
            // first repair the possible bad zip folder structure
            this.RepairOPCContainer(inventoryPartUri);
            // The inventory is rebuilt from scratch, so entries in the old inventory that no
            // longer match a data part are dropped.
            var inventory = new SetupContainerInventory();
            var dataPackagePartUris = new List<Uri>();
            // read all package in container
            using (var OPCContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.Read))
            {
                // Part URIs are collected first and each is reopened later, because the read-only
                // handle is closed before the rewrite.
                foreach (PackagePart package in OPCContainer.GetParts())
                {
                    // Only parts under /content/data/ become inventory entries; descriptions,
                    // assemblies and the inventory itself are excluded. The comparison is
                    // lower-cased, so "/Content/Data/x" also matches.
                    if (package.Uri.ToString().ToLowerInvariant().StartsWith("/content/data/"))
                    {
                        // only add setup container to inventory
                        dataPackagePartUris.Add(package.Uri);
                    }
                }   // foreach PackagePart package in OPCContainer.GetParts())
            }   // using (Package OPCContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.Read))
            // create inventory from all package part
            inventory.Packages = dataPackagePartUris.Select(this.CreatePackageEntry).ToArray();
            // write new inventory to container
            using (var OPCContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.ReadWrite))
            {
                // remove old inventory
                if (OPCContainer.PartExists(inventoryPartUri))
                {
                    // An existing part must be deleted first, because CreatePart throws when the
                    // part URI is already in use.
                    OPCContainer.DeletePart(inventoryPartUri);
                }   // if (OPCContainer.PartExists(originalInventoryPartUri))
                // write new inventory
                using (var inventoryStream = XMLHelper.SerializeAsStream(inventory, typeof(SetupContainerInventory)))
                {
                    // reset to stream start
                    inventoryStream.Seek(0, SeekOrigin.Begin);
                    // add inventory part
                    OPCBuilderHelper.AddPart(OPCContainer, "/content/inventory.xml", "application/setup-tooling.container.content.inventory+xml", inventoryStream);
                    // add inventory relation
                    OPCBuilderHelper.AddRelation(OPCContainer, string.Empty, "/content/inventory.xml", TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/inventory+xml");
                }
                // recreate missing or wrong metadata
                this.RepairOPCProperties(OPCContainer, setupContainerIdent);
            }   // using (Package OPCContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.ReadWrite))
            // Always returns 0; failures surface as exceptions rather than a status code.
            return retVal;
        }   // internal uint Repair()
        /// <summary>
        /// Repairs the setup container metadata.
        /// </summary>
        /// <param name="setupContainer">The setup container.</param>
        /// <param name="setupContainerIdent">The setup container ident.</param>
        private void RepairOPCProperties(Package setupContainer, string setupContainerIdent)
        {
            // Each property is filled only when null or empty, so values already in the container
            // are kept.
            if (string.IsNullOrEmpty(setupContainer.PackageProperties.Title))
            {
                setupContainer.PackageProperties.Title = Properties.Resources.DefaultSetupContainerTitle;
            }   // if (string.IsNullOrEmpty(setupContainer.PackageProperties.Title))
            if (string.IsNullOrEmpty(setupContainer.PackageProperties.Identifier))
            {
                setupContainer.PackageProperties.Identifier = setupContainerIdent;
            }   // if (string.IsNullOrEmpty(setupContainer.PackageProperties.Identifier))
            if (string.IsNullOrEmpty(setupContainer.PackageProperties.Version))
            {
                // Fallback version used when the container carries none.
                setupContainer.PackageProperties.Version = "1.0.0.0";
            }   // if (string.IsNullOrEmpty(setupContainer.PackageProperties.Version))
            if (string.IsNullOrEmpty(setupContainer.PackageProperties.ContentType))
            {
                setupContainer.PackageProperties.ContentType = ContainerContentTypes.ZIP.ToString();
            }   // if (string.IsNullOrEmpty(setupContainer.PackageProperties.ContentType))
        }   // private void RepairOPCProperties(Package setupContainer, string setupContainerIdent)
        /// <summary>
        /// check if the container is a real container and convert in case of wrong folded zip to real zip
        /// </summary>
        /// <param name="contentPartUri">The content part URI.</param>
        private void RepairOPCContainer(Uri contentPartUri)
        {
            // A container counts as broken when it opens as a package but lacks the inventory part
            // given by the caller.
            bool isBrokenContainer = false;
            // check if setup container has zipped folders or is a standard OPC container
            using (var setupContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.Read))
            {
                // check if inventory exists
                isBrokenContainer = !setupContainer.PartExists(contentPartUri);
            }
            if (isBrokenContainer)
            {
                // it's a wrong zip-folder file container, convert to real container
                var zipFileConverter = new ZipFileConverter(this._logger, this._setupContainerPath);
                // Convert deletes and rewrites the file at the same path, so the read handle above
                // must already be closed.
                zipFileConverter.Convert();
            }
        }   // private void RepairOPCContainer(Uri contentPartUri)
        /// <summary>
        /// Creates the package entry.
        /// </summary>
        /// <param name="packagePartUri">The package part URI.</param>
        /// <returns></returns>
        private SetupContainerInventoryPackage CreatePackageEntry(Uri packagePartUri)
        {
            // Each entry reopens the outer container read-only and opens the part stream as a
            // nested package.
            SetupContainerInventoryPackage retVal = new SetupContainerInventoryPackage();
            using (var setupContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.Read))
            {
                PackagePart part = setupContainer.GetPart(packagePartUri);
                using (Stream partStream = part.GetStream(FileMode.Open, FileAccess.Read))
                {
                    using (var dataContainer = Package.Open(partStream))
                    {
                        this._logger.LogDebug("InventoryRepairer", string.Format("Create inventory entry for package '{0}'", dataContainer.PackageProperties.Identifier));
                        retVal.Identifier = dataContainer.PackageProperties.Identifier;
                        // Version.Parse throws on a missing or malformed version, which aborts the
                        // whole inventory rebuild. A two-part value such as "2.1" yields Build and
                        // Revision of -1.
                        var ver = Version.Parse(dataContainer.PackageProperties.Version);
                        retVal.Version = new XML.VersionType()
                        {
                            Major = ver.Major,
                            Minor = ver.Minor,
                            Build = ver.Build,
                            Revision = ver.Revision
                        };
                        retVal.Name = dataContainer.PackageProperties.Title;
                        retVal.URI = part.Uri.ToString();
                        // Every rebuilt entry is recorded as an activated feature at the target
                        // location, whatever its state was before.
                        retVal.Location = PackageLocationType.target;
                        retVal.State = PackageStateType.activated;
                        retVal.IsFeature = true;
                    }   // using (Package dataContainer = Package.Open(partStream))
                }   // using (Stream partStream = part.GetStream(FileMode.Open, FileAccess.Read))
            }   // using (Package setupContainer = Package.Open(this._setupContainerPath, FileMode.Open, FileAccess.Read))
            return retVal;
        }   // private SetupContainerInventoryPackage CreatePackageEntry(Uri packagePartUri)
    }   // internal class InventoryRepairer
}   // namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
