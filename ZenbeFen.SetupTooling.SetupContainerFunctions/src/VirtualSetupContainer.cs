/*
 * Opens a source and an optional target setup container as System.IO.Packaging packages, merges
 * their inventories into a memory-resident package, and builds from the merged inventory a lookup
 * of package information by lowercased identifier and version string. Create calls Initialize,
 * which opens the files, merges through MergeContainer and then runs InitializeInventoryDatabase
 * to build the database, the feature dependency trees, the reference counters and the new states,
 * in that order. Feature state changes made through SetFeatureState spread through those counters
 * recursively, and the package-list methods walk dependencies to order installs or uninstalls. The
 * target-side methods write selected packages, properties and the inventory into the target file,
 * and Dispose closes all three packages.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO.Packaging;

using BaseDefinitions;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Properties;
using ZenbeFen.SetupTooling.XML.Status;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{ 
    /// <summary>
    /// This class provides access to a setup container. Inside of the setup container there could be packages containing features that could be chosen
    /// based on dependency logic for installation or activation with operating system.
    /// </summary>
    public class VirtualSetupContainer : IDisposable
    {
        #region Class definitions and properties

        /// <summary>
        /// Represents the loaded Setup Container contained in memory.
        /// </summary>
        public Package SetupContainer { get; private set; }
        
        /// <summary>
        /// Represents the database of all inventory in the setup container.
        /// </summary>
        public Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> InventoryDatabase { get; private set; }

        /// <summary>
        /// Represents the dependency trees of all inventory in the setup container. The feature list is not part of the dependency trees.
        /// </summary>
        public Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageDependencyTreeNode>> FeatureDependencyTrees { get; private set; }

        /// <summary>
        /// Returns the inventory part of the setup container represented by XML class SetupContainerInventory.
        /// </summary>
        public SetupContainerInventory Inventory { get; private set; }

        /// <summary>
        /// Represents the internal properties manager class.
        /// </summary>
        public ContainerPropertiesManager PropertiesManager { get; private set; }

        /// <summary>
        /// Flag defines if target container will be deleted because of no package to be stored.
        /// </summary>
        public bool TargetToDelete { get; private set; }

        #endregion
        #region Constructors and initializers
        /// <summary>
        /// Sets every field to an empty or null value. Instances come only from Create, which must
        /// follow this with Initialize before any other member is used.
        /// </summary>
        protected VirtualSetupContainer()
        {
            _targetSetupContainerPath = String.Empty;
            _sourceSetupContainerPath = String.Empty;
            _sourceSetupContainer = null;
            _targetSetupContainer = null;
            SetupContainer = null;
            Inventory = null;
            PropertiesManager = null;
            _logger = null;
            TargetToDelete = false;
        }


        /// <summary>
        /// Chains to the parameterless constructor first so all fields are reset, then keeps the
        /// logger that almost every method writes to.
        /// </summary>
        protected VirtualSetupContainer(ISetupLogging logger)
            : this()
        {
            _logger = logger;
            TargetToDelete = false;
        }

        /// <summary>
        /// Returns the path of the target setup container if set, otherwise the path of the source setup container.
        /// </summary>
        public string CntxLocation
        {
            // The target path wins whenever it is not blank. For example, a source path and an
            // empty target path yield the source path, while any non-blank target path yields the
            // target path even if that file does not exist yet.
            get
            {
                string location = _sourceSetupContainerPath;
                if (!String.IsNullOrWhiteSpace(_targetSetupContainerPath))
                    location = _targetSetupContainerPath;

                return location;
            }
        }

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="logger">An instance of logging interface. Optional parameter.</param>>
        /// <param name="sourceSetupContainer">Path to the source setup container.</param>
        /// <param name="targetSetupContainer">Path to the target setup container.</param>
        /// <returns>An instance of class VirtualSetupContainer</returns>
        public static VirtualSetupContainer Create(ISetupLogging logger, string sourceSetupContainer, string targetSetupContainer)
        {
            // If Initialize throws, Dispose closes whatever was already opened (the memory package
            // and possibly the source package) before the exception is rethrown unchanged, so a
            // failed Create leaves no package open.
            var virtualSetupContainer = new VirtualSetupContainer(logger);
            try
            {
                virtualSetupContainer.Initialize(sourceSetupContainer, targetSetupContainer);
            }
            catch
            {
                virtualSetupContainer.Dispose();
                throw;
            }
            return virtualSetupContainer;
        }

        /// <summary>
        /// Unpacks the compiled container assembly loader.
        /// </summary>
        /// <returns>Path to the unpacked assembly loader.</returns>
        public string UnpackContainerAssemblyLoader()
        {
            // Prefers the source package and falls back to the target package only when no source
            // was opened.
            return GUIDomainAssemblyLoader.ContainerAssemblyAccess.UnpackContainerAssemblyLoader(_sourceSetupContainer == null ? _targetSetupContainer : _sourceSetupContainer);
        }

        /// <summary>
        /// Each setup container must be initialized first before any other of its features could be used.
        /// </summary>
        protected void Initialize(string sourceSetupContainerPath, string targetSetupContainerPath)
        {
            //////////////////////////////////////////////////////
            // create new setup container object (virtual destination)
            //////////////////////////////////////////////////////

            _targetSetupContainerPath = targetSetupContainerPath;

            // Both paths are stored before anything is opened, because CntxLocation and later
            // target operations read these fields.
            _sourceSetupContainerPath = sourceSetupContainerPath;

            // Properties are layered in a fixed order: defaults from the parameterless Initialize,
            // then the source container's properties, then UpdatePropertiesFromContainer with the
            // target container, so the target is applied last.
            PropertiesManager = new ContainerPropertiesManager();
            PropertiesManager.Initialize();

            // create a new memory resident setup container
            var memoryStream = new MemoryStream();
            // A fresh in-memory package that receives the merged inventory and an empty
            // placeholder part for each package that is really stored in its container. Package
            // bytes are never copied here; GetPackageStream reads them from the source or target
            // package.
            SetupContainer = Package.Open(memoryStream, FileMode.CreateNew, FileAccess.ReadWrite);

            // create content part of setup container
            var contentPart = ContainerFunctions.CreateContentPart(SetupContainer);
            // MergeContainer writes the merged inventory into this content part, so it has to
            // exist before any merge runs.
            DbC.Assert(this, contentPart != null, "Cannot create 'content part'");

            //////////////////////////////////////////////////////
            // create instance of source setup container
            //////////////////////////////////////////////////////

            if (!String.IsNullOrWhiteSpace(_sourceSetupContainerPath) && File.Exists(_sourceSetupContainerPath))
            {
                // The source is opened read-only, and its properties are read right after opening
                // so they come before the target's.
                try
                {
                    // A path that is blank or names no existing file is silently skipped, leaving
                    // _sourceSetupContainer null.
                    _sourceSetupContainer = Package.Open(_sourceSetupContainerPath, FileMode.Open, FileAccess.Read);
                    PropertiesManager.Initialize(_sourceSetupContainer, String.Empty);
                }
                catch (Exception exception)
                {
                    // Any open or property-read failure is wrapped in a ContainerStatus with code
                    // 10 that carries the source path.
                    throw new ContainerStatus(StatusType.error, exception, 10, String.Format("Cannot open source container '{0}'", _sourceSetupContainerPath), _sourceSetupContainerPath);
                }
            }
            
            //////////////////////////////////////////////////////
            // create instance of target setup container
            //////////////////////////////////////////////////////

            if (!String.IsNullOrWhiteSpace(_targetSetupContainerPath))
            {
                // With a target path, three cases follow: an existing target file is opened and
                // merged with the source if there is one; a missing target file with an open
                // source uses the source alone; a missing target with no source raises
                // ContainerStatus code 8. Without a target path only the source inventory is used.
                if (File.Exists(_targetSetupContainerPath))
                {
                    try
                    {
                        // Opened read-only here; OpenTargetSetupContainer later closes this handle
                        // and reopens the same file for writing.
                        _targetSetupContainer = Package.Open(_targetSetupContainerPath, FileMode.Open, FileAccess.Read);
                        PropertiesManager.UpdatePropertiesFromContainer(_targetSetupContainer);
                    }
                    catch (Exception exception)
                    {
                        // Failures while opening the target or reading its properties become
                        // ContainerStatus code 27 with the target path.
                        throw new ContainerStatus(StatusType.error, exception, 27, String.Format("Cannot open target container '{0}'", _targetSetupContainerPath), _targetSetupContainerPath);
                    }

                    // When both containers exist, target entries win over source entries with the
                    // same identifier and version; with only a target, every entry is tagged as
                    // target.
                    if (_sourceSetupContainer != null)
                        Inventory = MergeContainer(_sourceSetupContainer, _targetSetupContainer);
                    else
                        Inventory = MergeContainer(_targetSetupContainer, PackageLocation.target);
                }
                else if (_sourceSetupContainer != null)
                    Inventory = MergeContainer(_sourceSetupContainer, PackageLocation.source);
                else
                    throw new ContainerStatus(StatusType.error, 8, "Cannot find source setup container!");
            }
            else if (_sourceSetupContainer != null)
                Inventory = MergeContainer(_sourceSetupContainer, PackageLocation.source);

            // Runs after Inventory is set, since every database, tree and counter is built from
            // it.
            InitializeInventoryDatabase();
        }

        #endregion

        /// <summary>
        /// Deserializes the XML into ContainerProperties, merges it into the properties manager and
        /// logs the resulting property set between two marker lines.
        /// </summary>
        public void SetSetupProperties(string xmlSetupProperties)
        {
            _logger.LogInfo(LogSource, "--== SetSetupProperties ==--");
            var response = XMLHelper.Deserialize(xmlSetupProperties, typeof(ContainerProperties)) as ContainerProperties;
            PropertiesManager.UpdateProperties(response);
            _logger.LogInfo(LogSource, PropertiesManager.ToString());
            _logger.LogInfo(LogSource, "--== ================== ==--");
        }

        #region Private class members

        /// <summary>
        /// Path of the target file; OpenTargetSetupContainer creates its directory and file when
        /// missing.
        /// </summary>
        protected string _targetSetupContainerPath;
        /// <summary>
        /// Opened read-only during Initialize and replaced by a new package object each time
        /// OpenTargetSetupContainer reopens the file.
        /// </summary>
        protected Package _targetSetupContainer;
        protected string _sourceSetupContainerPath;
        /// <summary>
        /// Read-only source package, null when no existing source file was given.
        /// </summary>
        protected Package _sourceSetupContainer;

        protected ISetupLogging _logger;
        private const string LogSource = "VirtualSetupContainer";
        /// <summary>
        /// Number of tries for creating and for filling a part in CopyContentDataSourceTarget; the
        /// third failure is rethrown.
        /// </summary>
        private const int NumberOfAttemptsToCopyTarget = 3;
        /// <summary>
        /// Milliseconds to wait between tries after general failures in
        /// CopyContentDataSourceTarget.
        /// </summary>
        private const int DelayTimeToCopyTarget = 1000;

        /// <summary>
        /// Returns the target package when one is open and otherwise the source package, matching
        /// the choice CntxLocation makes for paths.
        /// </summary>
        public Package TargetSetupContainer
        {
            get
            {
                Package tmpSetupContainer = _sourceSetupContainer;
                if (_targetSetupContainer != null)
                    tmpSetupContainer = _targetSetupContainer;

                return tmpSetupContainer;
            }
        }
        #endregion

        #region Initializations
        /// <summary>
        /// The order is required: trees and counters read InventoryDatabase, and UpdateNewStates
        /// runs last so every counter is already set when each package derives its new state.
        /// </summary>
        public virtual void InitializeInventoryDatabase()
        {
            _logger.LogInfo(LogSource, "Build inventory database");
            InventoryDatabase = CreateInventoryDatabase(Inventory);

            _logger.LogInfo(LogSource, "Build feature dependencies");
            FeatureDependencyTrees = CreateFeatureDependencyTrees(InventoryDatabase);

            _logger.LogInfo(LogSource, "Build dependency counters");
            InitializeDependencyCounters();

            _logger.LogInfo(LogSource, "Update new states");
            UpdateNewStates();
        }

        /// <summary>
        /// Creates the inventory database. This database must be up to date before feature 
        /// information is available.
        /// </summary>
        /// <param name="inventory">Inventory object basing on XML class SetupContainerInventory.</param>
        /// <returns>Inventory database.</returns>
        public Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> CreateInventoryDatabase(SetupContainerInventory inventory)
        {
            var inventoryDatabase = new Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>>();
            foreach (SetupContainerInventoryPackage package in inventory.Packages)
            {
                // All four components are always set, so ToString always produces four parts and
                // the keys can later be rebuilt from parsed Version objects.
                var packageVersion = new Version(package.Version.Major, package.Version.Minor, package.Version.Build, package.Version.Revision);

                var packageDependencies = GetPackageDependencies(package);

                // The XML enum values are mapped to the internal enums by name, ignoring case; a
                // name with no matching member makes Enum.Parse throw.
                var packageState = (PackageState)Enum.Parse(typeof(PackageState), package.State.ToString(), true);

                var packageLocation = (PackageLocation)Enum.Parse(typeof(PackageLocation), package.Location.ToString(), true);

                var isFeature = package.IsFeature;

                // Required Disk Space
                var requiredDiskSpace = new Dictionary<string, long>();
                // Disk space is keyed by path; two entries with the same path make Add throw, and
                // a missing list leaves the dictionary empty.
                if(package.DeployedDiskSpace != null)
                {
                    foreach(RequiredDiskSpaceTypeLocation diskDrive in package.DeployedDiskSpace)
                    {
                        requiredDiskSpace.Add(diskDrive.Path, diskDrive.Size);
                    }
                }

                // CreatePartUri turns the relative inventory URI into a normalized part URI with a
                // leading slash, the same form used when looking parts up in the packages.
                Uri uri = PackUriHelper.CreatePartUri(new Uri(package.URI, UriKind.Relative));

                var packageInformation = new PackageInformation(packageState,
                                                        packageLocation,
                                                        uri,
                                                        package.Name,
                                                        package.Identifier,
                                                        packageVersion,
                                                        package.PackedSize,
                                                        requiredDiskSpace,
                                                        packageDependencies,
                                                        isFeature);


                // Inventory properties are copied as name and value pairs in inventory order;
                // duplicates are kept because they are added to a list of pairs.
                if (package.Properties != null)
                {
                    foreach (var property in package.Properties)
                    {
                        packageInformation.Properties.Add(new KeyValuePair<string, string>(property.Name, property.Value));
                    }
                }

                // Lowercasing makes identifier lookups case-insensitive, while version keys must
                // match exactly.
                if (!inventoryDatabase.ContainsKey(package.Identifier.ToLowerInvariant()))
                    inventoryDatabase[package.Identifier.ToLowerInvariant()] = new Dictionary<string, PackageInformation>();

                inventoryDatabase[package.Identifier.ToLowerInvariant()].Add(packageVersion.ToString(), packageInformation);
            }

            return inventoryDatabase;
        }


        /// <summary>
        /// Creates the inventory part of the target setup container if missing and updates the target inventory.
        /// </summary>
        public void SynchronizeTargetInventory()
        {
            // Requires an open target package, and the source must also be open when the target
            // has no inventory part yet.
            _logger.LogInfo(LogSource, "SynchronizeTargetInventory");

            DbC.Assert(this, _targetSetupContainer != null, "Target Setup Container must not be null");

            // The target inventory part lives at the same part URI as in the source, so the source
            // copy can be read with the same URI.
            var targetSetupContainerInventoryPartUri = PackUriHelper.CreatePartUri(new Uri("/content/inventory.xml", UriKind.Relative));
            PackagePart targetSetupContainerInventoryPart;
            // A missing inventory part is created with an empty package list that only copies the
            // template version of the source inventory, and is linked from the package root;
            // UpdateTargetInventory then fills in the packages.
            if (!_targetSetupContainer.PartExists(targetSetupContainerInventoryPartUri))
            {
                targetSetupContainerInventoryPart = _targetSetupContainer.CreatePart(targetSetupContainerInventoryPartUri, "application/setup-tooling.container.content.inventory+xml");
                if (targetSetupContainerInventoryPart == null)
                    throw new ContainerException("Could not create inventory part for target container!");

                // Only the template version is taken from the source inventory; its packages are
                // not copied here.
                SetupContainerInventory inventory = XMLHelper.Deserialize(_sourceSetupContainer.GetPart(targetSetupContainerInventoryPartUri).GetStream(), typeof(SetupContainerInventory)) as SetupContainerInventory;
                if (inventory == null)
                    throw new ContainerException(String.Format("Could not find valid inventory in source container '{0}'!", _sourceSetupContainerPath));

                // create a new target container inventory sturcture
                var targetSetupContainerInventory = new SetupContainerInventory()
                {
                    TemplateVersion = new XML.VersionType() { Major = inventory.TemplateVersion.Major, Minor = inventory.TemplateVersion.Minor, Build = inventory.TemplateVersion.Build, Revision = inventory.TemplateVersion.Revision}
                };
                using (var targetSetupContainerInventoryStream = targetSetupContainerInventoryPart.GetStream())
                {
                    XMLHelper.SerializeToStream(targetSetupContainerInventory, typeof(SetupContainerInventory), targetSetupContainerInventoryStream);
                }
                _targetSetupContainer.CreateRelationship(targetSetupContainerInventoryPart.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/inventory+xml");
                _logger.LogInfo(LogSource, String.Format("Created relationship to part {0}", targetSetupContainerInventoryPart.Uri));
            }
            else
                targetSetupContainerInventoryPart = _targetSetupContainer.GetPart(targetSetupContainerInventoryPartUri);

            // Runs for both new and existing inventory parts, so the stored package list always
            // reflects the current merged Inventory.
            UpdateTargetInventory(targetSetupContainerInventoryPart);
        }

        /// <summary>
        /// Writes the current setup properties into the target setup container.
        /// </summary>
        public void SynchronizeTargetProperties()
        {
            // Ensures the target holds exactly one description-properties part with the current
            // properties: with none, the properties are written through ContainerFunctions;
            // otherwise every part after the first is removed and the first is overwritten.
            _logger.LogInfo(LogSource, "SynchronizeTargetProperties");

            DbC.Assert(this, _targetSetupContainer != null, "Target Setup Container must not be null");

            // get all container description properties between the description and the last property
            var containerDescriptionProperties = ContainerFunctions.GetContainerDescriptionProperties(_targetSetupContainer);

            // An empty list means the target has no properties part yet, so the properties are
            // written fresh and nothing needs to be deleted.
            if (containerDescriptionProperties.Count == 0)
            {
                ContainerFunctions.SetContainerDescriptionProperties(_targetSetupContainer, PropertiesManager.ToContainerProperties());
                return;
            }

            // delete non first parts
            for (int i = 1; i < containerDescriptionProperties.Count; i++)
            {
                // Starting at index 1 keeps the first part, which receives the serialized
                // properties after the loop.
                var partUri = containerDescriptionProperties[i].Uri;

                // The description part holds the relationship to each properties part, so that
                // relationship is removed before the part itself.
                var containerDescriptionPart = ContainerFunctions.GetContainerDescription(_targetSetupContainer);
                foreach(var relationship in containerDescriptionPart.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml"))
                {
                    if (relationship.TargetUri == partUri)
                    {
                        containerDescriptionPart.DeleteRelationship(relationship.Id);
                        // Only the first relationship pointing at this part is removed per pass.
                        break;
                    }
                }
                // DeletePackagePart also removes, depth first, every part this one references.
                DeletePackagePart(_targetSetupContainer, partUri);
            }

            // serialze first setup properties
            using (var stream = containerDescriptionProperties[0].GetStream())
            {
                // Overwrites the remaining first properties part with the manager's current
                // values.
                XMLHelper.SerializeToStream(PropertiesManager.ToContainerPropertiesObject(), typeof(ContainerProperties), stream);
            }
        }

        #endregion

        #region Modifications on source and target setup containers

        /// <summary>
        /// Removes the target file from disk; a delete failure is only logged as a warning and the
        /// method returns normally.
        /// </summary>
        public void DeleteTargetContainer()
        {
            _logger.LogInfo(LogSource, "DeleteTargetContainer");
            if (File.Exists(_targetSetupContainerPath))
            {
                try
                {
                    File.Delete(_targetSetupContainerPath);
                }
                catch (Exception exception)
                {
                    _logger.LogWarn(LogSource, String.Format("During deletion of Target Container '{0}' the following error message occurred: {1}", _targetSetupContainerPath, exception.Message));
                }
            }
        }

        /// <summary>
        /// Clean up target container based on stored inventory information.
        /// </summary>
        public void CleanUpTargetContainer()
        {
            // Requires an open target package. Parts linked from its content part but not listed
            // as a non-missing package in the stored target inventory are removed, and
            // TargetToDelete reports whether any relationship is left.
            _logger.LogInfo(LogSource, "CleanUpTargetContainer");

            DbC.Assert(this, _targetSetupContainer != null, "Target Setup Container must not be null");

            // The content part both holds the stored target inventory XML and owns the
            // relationships to the package parts.
            PackagePart targetSetupContainerInventoryPart = ContainerFunctions.GetContentPart(_targetSetupContainer);
            var keepParts = new List<string>();
            using (var targetInventoryStream = targetSetupContainerInventoryPart.GetStream())
            {
                SetupContainerInventory targetInventory = XMLHelper.Deserialize(targetInventoryStream, typeof(SetupContainerInventory)) as SetupContainerInventory;
                DbC.Assert(this, targetInventory != null, "Target Setup Container Inventory Part is no valid SetupContainerInventory!");
                foreach (var package in targetInventory.Packages)
                {
                    // Entries with state missing are left out, so their parts are removed below.
                    if (package.State != PackageStateType.missing)
                        keepParts.Add(package.URI);
                }
            }

            // clean up target setup container based on the inventory
            var deleteRelationships = new List<string>();
            // The relationship target is compared as text with the inventory URI, so both must be
            // written in the same form, including the leading slash.
            foreach (var relationship in targetSetupContainerInventoryPart.GetRelationships())
            {
                var relationshipUri = relationship.TargetUri;

                if (!keepParts.Contains(relationshipUri.ToString()))
                {
                    _logger.LogInfo(LogSource, String.Format("Deleting package with URI {0} from target container.", relationshipUri));

                    // The part is removed right away, while relationship ids are collected and
                    // removed after the loop so the relationship collection is not changed during
                    // enumeration.
                    _targetSetupContainer.DeletePart(relationshipUri);

                    deleteRelationships.Add(relationship.Id);
                }
            }
            // Removes the collected relationships once enumeration is over.
            foreach (var deleteRelation in deleteRelationships)
            {
                targetSetupContainerInventoryPart.DeleteRelationship(deleteRelation);
            }

            //////////////////////////////////////////////////////////////
            // check if relationship counter is equal to zero
            //////////////////////////////////////////////////////////////
            int counter = 0;
            // Counts relationships of every type still on the content part; zero means no package
            // remains.
            foreach (PackageRelationship relationship in targetSetupContainerInventoryPart.GetRelationships())
            {
                counter++;
            }

            // Only this method sets TargetToDelete to true.
            TargetToDelete = counter == 0;
        }

        /// <summary>
        /// Opens current target setup container if exist, otherwise create a new one.
        /// </summary>
        public void OpenTargetSetupContainer()
        {
            // For a new file, the directory and package are created and UpdateTargetSetupContainer
            // fills them from the source. For an existing file, the read-only handle from
            // Initialize is replaced by a writable one and only the assembly description is
            // refreshed.
            _logger.LogInfo(LogSource, "CreateTargetSetupContainer");
            ////////////////////////////////////
            // create target container
            ////////////////////////////////////
            if (!File.Exists(_targetSetupContainerPath))
            {
                _logger.LogInfo(LogSource, "Create new target setup container.");

                // The parent directory is created first because Package.Open with CreateNew does
                // not create folders.
                string directory = Path.GetDirectoryName(_targetSetupContainerPath);
                try
                {
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    // CreateNew fails if the file appeared since the existence check, which ends
                    // in the log and rethrow below.
                    _targetSetupContainer = Package.Open(_targetSetupContainerPath, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                catch (Exception exception)
                {
                    _logger.LogError(LogSource, String.Format("Cannot create new target setup container. Exception: {0}", exception.Message));
                    throw;
                }
                // Requires the source package, since the description and assembly parts are cloned
                // from it.
                UpdateTargetSetupContainer();
            }
            else
            {
                // Expects the read-only package opened by Initialize, which the overload closes
                // before reopening.
                OpenTargetSetupContainer(FileAccess.ReadWrite);

                // Replaces the assembly description only if FindNewestAssembly does not pick the
                // target.
                UpdateSetupContainerAssembly();
            }
        }
        /// <summary>
        /// Closes and disposes the current target package first so its file handle is released
        /// before the same path is reopened with the requested access.
        /// </summary>
        public void OpenTargetSetupContainer(FileAccess access)
        {
            _logger.LogInfo(LogSource, String.Format("Open target setup container as '{0}' from '{1}.", access, _targetSetupContainerPath));
            _targetSetupContainer.Close();
            ((IDisposable)_targetSetupContainer).Dispose();

            try
            {
                // FileMode.Open requires the file to exist; failures are logged and rethrown
                // unchanged.
                _targetSetupContainer = Package.Open(_targetSetupContainerPath, FileMode.Open, access);
            }
            catch (Exception exception)
            {
                _logger.LogError(LogSource, String.Format("Cannot open target setup container as '{0}'. Exception: {1}", access, exception.Message));
                throw;
            }
        }

        /// <summary>
        /// Copies container metadata into the target in a fixed order: description part,
        /// parent-properties part under the description, assembly description, inventory, and
        /// finally the package core properties.
        /// </summary>
        protected void UpdateTargetSetupContainer()
        {
            DbC.Assert(this, _targetSetupContainer != null, "Target Setup Container must not be null");

            ///////////////////////////////////////////////////////////////////
            // create part for setup container description and a relation to it
            ///////////////////////////////////////////////////////////////////
            PackagePart partDescription = null;
            // An existing description part is kept; only a missing one is cloned from the source
            // together with the parts it references.
            Uri setupContainerDescriptionUri = PackUriHelper.CreatePartUri(new Uri("/properties/description.xml", UriKind.Relative));
            if (!_targetSetupContainer.PartExists(setupContainerDescriptionUri))
            {
                partDescription = ClonePackagePart(_sourceSetupContainer, _targetSetupContainer, setupContainerDescriptionUri);

                // The relationship from the package root is what ContainerFunctions later uses to
                // find the description part.
                _targetSetupContainer.CreateRelationship(partDescription.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description+xml");
                _logger.LogInfo(LogSource, String.Format("Created relationship to part {0}", partDescription.Uri.OriginalString));
            }
            else
                partDescription = _targetSetupContainer.GetPart(setupContainerDescriptionUri);
            DbC.Assert(this, partDescription != null, "Cannot create 'description part'");

            ///////////////////////////////////////////////////////////////////
            // create part for setup container parent properties and a relation to it
            ///////////////////////////////////////////////////////////////////
            PackagePart partContainerProperties = null;
            Uri setupPropertiesUri = PackUriHelper.CreatePartUri(new Uri("/properties/parent-properties.xml", UriKind.Relative));
            // A new parent-properties part starts empty and is linked from the description part,
            // not from the package root.
            if (!_targetSetupContainer.PartExists(setupPropertiesUri))
            {
                // create properties part for parent container
                partContainerProperties = _targetSetupContainer.CreatePart(setupPropertiesUri, "application/setup-tooling.container.description-parent-properties+xml");
                partDescription.CreateRelationship(partContainerProperties.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description-properties+xml");
                _logger.LogInfo(LogSource, String.Format("Created relationship to part {0}", partDescription.Uri.OriginalString));
            }
            else
                partContainerProperties = _targetSetupContainer.GetPart(setupPropertiesUri);
            DbC.Assert(this, partDescription != null, "Cannot create 'parent properties part'");

            // Runs for both new and existing parts, so the parent properties always reflect the
            // current manager state.
            _logger.LogInfo(LogSource, String.Format("Write parent properties into setup container to part {0}", partContainerProperties.Uri.OriginalString));
            var setupContainerProperties = PropertiesManager.ToContainerPropertiesObject();

            // The stream is written over from the start and cut to the new XML.
            var containerPropertiesStream = partContainerProperties.GetStream();
            // The stream is not disposed here; the write is kept by the package and saved when the
            // target package is closed.
            XMLHelper.SerializeToStream(setupContainerProperties, typeof(ContainerProperties), containerPropertiesStream);
            ////////////////////////////////////////////////////////////////////
            //// create part for assemlby description and a relation to it
            ////////////////////////////////////////////////////////////////////
            Uri setupContainerDescriptionAssemblyUri = PackUriHelper.CreatePartUri(new Uri("/assembly/assembly-description.xml", UriKind.Relative));
            // A missing assembly description is cloned from the source; an existing one goes
            // through UpdateSetupContainerAssembly, which compares versions before replacing it.
            if (!_targetSetupContainer.PartExists(setupContainerDescriptionAssemblyUri))
            {
                var partAssemblyDescription = ClonePackagePart(_sourceSetupContainer, _targetSetupContainer, setupContainerDescriptionAssemblyUri);

                DbC.Assert(this, partAssemblyDescription != null, "Cannot create 'assembly description part'");

                _targetSetupContainer.CreateRelationship(partAssemblyDescription.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml");
                _logger.LogInfo(LogSource, String.Format("Created relationship to part {0}", partAssemblyDescription.Uri.OriginalString));
            }
            else
                UpdateSetupContainerAssembly();

            // Needs the description and properties in place first, and creates the inventory part
            // if the target has none.
            SynchronizeTargetInventory();

            // Title, identifier and version come from the source only where the target value is
            // blank, so values already present in an existing target are kept.
            if (String.IsNullOrWhiteSpace(_targetSetupContainer.PackageProperties.Title))
                _targetSetupContainer.PackageProperties.Title = _sourceSetupContainer.PackageProperties.Title;
            if (String.IsNullOrWhiteSpace(_targetSetupContainer.PackageProperties.Identifier))
                _targetSetupContainer.PackageProperties.Identifier = _sourceSetupContainer.PackageProperties.Identifier;
            if (String.IsNullOrWhiteSpace(_targetSetupContainer.PackageProperties.Version))
                _targetSetupContainer.PackageProperties.Version = _sourceSetupContainer.PackageProperties.Version;
            // The content type is always overwritten to mark the package as a setup container.
            _targetSetupContainer.PackageProperties.ContentType = ContainerContentTypes.SetupContainer.ToString();
        }

        /// <summary>
        /// Replaces the target's assembly description with the source's unless the target holds the
        /// newest assembly.
        /// </summary>
        private void UpdateSetupContainerAssembly()
        {
            Package assemblySetupContainer = null;
            try
            {
                // If FindNewestAssembly throws, the source is used when open, otherwise the
                // target, and the exception is only logged.
                assemblySetupContainer = BaseFunctions.FindNewestAssembly(_sourceSetupContainer, _targetSetupContainer, _logger);
            }
            catch(Exception e)
            {
                _logger.LogWarn(LogSource, "Exception happens during FindNewestAssembly: " + e.Message);
                if(_sourceSetupContainer != null)
                {
                    assemblySetupContainer = _sourceSetupContainer;
                    _logger.LogInfo(LogSource, String.Format("SourceSetupContainer was selected"));
                }
                else if(_targetSetupContainer != null)
                {
                    assemblySetupContainer = _targetSetupContainer;
                    _logger.LogInfo(LogSource, String.Format("TargetSetupContainer was selected"));
                }
            }

            // Nothing changes when the target is chosen; this also covers the case where both
            // packages are null.
            if (assemblySetupContainer == _targetSetupContainer)
                return;

            // update newer assembly in target SetupContainer

            // first remove old assembly
            Uri containerDescriptionAssemblyUri = PackUriHelper.CreatePartUri(new Uri("/assembly/assembly-description.xml", UriKind.Relative));
            // Removes the old description part and, recursively, the parts it references before
            // cloning the new one.
            DeletePackagePart(_targetSetupContainer, containerDescriptionAssemblyUri);
            // ToList takes a snapshot so relationships can be deleted while iterating.
            foreach (var relationship in _targetSetupContainer.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml").ToList())
                _targetSetupContainer.DeleteRelationship(relationship.Id);

            // then add new assembly
            var partAssemblyDescription = ClonePackagePart(_sourceSetupContainer, _targetSetupContainer, containerDescriptionAssemblyUri);

            DbC.Assert(this, partAssemblyDescription != null, "Cannot create 'assembly description part'");

            // Restores the package root relationship that was removed with the old part.
            _targetSetupContainer.CreateRelationship(partAssemblyDescription.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml");
            _logger.LogInfo(LogSource, String.Format("Created relationship to part {0}", partAssemblyDescription.Uri.OriginalString));
        }

        /// <summary>
        /// Update inventory of target container by removing all packages with state 'missing'.
        /// </summary>
        /// <param name="targetSetupContainerInventoryPart">Part for target inventory.</param>
        protected void UpdateTargetInventory(PackagePart targetSetupContainerInventoryPart)
        {
            // update target inventory, remove all packages with state "missing"
            if (Inventory != null)
            {
                // remove entries with state == missing
                var packages = new List<SetupContainerInventoryPackage>();
                // Only entries merged from the target and not marked missing are kept; entries
                // merged from the source are dropped here, so packages copied from the source
                // appear only once their inventory entry says target. An Inventory of null leaves
                // the part unchanged.
                foreach (var package in Inventory.Packages)
                {
                    if(package.Location == PackageLocationType.target)
                    {
                        if(package.State != PackageStateType.missing)
                        {
                            packages.Add(package);
                            _logger.LogInfo(LogSource, String.Format("Add package '{0}' to inventory of target container.", package.Identifier));
                        }
                    }
                }

                // create new target setup container inventory
                using (var targetInventoryStream = targetSetupContainerInventoryPart.GetStream())
                {
                    // The existing document is read first so its other fields, such as the
                    // template version, are kept and only Packages is replaced.
                    SetupContainerInventory targetInventory = XMLHelper.Deserialize(targetInventoryStream, typeof(SetupContainerInventory)) as SetupContainerInventory;
                    DbC.Assert(this, targetInventory != null, "Target Setup Container Inventory Part is no valid SetupContainerInventory!");
                    // SerializeToStream writes from the start and cuts the stream, so the part
                    // holds only the new document.
                    targetInventory.Packages = packages.ToArray();
                    XMLHelper.SerializeToStream(targetInventory, typeof(SetupContainerInventory), targetInventoryStream);
                }
            }
        }

        #region Copy package part from source to target container
        /// <summary>
        /// Copies one part's bytes and relationships from one package to another. A part that
        /// already exists in the target makes CreatePart throw.
        /// </summary>
        public static PackagePart ClonePackagePart(
            Package sourceContainer,
            Package targetContainer,
            Uri clonedPartUri)
        {
            var sourcePart = sourceContainer.GetPart(clonedPartUri);
            // The clone gets the source part's content type.
            var clonedPart = targetContainer.CreatePart(clonedPartUri, sourcePart.ContentType);

            //////////////////////////////////////////////////////
            // copy part streams and associated relationships from source to target
            //////////////////////////////////////////////////////
            using (var stream = clonedPart.GetStream())
            using (var sourceStream = sourcePart.GetStream())
            {
                // Both streams are disposed before relationships are handled.
                sourceStream.CopyTo(stream);
            }

            // Internal targets missing in the target package are cloned first, recursively.
            // Because this part was already created above, a reference back to it finds it present
            // and ends the recursion.
            foreach (PackageRelationship relationship in sourcePart.GetRelationships())
            {
                if (relationship.TargetMode == TargetMode.Internal)
                {
                    //  if the targeted part does not already exist in the target,
                    //  clone it here
                    if (!targetContainer.PartExists(relationship.TargetUri))
                    {
                        ClonePackagePart(sourceContainer, targetContainer, relationship.TargetUri);
                    }
                    // Internal relationships are recreated with the same target URI and type,
                    // whether the target part was cloned now or already existed.
                    clonedPart.CreateRelationship(relationship.TargetUri, TargetMode.Internal, relationship.RelationshipType);
                }
                else if (relationship.TargetMode == TargetMode.External)
                {
                    // External relationships are copied as they are, without touching any part.
                    clonedPart.CreateRelationship(relationship.TargetUri, TargetMode.External,
                        relationship.RelationshipType);
                }
            }
            return clonedPart;
        }

        /// <summary>
        /// Copy package file(s) from source to target container.
        /// </summary>
        /// <param name="clonedContentDataUri">URI of the part to be copied.</param>
        /// <param name="sourcePart">The part to be copied.</param>
        /// <param name="targetSetupContainer">The container receiving the copy.</param>
        /// <returns>The created part in the target container.</returns>
        private PackagePart CopyContentDataSourceTarget(Uri clonedContentDataUri, PackagePart sourcePart, Package targetSetupContainer)
        {
            // Creates the part and copies the bytes, each step tried up to
            // NumberOfAttemptsToCopyTarget times. For example, three failures count 3 to 2 to 1 to
            // 0, and the third is rethrown.
            PackagePart targetPart = null;
            int counter = NumberOfAttemptsToCopyTarget;
            bool isCopied = false;
            while (!isCopied && counter > 0)
            {
                try
                {
                    // CreatePart throws InvalidOperationException when the part already exists,
                    // which is handled separately from other failures.
                    targetPart = targetSetupContainer.CreatePart(clonedContentDataUri, sourcePart.ContentType);
                    isCopied = true;
                }
                catch (InvalidOperationException exception)
                {
                    // An existing part is deleted and creation retried at once, without waiting; a
                    // failed delete is only logged.
                    _logger.LogError(LogSource, String.Format("Cannot create part from target setup container. Part exist already. Delete the part and retry. Exception: {0}", exception.Message));
                    // if target exists delete the existing part
                    try
                    {
                        targetSetupContainer.DeletePart(clonedContentDataUri);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(LogSource, String.Format("Cannot delete part from target setup container. Exception: {0}", e.Message));
                    }

                    --counter;
                    // if it is the last attempt, rethrow the exception
                    if (counter == 0)
                        throw;
                }
                catch (Exception exception)
                {
                    // Any other failure waits DelayTimeToCopyTarget milliseconds before the next
                    // try.
                    _logger.LogError(LogSource, String.Format("Cannot create part from target setup container. Exception: {0}", exception.Message));
                    Thread.Sleep(DelayTimeToCopyTarget);
                    --counter;
                    // if it is the last attempt, rethrow the exception
                    if (counter == 0)
                        throw;
                }
            }

            // The target stream is opened once and kept for all copy tries.
            using (var targetStream = targetPart.GetStream())
            {
                // The counter is reset, so stream copying gets its own full set of tries.
                counter = NumberOfAttemptsToCopyTarget;
                bool isCopiedStream = false;
                while (!isCopiedStream && counter > 0)
                {
                    try
                    {
                        using (var sourceStream = sourcePart.GetStream())
                        {
                            // A fresh source stream is opened on each try and disposed after it.
                            sourceStream.CopyTo(targetStream);
                        }
                        isCopiedStream = true;
                    }
                    catch (Exception exception)
                    {
                        --counter;
                        _logger.LogError(LogSource, String.Format("Cannot copy part of data source target. Exception: {0}", exception.Message));
                        Thread.Sleep(DelayTimeToCopyTarget);
                        // if it is the last attempt, rethrow the exception
                        if (counter == 0)
                            throw;
                    }
                }
            }

            return targetPart;
        }

        /// <summary>
        /// Copies a part from the source to the target by URI and recreates its relationships.
        /// Unlike ClonePackagePart, parts referenced by internal relationships are not copied.
        /// </summary>
        private PackagePart CopyContentDataSourceTarget(Uri clonedContentDataUri)
        {
            // GetPart throws if the source has no such part.
            var sourcePart = _sourceSetupContainer.GetPart(clonedContentDataUri);

            var targetPart = CopyContentDataSourceTarget(clonedContentDataUri, sourcePart, _targetSetupContainer);
            // Relationships are copied after the bytes, keeping target URI, mode and type.
            foreach (var relationship in sourcePart.GetRelationships())
            {
                if (relationship.TargetMode == TargetMode.Internal)
                {
                    targetPart.CreateRelationship(relationship.TargetUri, TargetMode.Internal, relationship.RelationshipType);
                }
                else if (relationship.TargetMode == TargetMode.External)
                {
                    targetPart.CreateRelationship(relationship.TargetUri, TargetMode.External,
                        relationship.RelationshipType);
                }
            }
            return targetPart;
        }

        /// <summary>
        /// Copies a package part from the source and links it from the target's content part, which
        /// CleanUpTargetContainer and the merge methods use to find package parts.
        /// </summary>
        public void CopyPackageFromSourceToTarget(Uri packagePartUri)
        {
            CopyContentDataSourceTarget(packagePartUri);

            var targetSetupContainerContentPart = ContainerFunctions.GetContentPart(_targetSetupContainer);
            // Every copied package gets a data relationship; features also get a second, feature
            // relationship to the same part.
            targetSetupContainerContentPart.CreateRelationship(packagePartUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");
            // The inventory lookup compares the URI text exactly, so the URI must be written as in
            // the inventory.
            if (GetInventoryPackage(packagePartUri.OriginalString).IsFeature)
                targetSetupContainerContentPart.CreateRelationship(packagePartUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/feature+octet-stream");
            _logger.LogInfo(LogSource, String.Format("Created relationship from inventory part to {0}.", packagePartUri));
        }
        #endregion
        #region Delete package from source and target container

        /// <summary>
        /// Recursive helper function to delete all package based on URIs inside of source container.
        /// </summary>
        /// <param name="sourceContainer">The container to be cleaned.</param>
        /// <param name="deletePartUri">The URI of the package to be deleted.</param>
        public static void DeletePackagePart(Package sourceContainer, Uri deletePartUri)
        {
            // Deletes a part and, depth first, every part its relationships point to that exists
            // in the same package. Relationship ids are collected and removed after the loop so
            // the collection is not changed while enumerating.
            var part = sourceContainer.GetPart(deletePartUri);
            var relationshipIds = new List<string>();
            foreach (PackageRelationship relationship in part.GetRelationships())
            {
                // delete the targeted parts recursively
                if (sourceContainer.PartExists(relationship.TargetUri))
                    DeletePackagePart(sourceContainer, relationship.TargetUri);

                // Every relationship is removed from this part, including those whose target does
                // not exist.
                relationshipIds.Add(relationship.Id);
            }

            foreach (var relationshipId in relationshipIds)
            {
                part.DeleteRelationship(relationshipId);
            }

            // Checked again because a recursive call may already have removed this part.
            if(sourceContainer.PartExists(deletePartUri))
                sourceContainer.DeletePart(deletePartUri);
        }
        #endregion

        /// <summary>
        /// Linear search of the merged Inventory for the first entry whose URI text matches
        /// exactly; null when none matches.
        /// </summary>
        SetupContainerInventoryPackage GetInventoryPackage(string uri)
        {
            SetupContainerInventoryPackage inventoryPackage = null;
            // find matching package in the setup container inventory
            foreach (SetupContainerInventoryPackage package in Inventory.Packages)
            {
                if (package.URI == uri)
                {
                    inventoryPackage = package;
                    break;
                }
            }
            return inventoryPackage;
        }
        #endregion

        #region Get setup container content

        public PackageInformation GetPackageInformation(string packageIdent, string packageVersion)
        {
            DbC.Assert(this, InventoryDatabase.ContainsKey(packageIdent.ToLowerInvariant()), String.Format("Package '{0}({1})' not found in the inventory", packageIdent, packageVersion));
            Dictionary<string, PackageInformation> packageDatabase = InventoryDatabase[packageIdent.ToLowerInvariant()];
            DbC.Assert(this, packageDatabase.ContainsKey(packageVersion), String.Format("Package '{0}({1})' not found in the inventory", packageIdent, packageVersion));
            return packageDatabase[packageVersion];
        }

        /// <summary>
        /// Queries the external dependencies of a package from the relationships of the package itself.
        /// </summary>
        /// <param name="packageURI">URI to the package within the setup container.</param>
        /// <returns>List of package dependencies <see cref="PackageDependency"/>.</returns>
        public List<PackageDependency> GetPackageDependencies(string packageURI)
        {
            // Reads the external dependencies recorded as relationships at the root of the
            // package's own bytes, which are opened as a nested package.
            var dependencies = new List<PackageDependency>();

            // get package information 
            var inventoryPackage = GetInventoryPackage(packageURI);
            // Requires an inventory entry for the URI, which also decides whether the source or
            // target container supplies the bytes.
            DbC.Assert(this, inventoryPackage != null, String.Format("Cannot find package in the setup container with uri '{0}'", packageURI));

            ////////////////////////////////////////////////////////////////////////////////
            // query setup package dependencies
            ////////////////////////////////////////////////////////////////////////////////
            using (Stream packageStream = GetPackageStream(packageURI))
            {
                // Package.Open reads the copied memory stream, so the container part itself stays
                // untouched.
                using (Package packageContainer = Package.Open(packageStream))
                {
                    // get dependencies
                    var dependentPackageParts = packageContainer.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/external-dependency");
                    foreach (var dependentPackagePart in dependentPackageParts)
                    {
                        // These dependencies hold only the relationship target URI, unlike the
                        // identifier, version and checksum built from the inventory.
                        dependencies.Add(new PackageDependency(dependentPackagePart.TargetUri));
                    }
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Queries dependencies of the inventory package.
        /// </summary>
        /// <param name="package">The inventory package.</param>
        /// <returns>List of package dependencies <see cref="PackageDependency"/>.</returns>
        public List<PackageDependency> GetPackageDependencies(SetupContainerInventoryPackage package)
        {
            // Builds dependencies from the inventory entry itself. A missing version stays null,
            // which resolvers read as use the highest available version, and a blank checksum
            // becomes empty so no checksum check is done.
            var dependencies = new List<PackageDependency>();

            if (package.Dependencies != null)
            {
                foreach (var dependency in package.Dependencies)
                {
                    Version packageVersion = null;
                    string checksum = String.Empty;
                    // Without this check the dependency carries a null version instead of building
                    // one from absent values.
                    if (dependency.Version != null)
                        packageVersion = new Version(dependency.Version.Major, dependency.Version.Minor, dependency.Version.Build, dependency.Version.Revision);
                    if (!String.IsNullOrWhiteSpace(dependency.Checksum))
                        checksum = dependency.Checksum;

                    dependencies.Add(new PackageDependency(dependency.Identifier, packageVersion, checksum));
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Returns a copy of the requested package as stream.
        /// </summary>
        /// <param name="packageURI">The package URI requested as stream.</param>
        /// <returns>The package stream.</returns>
        public Stream GetPackageStream(string packageURI)
        {
            //////////////////////////////////////////////////////////////////////
            // find setup container by inventory location
            //////////////////////////////////////////////////////////////////////
            var inventoryPackage = GetInventoryPackage(packageURI);
            // The inventory location decides the container: source entries read from the source
            // package, all others from the target.
            DbC.Assert(this, inventoryPackage != null, String.Format("Cannot find package in the setup container with uri '{0}'", packageURI));
            PackageLocationType location = inventoryPackage.Location;

            var package = location == PackageLocationType.source ? _sourceSetupContainer : _targetSetupContainer;

            //////////////////////////////////////////////////////////////////////
            // get the container setup package stream
            //////////////////////////////////////////////////////////////////////
            var partUri = PackUriHelper.CreatePartUri(new Uri(packageURI, UriKind.Relative));

            PackagePart packagePart;
            if (package.PartExists(partUri))
                packagePart = package.GetPart(partUri);
            else
            {
                // Missing parts are logged and raised as ContainerException with the container
                // identifier.
                var debugMessage = String.Format("Cannot find part with URI {0} in setup container '{1}'.", partUri, package.PackageProperties.Identifier);
                _logger.LogError(LogSource, debugMessage);
                throw new ContainerException(debugMessage);
            }

            // create result stream object for example to read from
            var resultStream = new MemoryStream();
            using (var stream = packagePart.GetStream())
            {
                stream.CopyTo(resultStream);
            }

            // Rewinds so readers start at the first byte of the copy.
            resultStream.Seek(0, SeekOrigin.Begin);
            return resultStream;
        }

        /// <summary>
        /// Merges two inventories from two different setup container.
        /// </summary>
        /// <param name="sourceSetupContainer">Source setup container inventory.</param>
        /// <param name="targetSetupContainer">Target setup container inventory.</param>
        /// <returns>The merged inventory.</returns>
        private SetupContainerInventory MergeInventories(Package sourceSetupContainer, Package targetSetupContainer)
        {
            //##########################################################################
            //# Target Container Inventory
            //##########################################################################
            SetupContainerInventory targetContainerInventory = null;
            // Both inventories are read from their containers' content parts and must deserialize
            // to SetupContainerInventory.
            using (Stream targetContainerInventoryStream = ContainerFunctions.GetContentPart(targetSetupContainer).GetStream())
            {
                targetContainerInventory = XMLHelper.Deserialize(targetContainerInventoryStream, typeof(SetupContainerInventory)) as SetupContainerInventory;
                DbC.Assert(null, targetContainerInventory != null, "Cannot serialize 'Target container inventory'");
            }

            //##########################################################################
            //# Source Container Inventory
            //##########################################################################
            SetupContainerInventory sourceContainerInventory = null;
            using (Stream sourceContainerInventoryStream = ContainerFunctions.GetContentPart(sourceSetupContainer).GetStream())
            {
                sourceContainerInventory = XMLHelper.Deserialize(sourceContainerInventoryStream, typeof(SetupContainerInventory)) as SetupContainerInventory;
                DbC.Assert(null, sourceContainerInventory != null, "Cannot serialize 'Source container inventory'");
            }
            
            //##########################################################################
            //# Merge inventories
            //##########################################################################
            var inventoryPackages = new List<SetupContainerInventoryPackage>();
            // Keys come from PackageIdent, so the same identifier in different letter case counts
            // as one package.
            var targetPackageIdents = new Dictionary<string, SetupContainerInventoryPackage>();

            // append all target package to SetupContainerInventoryPackage
            if(targetContainerInventory.Packages != null)
            {
                // Target entries go in first and are tagged target, so on a collision the target
                // copy is kept.
                foreach (SetupContainerInventoryPackage package in targetContainerInventory.Packages)
                {
                    package.Location = PackageLocationType.target;

                    // A duplicate identifier and version within the target inventory makes Add
                    // throw.
                    targetPackageIdents.Add(PackageIdent(package), package);

                    inventoryPackages.Add(package);
                }
            }
            // append all source packages not shipped by target setup container to SetupContainerInventoryPackage
            if(sourceContainerInventory.Packages != null)
            {
                foreach (SetupContainerInventoryPackage package in sourceContainerInventory.Packages)
                {
                    var packageIdent = PackageIdent(package);
                
                    package.Location = PackageLocationType.source;

                    // Different versions of one identifier are all kept, which is what
                    // DetectVersionConflicts later checks.
                    if (!targetPackageIdents.ContainsKey(packageIdent))
                        inventoryPackages.Add(package);
                }
            }

            // update inventories in container content
            targetContainerInventory.Packages = inventoryPackages.ToArray();
            // Returns the target inventory object with its header, such as the template version,
            // and the merged package list.
            return targetContainerInventory;
        }
        /// <summary>
        /// Single-container form: reads the inventory and tags every entry with the given location.
        /// </summary>
        private SetupContainerInventory MergeInventories(Package setupContainer, PackageLocation location)
        {
            //##########################################################################
            //# Setup Container Inventory
            //##########################################################################
            SetupContainerInventory containerInventory = null;
            using (Stream containerInventoryStream = ContainerFunctions.GetContentPart(setupContainer).GetStream())
            {
                containerInventory = XMLHelper.Deserialize(containerInventoryStream, typeof(SetupContainerInventory)) as SetupContainerInventory;
                // The message names the source even when the target is read.
                DbC.Assert(null, containerInventory != null, "Cannot serialize 'Source container inventory'");
            }

            //##########################################################################
            //# Update inventory with PackageLocation
            //##########################################################################
            foreach (SetupContainerInventoryPackage package in containerInventory.Packages)
            {
                package.Location = location == PackageLocation.target ? PackageLocationType.target : PackageLocationType.source;
            }

            return containerInventory;
        }
        /// <summary>
        /// Linear scan comparing each relationship target with the URI using Uri equality; the
        /// first match ends the search.
        /// </summary>
        private bool IsRelationExists(Uri packageUri, PackageRelationshipCollection collection)
        {
            bool exists = false;

            // Stops at the first match; an empty collection gives false.
            foreach (var relationship in collection)
            {
                if (relationship.TargetUri == packageUri)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Fills the memory package from the merged inventory: each entry whose own container links
        /// it with a data relationship gets an empty placeholder part, links from the content part
        /// and copies of its relationships. Relationships are read from the container fields, which
        /// Initialize passes in as these arguments.
        /// </summary>
        private SetupContainerInventory MergeContainer(Package sourceSetupContainer, Package targetSetupContainer)
        {
            SetupContainerInventory mergedInventory = MergeInventories(sourceSetupContainer, targetSetupContainer);

            // create relationships to the parts that really are used.
            var contentPart = ContainerFunctions.GetContentPart(SetupContainer);

            // Only data relationships count, so entries listed in an inventory but not linked as
            // data get no placeholder part.
            PackageRelationshipCollection targetSetupContainerContentPartRelationships = ContainerFunctions.GetContentPart(_targetSetupContainer).GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");
            PackageRelationshipCollection sourceSetupContainerContentPartRelationships = ContainerFunctions.GetContentPart(_sourceSetupContainer).GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");

            // create subset of setup container based on the inventory (clone setup container content)
            foreach (var package in mergedInventory.Packages)
            {
                // The entry's location tag decides which container's relationships and part are
                // used.
                if (package.Location == PackageLocationType.source)
                {
                    Uri sourcePackageUri = PackUriHelper.CreatePartUri(new Uri(package.URI, UriKind.Relative));
                    if (IsRelationExists(sourcePackageUri, sourceSetupContainerContentPartRelationships))
                    {
                        // The placeholder part holds no bytes; GetPackageStream always reads the
                        // original container.
                        PackagePart sourcePackagePart = SetupContainer.CreatePart(sourcePackageUri, "binary/octet-stream");
                        contentPart.CreateRelationship(sourcePackageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");

                        // set feature relationship if package is a feature
                        if (package.IsFeature)
                            contentPart.CreateRelationship(sourcePackageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/feature+octet-stream");

                        // copy relationships to the part
                        foreach (var relationship in _sourceSetupContainer.GetPart(sourcePackageUri).GetRelationships())
                        {
                            // Relationships keep their original target mode, so both internal and
                            // external ones carry over.
                            sourcePackagePart.CreateRelationship(relationship.TargetUri, relationship.TargetMode, relationship.RelationshipType);
                        }
                    }
                }
                else if (package.Location == PackageLocationType.target)
                {
                    Uri targetPackageUri = PackUriHelper.CreatePartUri(new Uri(package.URI, UriKind.Relative));
                    if (IsRelationExists(targetPackageUri, targetSetupContainerContentPartRelationships))
                    {
                        // Target entries are handled the same way, using the target container's
                        // relationships and part.
                        PackagePart targetPackagePart = SetupContainer.CreatePart(targetPackageUri, "binary/octet-stream");
                        contentPart.CreateRelationship(targetPackageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");

                        // set feature relationship if package is a feature
                        if (package.IsFeature)
                            contentPart.CreateRelationship(targetPackageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/feature+octet-stream");

                        // copy relationships to the part
                        foreach (var relationship in _targetSetupContainer.GetPart(targetPackageUri).GetRelationships())
                        {
                            targetPackagePart.CreateRelationship(relationship.TargetUri, relationship.TargetMode, relationship.RelationshipType);
                        }
                    }
                }
            }

            // update inventory in container contnet
            using (var stream = contentPart.GetStream())
            {
                // Writes the merged inventory into the memory content part, replacing the data
                // there.
                XMLHelper.SerializeToStream(mergedInventory, typeof(SetupContainerInventory), stream);
            }

            return mergedInventory;
        }

        /// <summary>
        /// Single-container form of MergeContainer: tags all entries with the location and creates
        /// placeholders and links for linked entries, without copying their relationships.
        /// </summary>
        private SetupContainerInventory MergeContainer(Package setupContainer, PackageLocation location)
        {
            SetupContainerInventory containerInventory = MergeInventories(setupContainer, location);

            // create relationships to the parts that really are used.
            var contentPart = ContainerFunctions.GetContentPart(SetupContainer);

            PackageRelationshipCollection setupContainerContentPartRelationships = ContainerFunctions.GetContentPart(setupContainer).GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");

            foreach (var package in containerInventory.Packages)
            {
                Uri packageUri = PackUriHelper.CreatePartUri(new Uri(package.URI, UriKind.Relative));
                // Entries without a data relationship in the container stay in the inventory but
                // get no part.
                if (IsRelationExists(packageUri, setupContainerContentPartRelationships))
                {
                    SetupContainer.CreatePart(packageUri, "binary/octet-stream");
                    contentPart.CreateRelationship(packageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");

                    // set feature relationship if package is a feature
                    if (package.IsFeature)
                        contentPart.CreateRelationship(packageUri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/feature+octet-stream");

                }
            }

            // update inventory in container contnet
            using (var stream = contentPart.GetStream())
            {
                // Writes the tagged inventory into the memory content part.
                XMLHelper.SerializeToStream(containerInventory, typeof(SetupContainerInventory), stream);
            }

            return containerInventory;
        }
        /// <summary>
        /// Return the package identifier as string of the internal dictionary organized like below 
        /// [ident][version.major][version.minor][version.build][version.revision]
        /// </summary>
        /// <param name="package">The SetupContainerInventoryPackage class object (XML data storage object).</param>
        /// <returns>A string representing the identifier.</returns>
        private static string PackageIdent(SetupContainerInventoryPackage package)
        {
            return String.Format("{0}_{1}.{2}.{3}.{4}", package.Identifier.ToLowerInvariant(), package.Version.Major, package.Version.Minor, package.Version.Build, package.Version.Revision);
        }

        /// <summary>
        /// Builds a separate properties manager from the given package and properties string,
        /// without touching PropertiesManager.
        /// </summary>
        private ContainerPropertiesManager GetContainerProperties(Package setupContainer, string setupContainerProperties)
        {
            var containerProperties = new ContainerPropertiesManager();

            containerProperties.Initialize(setupContainer, setupContainerProperties);

            return containerProperties;
        }

        #endregion

        #region Cancellation of package actions and ref counters in inventory database

        /// <summary>
        /// Collects every version flagged as a feature, in the enumeration order of the two
        /// dictionaries; several versions of one feature all appear.
        /// </summary>
        public List<PackageInformation> GetFeatureList()
        {
            var featurePackages = new List<PackageInformation>();

            foreach(var package in InventoryDatabase)
            {
                foreach(var version in package.Value)
                {
                    if(version.Value.IsFeature)
                    {
                        featurePackages.Add(version.Value);
                    }
                }
            }

            return featurePackages;
        }

        /// <summary>
        /// Does nothing when the requested state equals the current NewState or, if NewState is
        /// UNKNOWN, the stored State. For example, State Available, NewState UNKNOWN, requested
        /// Activated: the old state is Available, NewState becomes Activated and every dependency
        /// moves its reference from the available to the activated counter.
        /// </summary>
        public void SetFeatureState(PackageInformation featurePackage, PackageState newState)
        {
            if(featurePackage.NewState != newState)
            {
                // UNKNOWN means no new state has been chosen yet, so the installed state counts as
                // the old one.
                var oldState = (featurePackage.NewState != PackageState.UNKNOWN) ? featurePackage.NewState : featurePackage.State;
                
                if(oldState != newState)
                {
                    featurePackage.NewState = newState;

                    // NewState is set before the update because the counter logic reads the
                    // parent's new state from it.
                    UpdateDependentPackagesState(featurePackage, oldState);
                }
            }
        }

        /// <summary>
        /// Each dependency resolves to its pinned version or, if none is pinned, to the highest
        /// version in the database; a missing identifier makes the dictionary lookup throw.
        /// </summary>
        private void UpdateDependentPackagesState(PackageInformation parent, PackageState oldState)
        {
            foreach(var dependency in parent.Dependencies)
            {
                var dependentPackages = InventoryDatabase[dependency.Identifier.ToLowerInvariant()];
                PackageInformation dependentPackage = (dependency.PackageVersion != null) ? dependentPackages[dependency.PackageVersion.ToString()] : GetPackageWithHighestVersion(dependentPackages);

                UpdateDependencyCounters(dependentPackage, oldState, parent.NewState);
            }
        }

        private void UpdateDependencyCounters(PackageInformation package, PackageState parentOldState, PackageState parentNewState)
        {
            // Captures the package's effective state before its counters change, so it can tell
            // afterwards whether the change must be passed on to its own dependencies.
            var packageNewState = package.NewState == PackageState.UNKNOWN ? package.State : package.NewState;

            _logger.LogInfo(LogSource, String.Format("Update dependency counters for package '{0}' of version {1}.", package.Identifier, package.Version));

            // Summary: Update ref counter based on available,  deployed or activted
            switch(parentOldState)
            {
            // A NotAvailable parent holds no counter, so leaving NotAvailable only increments. Only
            // the NotAvailable to Activated case also raises the uninstall counter, which
            // GetUninstallPackageList reads later.
            case PackageState.NotAvailable:
                // Each branch moves one reference from the parent's old counter to its new
                // counter, e.g. a parent going from Available to Deployed increments the deployed
                // counter and decrements the available counter of the dependency.
                switch(parentNewState)
                {
                case PackageState.NotAvailable:
                    break;
                case PackageState.Available:
                    package.IncrementRefCounterAvailable();
                    break;
                case PackageState.Deployed:
                    package.IncrementRefCounterDeployed();
                    break;
                case PackageState.Activated:
                    package.IncrementRefCounterActivated();
                    package.IncrementUninstallCounterActivated();
                    break;
                default:
                    // UNKNOWN or any other value as new state reaches DbC.Fail.
                    DbC.Fail(this, String.Format("Unknown new package state '{0}'", parentNewState));
                    break;
                }
                break;
            // Moving away from Available always gives back the available reference the parent
            // held.
            case PackageState.Available:
                switch (parentNewState)
                {
                case PackageState.Available:
                    break;
                case PackageState.NotAvailable:
                    package.DecrementRefCounterAvailable();
                    break;
                case PackageState.Deployed:
                    package.IncrementRefCounterDeployed();
                    package.DecrementRefCounterAvailable();
                    break;
                case PackageState.Activated:
                    package.IncrementRefCounterActivated();
                    package.DecrementRefCounterAvailable();
                    break;
                default:
                    DbC.Fail(this, String.Format("Unknown new package state '{0}'", parentNewState));
                break;
            }
                break;
            // Moving away from Deployed always gives back the deployed reference the parent held.
            case PackageState.Deployed:
                switch (parentNewState)
                {
                case PackageState.Deployed:
                    break;
                case PackageState.NotAvailable:
                    package.DecrementRefCounterDeployed();
                    break;
                case PackageState.Available:
                    package.IncrementRefCounterAvailable();
                    package.DecrementRefCounterDeployed();
                    break;
                case PackageState.Activated:
                    package.IncrementRefCounterActivated();
                    package.DecrementRefCounterDeployed();
                    break;
                default:
                    DbC.Fail(this, String.Format("Unknown new package state '{0}'", parentNewState));
                    break;
                }
                break;
            // Leaving Activated does not decrement the uninstall counter. That counter is consumed
            // only by GetUninstallPackageList.
            case PackageState.Activated:
                switch (parentNewState)
                {
                case PackageState.Activated:
                    break;
                case PackageState.NotAvailable:
                    package.DecrementRefCounterActivated();
                    break;
                case PackageState.Available:
                    package.IncrementRefCounterAvailable();
                    package.DecrementRefCounterActivated();
                    break;
                case PackageState.Deployed:
                    package.IncrementRefCounterDeployed();
                    package.DecrementRefCounterActivated();
                    break;
                default:
                    DbC.Fail(this, String.Format("Unknown new package state '{0}'", parentNewState.ToString()));
                    break;
                }
                break;
            default:
                // UNKNOWN as the parent's old state also lands here; SetFeatureState avoids it by
                // using State when NewState is UNKNOWN.
                DbC.Fail(this, String.Format("Unknown package state '{0}'", parentOldState.ToString()));
                break;
            }

            // if new state of packages has changed, update new state of current package and dependent packages
            if(packageNewState != package.NewState)
            {
                // The comparison is with the raw NewState after the counter calls; the recursion
                // passes the state captured before as old and the effective state after as new, so
                // the same transition spreads down the dependency chain.
                foreach (var dependency in package.Dependencies)
                {
                    var dependentPackages = InventoryDatabase[dependency.Identifier.ToLowerInvariant()];

                    PackageInformation dependentPackage = (dependency.PackageVersion != null) ? dependentPackages[dependency.PackageVersion.ToString()] : GetPackageWithHighestVersion(dependentPackages);
                    UpdateDependencyCounters(dependentPackage, packageNewState, package.NewState == PackageState.UNKNOWN ? package.State : package.NewState);
                }
            }
        }

        /// <summary>
        /// Logs one line per stored version using PackageInformation.ToString, after an optional
        /// title line.
        /// </summary>
        public void DumpDatabase(Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> inventoryDatabase, string title = null)
        {
            if (!String.IsNullOrWhiteSpace(title))
                _logger.LogInfo(LogSource, title);
            
            foreach (var packageIdentDictionary in inventoryDatabase)
            {
                foreach (var packageVersionDictionary in packageIdentDictionary.Value)
                {
                    if(_logger != null)
                        _logger.LogInfo(LogSource, packageVersionDictionary.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Logs the current InventoryDatabase under a fixed title.
        /// </summary>
        public void DumpDatabase()
        {
            DumpDatabase(InventoryDatabase, "--== DumpDatabase ==--");
        }

        /// <summary>
        /// Throws ContainerStatus warning code 51 when two versions of one identifier are both
        /// effectively Activated. Because &amp;&amp; binds tighter than ||, a version counts when
        /// NewState is Activated, or when State is Activated and NewState is UNKNOWN.
        /// </summary>
        internal void DetectVersionConflicts()
        {
            foreach (var ident in InventoryDatabase.Keys)
            {
                // Identifiers with one version can never conflict and are skipped.
                if (InventoryDatabase[ident].Count > 1)
                {
                    string firstVersion = String.Empty;
                    // may be this is a package conflict
                    foreach (var version in InventoryDatabase[ident].Keys)
                    {
                        var package = InventoryDatabase[ident][version];
                        if (package.NewState == PackageState.Activated ||
                            package.State == PackageState.Activated && package.NewState == PackageState.UNKNOWN)
                        {
                            if (firstVersion != String.Empty)
                                throw new ContainerStatus(StatusType.warning, new ContainerException(String.Format("Selection requires versions {0} and {1} of package '{2}'.", firstVersion, version, package.Title)), 51, "Invalid feature selection! Please change selected features.");
                            
                            firstVersion = version;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initialises the reference counters of all packages based on the current installation state of the features.
        /// A deployed feature increments the available counter, an activated feature the deployed counter and a running
        /// feature the activated counter of all its dependent packages.
        /// </summary>
        private void InitializeDependencyCounters()
        {
            // For each counter type this records the packages whose dependencies have already been
            // walked, so subtrees shared by several features are only descended once per type.
            var setupPackages = new Dictionary<PackageState, List<string /*identifier versionname*/>>();

            setupPackages[PackageState.Available] = new List<string>();
            setupPackages[PackageState.Deployed] = new List<string>();
            setupPackages[PackageState.Activated] = new List<string>();

            // For all packages check
            foreach (var identDic in InventoryDatabase)
            {
                foreach (var versionDic in identDic.Value)
                {

                    // Only features seed counters; other packages get counts only through the
                    // dependency walk.
                    if (versionDic.Value.IsFeature)
                    {
                        var needUpdate = false;
                        switch (versionDic.Value.State)
                        {
                        case PackageState.Available:
                            // The feature's own reference is added to any count it already got
                            // as a dependency of an earlier feature.
                            versionDic.Value.InitRefCounterAvailable(versionDic.Value.RefCounterAvailable + 1);
                            needUpdate = true;
                            break;
                        case PackageState.Deployed:
                            versionDic.Value.InitRefCounterDeployed(versionDic.Value.RefCounterDeployed + 1);
                            needUpdate = true;
                            break;
                        case PackageState.Activated:
                            versionDic.Value.InitRefCounterActivated(versionDic.Value.RefCounterActivated + 1);
                            needUpdate = true;
                            break;
                        // NotAvailable features hold no reference and do not walk their
                        // dependencies.
                        case PackageState.NotAvailable:
                            // no ref counter
                            break;
                        default:
                            DbC.Fail(this, String.Format("Unknown new package state '{0}'", versionDic.Value.State));
                            break;
                        }
                        if (needUpdate)
                        {
                            // The feature's own state is the counter type passed down its whole
                            // dependency tree.
                            UpdateCountersOfDependentPackages(versionDic.Value, versionDic.Value.State, setupPackages);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one reference of counterType to each direct dependency and descends into that
        /// dependency the first time it is reached for the type. For example, activated features A
        /// and B both depend on C, which depends on D: A gives C 1 and D 1 and marks C; B gives C 2
        /// but skips D, leaving D at 1.
        /// </summary>
        private void UpdateCountersOfDependentPackages(PackageInformation packageInfo, PackageState counterType, Dictionary<PackageState, List<string>> packagesWithUpdatedChildren)
        {
            bool updateChildren = false;

            foreach (var dependency in packageInfo.Dependencies)
            {
                var dependentPackages = InventoryDatabase[dependency.Identifier.ToLowerInvariant()];

                PackageInformation dependentPackage;
                // An unpinned dependency resolves to the highest version by numeric comparison.
                if (dependency.PackageVersion == null)
                    dependentPackage = GetPackageWithHighestVersion(dependentPackages);
                else
                    dependentPackage = dependentPackages[dependency.PackageVersion.ToString()];
                // Identifier and version text joined without a separator serve as the visited key.
                string uniqueIdent = dependentPackage.Identifier + dependentPackage.Version;

                ////////////////////////////////////////////////////////////////////////////////////////
                // update counters in packages based on available, deployed or activated
                ////////////////////////////////////////////////////////////////////////////////////////
                updateChildren = false;
                // Only the three counted states appear here, because InitializeDependencyCounters
                // never passes NotAvailable.
                switch (counterType)
                {
                case PackageState.Available:
                    dependentPackage.InitRefCounterAvailable(dependentPackage.RefCounterAvailable + 1);
                    updateChildren = (packagesWithUpdatedChildren[PackageState.Available].Contains(uniqueIdent) == false);
                    break;
                case PackageState.Deployed:
                    dependentPackage.InitRefCounterDeployed(dependentPackage.RefCounterDeployed + 1);
                    updateChildren = (packagesWithUpdatedChildren[PackageState.Deployed].Contains(uniqueIdent) == false);
                    break;
                case PackageState.Activated:
                    dependentPackage.InitRefCounterActivated(dependentPackage.RefCounterActivated + 1);
                    updateChildren = (packagesWithUpdatedChildren[PackageState.Activated].Contains(uniqueIdent) == false);
                    break;
                }

                // The package is marked after its subtree is walked, so later references to it
                // only raise its own counter.
                if (updateChildren)
                {
                    UpdateCountersOfDependentPackages(dependentPackage, counterType, packagesWithUpdatedChildren);

                    // remember package whose dependencies have been updated
                    packagesWithUpdatedChildren[counterType].Add(uniqueIdent);
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks every stored version to derive its NewState; InitializeInventoryDatabase calls this
        /// after the counters are set.
        /// </summary>
        private void UpdateNewStates()
        {
            foreach (var identDic in InventoryDatabase)
            {
                foreach (var versionDic in identDic.Value)
                {
                    versionDic.Value.UpdateNewState();
                }
            }
        }
        private static Version GetHighestVersion(List<string> versionList)
        {
            Version highestVersion = null;
            var versions = ToVersionList(versionList);
            if (versions.Count > 0)
            {
                versions.Sort();
                highestVersion = versions[versions.Count - 1];
            }
            return highestVersion;
        }

        /// <summary>
        /// Looks the highest version up by Version.ToString, which matches the keys because they
        /// were created from four-part Version objects.
        /// </summary>
        private static PackageInformation GetPackageWithHighestVersion(Dictionary<string, PackageInformation> packageVersions)
        {
            PackageInformation highestPackage = null;
            var highestVersion = GetHighestVersion(packageVersions.Keys.ToList());
            if (highestVersion != null)
            {
                highestPackage = packageVersions[highestVersion.ToString()];
            }
            return highestPackage;
        }
        /// <summary>
        /// Each string is parsed with the Version constructor, so a malformed key throws.
        /// </summary>
        private static List<Version> ToVersionList(List<string> versionList)
        {
            var versions = new List<Version>();
            if (versionList.Count > 0)
            {
                foreach (var versionString in versionList)
                {
                    versions.Add(new Version(versionString));
                }
            }
            return versions;
        }

        #region Build dependency tree
        /// <summary>
        /// Builds a new node for each occurrence, so a dependency shared by two branches appears as
        /// two separate subtrees. Every dependency identifier must be in the given inventory.
        /// </summary>
        public PackageDependencyTreeNode BuildDependencyTree(PackageInformation setupPackage, Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> setupInventory)
        {
            var dependencyTree = new PackageDependencyTreeNode(setupPackage);

            foreach (PackageDependency dependency in setupPackage.Dependencies)
            {
                DbC.Assert(this, setupInventory.ContainsKey(dependency.Identifier.ToLowerInvariant()), String.Format("Cannot find '{0}' package in inventory", dependency.Identifier.ToLowerInvariant()));

                // Resolution also verifies the checksum when the dependency carries one, which can
                // throw ContainerException.
                var dependentPackage = GetPackageInformation(dependency, setupInventory);
                DbC.Assert(this, dependentPackage != null, String.Format("Cannot resolve dependency '{0}'", dependency.ToString()));

                var dependentTree = BuildDependencyTree(dependentPackage, setupInventory);

                dependencyTree.Dependencies.Add(dependentTree);
            }

            return dependencyTree;
        }

        /// <summary>
        /// The feature list comes from the InventoryDatabase property while resolution uses the
        /// argument; InitializeInventoryDatabase passes that same database.
        /// </summary>
        private Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageDependencyTreeNode>> CreateFeatureDependencyTrees(Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> inventoryDatabase)
        {
            var featureDependencyTrees = new Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageDependencyTreeNode>>();

            var featurePackages = GetFeatureList();
            foreach (var package in featurePackages)
            {
                var dependencyTree = BuildDependencyTree(package, inventoryDatabase);

                // Trees are keyed like the inventory database: lowercased identifier, then version
                // text.
                if (!featureDependencyTrees.ContainsKey(dependencyTree.SetupPackage.Identifier.ToLowerInvariant()))
                    featureDependencyTrees[dependencyTree.SetupPackage.Identifier.ToLowerInvariant()] = new Dictionary<string, PackageDependencyTreeNode>();

                featureDependencyTrees[dependencyTree.SetupPackage.Identifier.ToLowerInvariant()].Add(dependencyTree.SetupPackage.Version.ToString(), dependencyTree);
            }

            return featureDependencyTrees;
        }
        /// <summary>
        /// Resolves a dependency to its pinned version or, when none is pinned, to the highest by
        /// Version comparison, then checks the checksum if one is required. A pinned version
        /// missing from the database makes the lookup throw.
        /// </summary>
        private PackageInformation GetPackageInformation(PackageDependency dependency, Dictionary<string /*Ident*/, Dictionary<string /*Version*/, PackageInformation>> setupInventory)
        {
            PackageInformation dependentPackage = null;
            var packageVersions = setupInventory[dependency.Identifier.ToLowerInvariant()];
            if (dependency.PackageVersion != null)
                dependentPackage = packageVersions[dependency.PackageVersion.ToString()];
            else
            {
                PackageInformation tmpPackage = null;
                // Keeps the greater Version while scanning, so the result does not depend on
                // dictionary order.
                foreach (var version in packageVersions)
                {
                    if (tmpPackage == null)
                        tmpPackage = version.Value;
                    else if (version.Value.Version > tmpPackage.Version)
                        tmpPackage = version.Value;
                }
                dependentPackage = tmpPackage;
            }

            // The checksum is computed over the package bytes read through GetPackageStream and
            // compared after trimming, ignoring case.
            if (!String.IsNullOrWhiteSpace(dependency.Checksum))
            {
                var packageChecksum = CalculateChecksum(dependentPackage.Uri);
                if (!String.Equals(packageChecksum.Trim(), dependency.Checksum.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    var debugMessage = String.Format("Checksum of package '{0}' with URI {1} does not match the checksum required by dependency '{2}'.", dependentPackage.Identifier, dependentPackage.Uri, dependency.ToString());
                    _logger.LogError(LogSource, debugMessage);
                    throw new ContainerException(debugMessage);
                }
            }

            return dependentPackage;
        }

        /// <summary>
        /// The copied memory stream is disposed as soon as the checksum is computed.
        /// </summary>
        private string CalculateChecksum(Uri packageUri)
        {
            string result = String.Empty;
            using (Stream packageStream = GetPackageStream(packageUri.OriginalString))
            {
                result = BaseFunctions.CalculateChecksum(packageStream);
            }
            return result;
        }

        /// <summary>
        /// Lists the packages needed for a feature with dependencies first: every version of each
        /// dependency identifier is expanded through GetPackageList, then the feature is added.
        /// </summary>
        public List<PackageInformation> GetPackageListForFeature(PackageInformation featurePackage)
        {
            DbC.Require(this, featurePackage != null, "'featurePackage' cannot be null");

            var packageList = new List<PackageInformation>();

            // analyze dependency information and create package program lists
            foreach (var dependency in featurePackage.Dependencies)
            {
                GetPackageList(dependency.Identifier.ToLowerInvariant(), ref packageList);
            }

            // The loop adds the feature at most once, and only when its action list is not empty.
            foreach (PackageAction packageAction in featurePackage.ActionList)
            {
                if (!IsExistsPackage(featurePackage, ref packageList))
                    packageList.Add(featurePackage);
            }
            return packageList;
        }

        /// <summary>
        /// Matches by identifier, compared case-sensitively, and version equality; the list is only
        /// read.
        /// </summary>
        private bool IsExistsPackage(PackageInformation setupPackage, ref List<PackageInformation> list)
        {
            bool result = false;
            foreach (var package in list)
            {
                if (package.Identifier == setupPackage.Identifier && package.Version == setupPackage.Version)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public void GetPackageList(string ident, ref List<PackageInformation> packageList)
        {
            _logger.LogInfo(LogSource, " GetPackageList(" + ident + ")");

            DbC.Require(this, !string.IsNullOrWhiteSpace(ident), "'package' cannot be null");
            DbC.Assert(this, InventoryDatabase.ContainsKey(ident.ToLowerInvariant()), String.Format("Cannot find '{0}' in the inventory", ident));

            var allVersionsOfPackage = InventoryDatabase[ident.ToLowerInvariant()];
            var versionlist = ToVersionList(allVersionsOfPackage.Keys.ToList());
            // Sorting puts the highest version last, which is treated as the one chosen through
            // the feature.
            if (versionlist.Count > 1)
                versionlist.Sort();

            // Version that has been directly selected via Feature
            var featureVersion = versionlist[versionlist.Count - 1];
            var featurePackage = allVersionsOfPackage[featureVersion.ToString()];

            // remove feature version from versionlist
            versionlist.RemoveAt(versionlist.Count - 1);
            if (versionlist.Count > 0)
            {
                foreach (Version version in versionlist)
                {
                    // get package information
                    PackageInformation package = allVersionsOfPackage[version.ToString()];

                    // analyze dependency information and create package program lists
                    foreach (var dependency in package.Dependencies)
                    {
                        GetPackageList(dependency.Identifier.ToLowerInvariant(), ref packageList);
                    }

                    // Each lower version is added once, only when it has actions.
                    foreach (var packageAction in package.ActionList)
                    {
                        if (!IsExistsPackage(package, ref packageList))
                            packageList.Add(package);
                    }
                }
            }

            // analyze dependency information and create package program lists
            foreach (var dependency in featurePackage.Dependencies)
            {
                // The highest version's dependencies are expanded after all lower versions are
                // handled.
                GetPackageList(dependency.Identifier.ToLowerInvariant(), ref packageList);
            }

            foreach (PackageAction packageAction in featurePackage.ActionList)
            {
                if (!IsExistsPackage(featurePackage, ref packageList))
                    packageList.Add(featurePackage);
            }
        }

        /// <summary>
        /// Return list of package information needed to resolve references to any feature. If there are multiple versions of a feature needed the function returns
        /// the the newest one.
        /// </summary>
        /// <param name="ident">Package identifier of the package to be uninstalled.</param>
        /// <param name="packageList">A list of package information needed to resolve references to any feature.</param>
        internal void GetUninstallPackageList(string ident, ref List<PackageInformation> packageList)
        {
            // Builds an uninstall order in which a package is inserted at the front after its
            // dependencies, so it comes before what it depends on. A version whose uninstall
            // counter is above 1 is not listed; its counter is decremented instead. For example, a
            // counter of 2 is decremented to 1 on the first visit and listed on the next.
            _logger.LogInfo(LogSource, " GetUninstallPackageList(" + ident + ")");

            DbC.Require(this, !string.IsNullOrWhiteSpace(ident), "'package' cannot be null");
            DbC.Assert(this, InventoryDatabase.ContainsKey(ident.ToLowerInvariant()), String.Format("Cannot find '{0}' in the inventory", ident));

            var allVersionsOfPackage = InventoryDatabase[ident.ToLowerInvariant()];
            var versionlist = ToVersionList(allVersionsOfPackage.Keys.ToList());
            if (versionlist.Count > 1)
                versionlist.Sort();
            
            // Version that has been directly selected via Feature
            var featureVersion = versionlist[versionlist.Count - 1];
            var featurePackage = allVersionsOfPackage[featureVersion.ToString()];

            // remove feature version from versionlist
            versionlist.RemoveAt(versionlist.Count - 1);
            if (versionlist.Count > 0)
            {
                foreach (Version version in versionlist)
                {
                    // get package information
                    PackageInformation package = allVersionsOfPackage[version.ToString()];

                    // The lower versions are checked first, in ascending order, each against its
                    // own counter.
                    if (package.UninstallCounterActivated <= 1)
                    {
                        // analyze dependency information and create package program lists
                        foreach (var dependency in package.Dependencies)
                        {
                            GetUninstallPackageList(dependency.Identifier.ToLowerInvariant(), ref packageList);
                        }
                        
                        // Insert at 0 places this package ahead of the dependencies just added,
                        // and packages without actions are never listed.
                        if (package.ActionList.Count > 0 && !IsExistsPackage(package, ref packageList))
                            packageList.Insert(0, package);
                    }
                    else
                    {
                        package.DecrementUninstallCounterActivated();
                    }
                }
            }

            // The highest version gets the same counter check after all lower versions.
            if (featurePackage.UninstallCounterActivated <= 1)
            {
                // analyze dependency information and create package program lists
                foreach (var dependency in featurePackage.Dependencies)
                {
                    GetUninstallPackageList(dependency.Identifier.ToLowerInvariant(), ref packageList);
                }

                if (featurePackage.ActionList.Count > 0 && !IsExistsPackage(featurePackage, ref packageList))
                    packageList.Insert(0, featurePackage);
            }
            else
            {
                featurePackage.DecrementUninstallCounterActivated();
            }
        }

        /// <summary>
        /// Picks one version per identifier and appends it before its dependencies, so the list
        /// runs from package to dependencies. Recursion stops at packages already listed, which
        /// also ends repeated visits through shared dependencies.
        /// </summary>
        public void GetPackageListWithSinglePackageVersion(string ident, ref List<PackageInformation> packageList)
        {
            DbC.Require(this, !String.IsNullOrWhiteSpace(ident), "'ident' cannot be empty");
            DbC.Assert(this, InventoryDatabase.ContainsKey(ident.ToLowerInvariant()), String.Format("Cannot find '{0}' in the inventory", ident));

            var allVersionsOfPackage = InventoryDatabase[ident.ToLowerInvariant()];
            var versionlist = allVersionsOfPackage.Keys.ToList();

            var currentVersion = String.Empty;
            foreach(var version in versionlist)
            {
                // A Deployed or Activated version wins at once. Otherwise the loop keeps the
                // highest version seen so far, and a later active version can still replace a
                // higher inactive one.
                if(allVersionsOfPackage[version].State == PackageState.Deployed || allVersionsOfPackage[version].State == PackageState.Activated)
                {
                    currentVersion = version;
                    break;
                }
                if(currentVersion == String.Empty || new Version(version) > new Version(currentVersion))
                {
                    currentVersion = version;
                }
            }

            // package which have been installed will not be undeployed, actually only the search for elements to be uninstalled is performed
            if (IsExistsPackage(allVersionsOfPackage[currentVersion], ref packageList))
                return;
            // The package is listed before its dependencies are expanded.
            packageList.Add(allVersionsOfPackage[currentVersion]);
            // call function now for dependent package recursively if any exists
            foreach (var dependency in allVersionsOfPackage[currentVersion].Dependencies)
            {
                GetPackageListWithSinglePackageVersion(dependency.Identifier.ToLowerInvariant(), ref packageList);
            }
        }
        #endregion

        #region Dispose methods
        /// <summary>
        /// Closes the memory package, the source and the target and sets each to null, so a second
        /// call does nothing. For a target opened ReadWrite, Close saves pending part changes to
        /// the file.
        /// </summary>
        public void Dispose()
        {
            //////////////////////////////////////////////////////////////
            // Close and dispose setup container object
            if (SetupContainer != null)
            {
                SetupContainer.Close();
                ((IDisposable)SetupContainer).Dispose();
                // Clearing the property lets a repeated Dispose skip this block.
                SetupContainer = null;
            }

            //////////////////////////////////////////////////////////////
            // Close and dispose source setup container
            if (_sourceSetupContainer != null)
            {
                _sourceSetupContainer.Close();
                ((IDisposable)_sourceSetupContainer).Dispose();
                _sourceSetupContainer = null;
            }

            //////////////////////////////////////////////////////////////
            // Close and dispose target setup container
            if (_targetSetupContainer != null)
            {
                // The target is closed last, after the source it may have been filled from.
                _targetSetupContainer.Close();
                ((IDisposable)_targetSetupContainer).Dispose();
                _targetSetupContainer = null;
            }
        }
        #endregion
    }
}
