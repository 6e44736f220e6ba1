/*
 * Implements the setup container side of the ISetupContainer interface. Initialize checks the
 * target and source container files and builds a VirtualSetupContainer, and every later feature,
 * install, verify and repair call works on that shared object through the _virtualSetupContainer
 * field. Callers read and change the feature selection with GetFeatureList and SetFeatureList,
 * then run Install, Verify or Repair, which walk the feature dependency trees and drive
 * per-package actions through PackageActionEnvironment objects and a package-level BusinessObject.
 * Each action method appends to one transaction log, which FinishInstall inverts to roll back a
 * failed or canceled Install. Progress reaches the caller as serialized notification XML, results
 * as localized setup status XML, and Close or Cleanup end the session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text;
using Packaging = System.IO.Packaging;
using W = ZenbeFen.SetupTooling.Interfaces;
using BD = BaseDefinitions;
using FT = ZenbeFen.SetupTooling.SetupContainerFunctions.Localization;
using XIF = ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface;
using XPP = ZenbeFen.SetupTooling.XML.Properties;
using XST = ZenbeFen.SetupTooling.XML.Status;
using XH = ZenbeFen.SetupTooling.XML;
using CNBO = ZenbeFen.SetupTooling.PackageFunctions;


namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
	/// <summary>
	/// Business object class containing the business functionality.
	/// </summary>
	//
	public class BusinessObject : MarshalByRefObject, ISetupContainerExt, W.ISetupContainer, IDisposable
	{
		#region Private Consts
		/// <summary>
		/// Separators and key names used by PackageIndexReference to split a dependency target such
		/// as ident=...;version=...;checksum=... into key/value pairs; only pieces that split into
		/// exactly two parts are read, the key at index 0 and the value at index 1.
		/// </summary>
		private const char   _UriParameterSplitter = ';';
		private const char   _UriKeyValueSplitter  = '=';
		private const int    _NumberOfKeyValueElements = 2;
		private const int    _KeyValuePairIndexKey = 0;		
		private const int    _KeyValuePairIndexValue = 1;
		private const string _UriParameterKeyIdentifier = "ident";
		private const string _UriParameterKeyVersion = "version";
		private const string _UriParameterKeyChecksum = "checksum";

		/// <summary>
		/// Step labels and starting positions, on a 0..100 scale inside one stage's progress band,
		/// for the steps of VerifyPackageRelations; _VerifyStepStartAllPackagesAreReferenced is the
		/// initial bound that the relation loop doubles as it rescales its counters.
		/// </summary>
		private const string _VerifyStepGetInventory = "Get inventory";
		private const int    _VerifyStepStartGetInventory = 0;
		private const string _VerifyStepReadInventoryItems = "Read inventory items";
		private const int    _VerifyStepStartReadInventoryItems = 1;
		private const string _VerifyStepRelationTargetsExists = "Check relation target exists.";
		private const int    _VerifyStepStartRelationTargetsExists = 2;
		private const string _VerifyStepCheckAllPackagesAreReferenced = "Check inventory items are referenced.";
		private const int    _VerifyStepStartAllPackagesAreReferenced = 51;
				
		/// <summary>
		/// Overall progress positions that split Verify into bands; each stage maps its own step
		/// scale into the band between two of these values.
		/// </summary>
		private const int    _VerifyProgressBaseContainer = 20;
		private const int    _VerifyProgressSetupContainer = 21;
		private const int    _VerifyProgressPackageBaseContainers = 22;
		private const int    _VerifyProgressPackageTree = 40;
		private const int    _VerifyProgressEnd = 100;

		/// <summary>
		/// Texts and step starts for VerifyPackageTree and VerifyPackageBaseContainers: indexing
		/// runs from 5 to 60, feature flags from 60 to 65, reference checks from 65 to 95 and the
		/// final check from 95 to 100, each pair handed to StepProgress as a range.
		/// </summary>
		private const string _VerifyPackageTreeText = "Check package tree.";
		private const string _VerifyPackageBaseContainerText = "Check package base container.";
		private const int    _VerifyStepStartAddPackageToIndex = 5;
		private const int    _VerifyStepStartSetFeatureFlag = 60;
		private const int    _VerifyStepStartCheckReference = 65;
		private const int    _VerifyStepStartCheckUnReferencedPackage = 95;

		/// <summary>
		/// Used both as 100 percent and as the per-item increment of step counters; StepProgress
		/// multiplies by it twice, which keeps the integer results fine-grained.
		/// </summary>
		private const int    _StepPrecision = 100;

		private const string _PackageBusinessObjectClassName = "ZenbeFen.SetupTooling.PackageFunctions.BusinessObject";

		#endregion

		#region Private Delegates
		/// <summary>
		/// Signature shared by CopyPackage, DeployPackage and the other action methods, which
		/// ExecutePackageAction and the rollback loop call through the environment; true means the
		/// action succeeded.
		/// </summary>
		private delegate bool PackageActionDelegate(PackageActionEnvironment environment);

		#endregion

		#region Private Member

		/// <summary>
		/// Replaced by a new wrapper around the caller's logger in Initialize and CleanupImpl, and
		/// set to null by Close and Dispose.
		/// </summary>
		private W.ISetupLogging _logger;
		/// <summary>
		/// Source name passed with every log entry; assigned only in the constructors.
		/// </summary>
		private readonly string _logSource;
		/// <summary>
		/// Created from the LCID in Initialize or CleanupImpl; GetXMLSetupStatus dereferences it
		/// for every returned status, so one of those calls must come first.
		/// </summary>
		private FT.TranslationManager _translationManager;
		/// <summary>
		/// Session state built by Initialize and used by the feature, install, verify and repair
		/// calls; Close disposes it and sets it back to null.
		/// </summary>
		private VirtualSetupContainer _virtualSetupContainer;
		/// <summary>
		/// Record of every package action and whether it succeeded, appended to by the action
		/// methods; GetRollbackTransactions reads it to build the undo list.
		/// </summary>
		private SetupContainerTransactionLog _transactionLog;
		/// <summary>
		/// Set by NotifyCancel and tested by Install between packages; Install clears it at its
		/// start, so a cancel sent before Install is forgotten.
		/// </summary>
		private bool isCanceled = false;
		/// <summary>
		/// Path returned by UnpackContainerAssemblyLoader in Initialize, passed on to package
		/// activation, deactivation, rollback and repair calls.
		/// </summary>
		private string _setupContainerAssemblyLoaderPath;

		#endregion

		#region Cleanup
		/// <summary>
		/// Repairs the target container when it can be opened for writing, then tries to delete the
		/// DeployedPackages directory beside it and the target file itself, each deletion failure
		/// being only logged. It sets its own logger, translation manager and culture, so it needs
		/// no prior Initialize. The result reflects the repair alone: success unless the container
		/// repair returned nonzero or a repair step threw.
		/// </summary>
		private bool CleanupImpl( W.ISetupLogging			logger, 
		                          String					targetSetupContainer, 
		                          String					sourceSetupContainer, 
		                          Int32						lcid, 
		                          W.DelegateCallbackNotification	callbackNotification, 
		                          out String				xmlSetupStatus) 
		{
			DbC.Assert(this, logger != null, "Logger object cannot be null");
			
			//set logger
			this._logger = new LoggerWrapper(logger);
			
			this._logger.LogInfo(_logSource, "--== Cleanup ==--");

			//initialize translation manager
			this._translationManager = new FT.TranslationManager(lcid, _logger);

			// Set the setup container culture to the ISO culture linked to the LCID.
			FT.SetupResources.Culture = new System.Globalization.CultureInfo(lcid);

			ContainerStatus status = ContainerStatus.Success;

			// Repair the installation if the target setup container can be opened for writing
			if (this.IsSetupContainerReadableWritable(targetSetupContainer))
			{
				// A repair step that throws ends the repair with a status; the deletions below still
				// run.
				try
				{
					this._logger.LogDebug(this._logSource, "Repair installation");
					// Identifier handed to the inventory repairer when no source container is
					// given; with a source path, the identifier from the source package's
					// properties replaces it.
					string setupContainerIdentifier = "EH.DTMlibrary";
					if (!string.IsNullOrWhiteSpace(sourceSetupContainer))
					{
						using (Package sourcePackage = Package.Open(sourceSetupContainer, FileMode.Open, FileAccess.Read))
						{
							setupContainerIdentifier = sourcePackage.PackageProperties.Identifier;
						}
					}

					InstallationCleaner.InventoryRepairer inventoryRepairer = new InstallationCleaner.InventoryRepairer(this._logger, targetSetupContainer);
					// The container repair runs only when the inventory repair returns 0; a
					// nonzero inventory result leaves the status at Success, since only the
					// container repair result and exceptions set failure code 53.
					if (inventoryRepairer.Repair(setupContainerIdentifier) == 0)
					{
						this._logger.LogDebug(this._logSource, "Repair container");
						InstallationCleaner.ContainerRepairer containerRepairer = new InstallationCleaner.ContainerRepairer(this._logger);
						if (containerRepairer.Repair(targetSetupContainer, callbackNotification) != 0)
						{
							status = new ContainerStatus(XST.StatusType.Failure, 53, "Container cannot be repaired!");
						}
					}
				}
				catch (Exception ex)
				{
					status = new ContainerStatus(XST.StatusType.Failure, ContainerStatus.CreateFromException(ex), 53, "Container cannot be repaired!");
				}
			}

			// Delete DeployedPackages directory
			this._logger.LogDebug(this._logSource, "Try to delete deployed packages");
			try 
			{
				// GetDirectoryName gives null for a root path and an empty string for a bare file
				// name, and in both cases no directory is deleted.
				String setupDir = System.IO.Path.GetDirectoryName(targetSetupContainer);
				if (!String.IsNullOrEmpty(setupDir)) 
				{
					String deployedPackageDir = System.IO.Path.Combine(setupDir, "DeployedPackages");
					if (System.IO.Directory.Exists(deployedPackageDir)) 
					{
						System.IO.Directory.Delete(deployedPackageDir, true);
					}
				}
			} 
			catch (Exception ex) 
			{
				this._logger.LogError(this._logSource, "Cleanup function cannot delete deployed packages! " + ex.ToString()); 
			}

			this._logger.LogDebug(this._logSource, "Try to delete target setup container");
			// Delete TargetSetupContainer
			try 
			{
				if (System.IO.File.Exists(targetSetupContainer)) 
				{
					System.IO.File.Delete(targetSetupContainer);
				}
			}
			catch (Exception e)
			{
				this._logger.LogError(this._logSource, "Cleanup function cannot delete target setup container! " + e.ToString());
			}

			// Log Status
			status.ToLogger(this._logger, this._logSource);

			// Set out parameters
			xmlSetupStatus = this.GetXMLSetupStatus(status);

			return status.IsSuccess();
		}

		/// <summary>
		/// Probes the file by opening it as a package for read-write and closing it at once; a
		/// missing file, a lock or a format error all end in the catch and give false.
		/// </summary>
		private bool IsSetupContainerReadableWritable(string pathSetupContainer)
		{
			bool isReadableWritable = false;
			try
			{
				using (Package.Open(pathSetupContainer, FileMode.Open, FileAccess.ReadWrite))
				{
					isReadableWritable = true;
				}
			}
			catch (Exception)
			{
				// The setup container is missing or cannot be opened for writing
			}
			return isReadableWritable;
		}

		#endregion
		
		#region Constructor
		/// <summary>
		/// Create an instance of the business object.
		/// </summary>
		//
		
		public BusinessObject(object logger)
		{
			// A logger argument that is not an ISetupLogging becomes null through 'as' before it
			// is wrapped; Initialize and CleanupImpl replace this wrapper later with the caller's
			// logger.
			_logger = new LoggerWrapper(logger as W.ISetupLogging);
			_logSource = "BusinessObject.SetupContainer";

			_virtualSetupContainer = null;
			_transactionLog = new SetupContainerTransactionLog();
		}

		/// <summary>
		/// Parameterless form with a default wrapper; the session state is still built later by
		/// Initialize.
		/// </summary>
		public BusinessObject()
		{
			this._logger = new LoggerWrapper();
            this._logSource = "BusinessObject.SetupContainer";

			this._virtualSetupContainer = null;
			this._transactionLog = new SetupContainerTransactionLog();
		}
		#endregion

		#region Public Interface

		#region Initialize
		/// <summary>
		/// This method performs the actions required to make the interface
		/// ready to execute further method calls, e.g. allocates resources.
		/// </summary>
		/// <param name="logger"> a logger to log the messages. </param>
		/// <param name="pathOfTargetSetupContainer">
		/// Complete qualified path of the target setup container.
		/// </param>
		/// <param name="pathOfSourceSetupContainer">
		/// Complete qualified path of the source setup container.
		/// </param>
		/// <param name="lcid"> Locale ID</param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool Initialize(
			W.ISetupLogging	logger,
			String							pathOfTargetSetupContainer,
			String							pathOfSourceSetupContainer,
			Int32							lcid,
			out String						xmlSetupStatus)
		{
			// Steps run in a fixed order: logger and localization, argument checks, verification
			// of an existing target, identifier comparison, then creation of the virtual
			// container. Any failure jumps to one of the catches and only the out status and the
			// return value carry it; nothing is thrown to the caller.
			ContainerStatus status = ContainerStatus.Success;
			try
			{
				DbC.Assert(this, logger != null, "Logger object cannot be null");

				//set logger
				this._logger = new LoggerWrapper(logger);

				this._logger.LogInfo(_logSource, "Using assembly '" + Assembly.GetExecutingAssembly().FullName + "'.");
				this._logger.LogInfo(_logSource, "Initialize");
				
				//initialize translation manager
				this._translationManager = new FT.TranslationManager(lcid, _logger);

				// Set the setup container culture to the ISO culture linked to the LCID.
				FT.SetupResources.Culture = new System.Globalization.CultureInfo(lcid);

				// An empty or whitespace target path raises a ContainerException, which the
				// general catch below turns into status code 18.
				if (string.IsNullOrWhiteSpace(pathOfTargetSetupContainer))
				{
					throw new ContainerException("The argument 'pathOfTargetSetupContainer' cannot be empty");
				}
	
				//check if source setup container exists
				_logger.LogInfo(_logSource, string.Format("Check if source setup container '{0}' exists", pathOfSourceSetupContainer));
				// The source path is optional; only a given path whose file is missing fails, with
				// code 8. The thrown status is a plain ContainerStatus, not a
				// ContainerVerificationFailed, so the general catch wraps it as code 18 with this
				// status inside.
				if (!string.IsNullOrWhiteSpace(pathOfSourceSetupContainer) && !File.Exists(pathOfSourceSetupContainer))
				{
					status = new ContainerStatus(XST.StatusType.Failure, 8, string.Format("Source setup container '{0}' cannot be found!", pathOfSourceSetupContainer), new string[] { pathOfSourceSetupContainer });
					status.ToLogger(_logger, _logSource);
					throw status;
				}

				//verify the setup container
				if (File.Exists(pathOfTargetSetupContainer))
				{
					// Runs only for an existing target, as a new install has no target file yet; a
					// failed check throws ContainerVerificationFailed, which the first catch turns
					// into code 20 keeping its message parameters.
					this.VerifySetupContainer(pathOfTargetSetupContainer);
				}

				//compare the setup container identifier
				if (File.Exists(pathOfTargetSetupContainer) && !string.IsNullOrWhiteSpace(pathOfSourceSetupContainer))
				{
					// Both identifiers are trimmed and compared ignoring case, so ' Lib.A' and
					// 'lib.a' match; a mismatch fails with code 48 before the virtual container is
					// built.
					string targetIdentifier = string.Empty;
					using (Package targetPackage = Package.Open(pathOfTargetSetupContainer, FileMode.Open, FileAccess.Read))
					{
						targetIdentifier = targetPackage.PackageProperties.Identifier.Trim();
					}
					
					string sourceIdentifier = string.Empty;
					using (Package sourcePackage = Package.Open(pathOfSourceSetupContainer, FileMode.Open, FileAccess.Read))
					{
						sourceIdentifier = sourcePackage.PackageProperties.Identifier.Trim();
					}
				
					if (!string.Equals(targetIdentifier, sourceIdentifier, StringComparison.InvariantCultureIgnoreCase))
					{
						string verificationFailureReason = string.Format("Source setup container '{0}' identifier '{1}' don't equal with target setup container '{2}' identifier '{3}'!", pathOfSourceSetupContainer, sourceIdentifier, pathOfTargetSetupContainer, targetIdentifier);
						status = new ContainerStatus(XST.StatusType.Failure, 48, verificationFailureReason, pathOfSourceSetupContainer, sourceIdentifier, pathOfTargetSetupContainer, targetIdentifier);
						status.ToLogger(_logger, _logSource);
						throw status;
					}
				}

				// The loader path unpacked here is stored for ActivatePackage, DeactivatePackage
				// and the two repair methods.
				_virtualSetupContainer = VirtualSetupContainer.Create(this._logger, pathOfSourceSetupContainer, pathOfTargetSetupContainer);
			    _setupContainerAssemblyLoaderPath = _virtualSetupContainer.UnpackContainerAssemblyLoader();
			}

			catch(ContainerVerificationFailed ex)
			{
				this._logger.LogError(_logSource, "Verification failed!");
				status = new ContainerStatus(XST.StatusType.Failure, ex, 20, ex.Message, ex.MessageParameters);
				if (this._logger != null)
				{
					status.ToLogger(this._logger, _logSource);
				}
			}
			
			catch (Exception ex)
			{
				// Every other exception, including the wrapped status from the source check,
				// becomes code 18 with the original exception kept inside.
				status = new ContainerStatus(XST.StatusType.Failure, ContainerStatus.CreateFromException(ex), 18, "Cannot initialize setup container.");
				if (this._logger != null)
				{
					status.ToLogger(this._logger, _logSource);
				}
			}

			xmlSetupStatus = GetXMLSetupStatus(status);
			if (this._logger != null)
			{
				this._logger.LogInfo(this._logSource, string.Format("Finished Initialize with the following result: {0}", xmlSetupStatus));
			}

			return status.IsSuccess();
		}

		/// <summary>
		/// Checks that the target file is a valid setup container carrying the required assemblies,
		/// without progress callbacks. A FileFormatException becomes code 20, while other
		/// exceptions from opening the file pass on to Initialize's general catch; any failed
		/// result is thrown as ContainerVerificationFailed with its message and parameters.
		/// </summary>
		private void VerifySetupContainer(String targetSetupContainerFilename)
		{
			this._logger.LogInfo(this._logSource, "Verify of SetupContainer starts execution.");
			ContainerStatus status = ContainerStatus.Success;
			try
			{
				using (Package package = Package.Open(targetSetupContainerFilename, FileMode.Open, FileAccess.Read))
				{
					status = this.VerifyBaseContainer(null, package, "/assembly/SetupTooling.SetupContainerFunctions.dll", "SetupContainer", 0);
				}
			}
			catch (FileFormatException fileFormatException)
			{
				status = new ContainerStatus(XST.StatusType.Failure, fileFormatException, 20, "Cannot open setup container!");
			}

			if (!status.IsSuccess())
			{
				throw new ContainerVerificationFailed(status.Message, status.MessageParameters);
			}
		}

		#endregion

		#region GetSetupProperties
		/// <summary>
		/// This method returns all available container properties.
		/// </summary>
		/// <param name="xmlSetupProperties">
		/// Contains an XML document of type SetupContainerFunctions.SetupProperties
		/// which can be either empty or contains information for further
		/// processing.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool GetSetupProperties(
			 out String						xmlSetupProperties,
			 out String						xmlSetupStatus)
		{
			// Requires a prior Initialize; there is no try block, so any exception reaches the
			// caller, and the status serialized here is always Success.
			ContainerStatus status = ContainerStatus.Success;
			this._logger.LogInfo(this._logSource, "GetSetupProperties");

			xmlSetupProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

			xmlSetupStatus = GetXMLSetupStatus(status);
			return status.IsSuccess();
		}

		#endregion

		#region SetSetupProperties
		/// <summary>
		/// This method sets, i.e. overrides the current values of the container properties.
		/// </summary>
		/// <param name="xmlSetupProperties">
		/// Contains an XML document of type SetupContainerFunctions.SetupProperties.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool SetSetupProperties(
			String							xmlSetupProperties,
			out String						xmlSetupStatus)
		{
			// Nothing is caught here, so anything the virtual container throws while setting the
			// properties reaches the caller; the status serialized and logged is always Success.
			ContainerStatus status = ContainerStatus.Success;
			this._logger.LogInfo(this._logSource, "SetSetupProperties");

			//call virtual setup container to set and validate properties
			this._virtualSetupContainer.SetSetupProperties(xmlSetupProperties);

			xmlSetupStatus = GetXMLSetupStatus(status);
			status.ToLogger(this._logger, this._logSource);
			return status.IsSuccess();
		}

		#endregion

		#region GetFeatureList
		/// <summary>
		/// This method provides the supported features in a given xml
		/// variable.
		/// </summary>
		/// <param name="xmlFeatureList">
		/// Contains an XML document of type SetupContainerFunctions.FeatureList
		/// with the supported features.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool GetFeatureList(
			out String						xmlFeatureList,
			out String						xmlSetupStatus)
		{
			// Builds the XML feature list from the feature dependency trees; on any exception the
			// list output stays empty and the status becomes an Error with code 37. The log always
			// receives the status and xmlFeature, which is still the empty FeatureList when
			// building it threw.
			this._logger.LogInfo(this._logSource, "GetFeatureList");
			ContainerStatus status = ContainerStatus.Success;

			xmlFeatureList = string.Empty;
			XIF.FeatureList xmlFeature = new XIF.FeatureList();

			try
			{
				DbC.Require(this, this._virtualSetupContainer != null, "'_setupContainer' cannot be 'null'");

				xmlFeature = this.GetXmlFeatureList(_virtualSetupContainer.FeatureDependencyTrees);
				xmlFeatureList = XH.XMLHelper.Serialize(xmlFeature, typeof(XIF.FeatureList));
			}

			catch (Exception ex)
			{
				status = new ContainerStatus(XST.StatusType.Error, ContainerStatus.CreateFromException(ex), 37, string.Format("Cannot get feature list from setup container."));
				status.ToLogger(_logger, _logSource);
			}
			
			xmlSetupStatus = GetXMLSetupStatus(status);

			this._logger.LogInfo(this._logSource, "Finished GetFeatureList with the following results:");
			this._logger.LogInfo(this._logSource, string.Format("xmlSetupStatus = {0}", xmlSetupStatus));
			this.WriteFeatureListToLog(xmlFeature);

			return status.IsSuccess();
		}

		#endregion

		#region SetFeatureList
		/// <summary>
		/// This method provides the selected features in the given xml
		/// variable.
		/// </summary>
		/// <param name="xmlFeatureList">
		/// Contains an XML document of type SetupContainerFunctions.FeatureList
		/// with the selected features.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool SetFeatureList(
			String xmlFeatureList,
			out String	xmlSetupStatus)
		{
			this._logger.LogInfo(this._logSource, "SetFeatureList");
			ContainerStatus status = ContainerStatus.Success;

			try
			{
				DbC.Require(this, !string.IsNullOrWhiteSpace(xmlFeatureList), "The input argument 'xmlFeatureList' cannot be 'empty'");
				XIF.FeatureList featureList = XH.XMLHelper.Deserialize(xmlFeatureList, typeof(XIF.FeatureList)) as XIF.FeatureList;
				DbC.Assert(this, featureList != null, "The 'xmlFeatureList' cannot be serialized");

				this._logger.LogInfo(_logSource, "FeatureList received in SetFeatureList:");
				this.WriteFeatureListToLog(featureList);

				foreach (XIF.FeatureListFeature feature in featureList.Feature)
				{
					//check if FeatureID exists in the database
					DbC.Assert(this, _virtualSetupContainer.FeatureDependencyTrees.ContainsKey(feature.FeatureId), string.Format("The FeatureID '{0}' not found in the database", feature.FeatureId));
					Dictionary<string, PackageDependencyTreeNode> verList = _virtualSetupContainer.FeatureDependencyTrees[feature.FeatureId];

					//iterate through each featureItem
					foreach (XIF.PackagePropertiesType featurePackage in feature.FeatureItem)
					{
						//check if FeatureID with version exists in the datbase
						Version packageVersion = new Version(featurePackage.Version.Major, featurePackage.Version.Minor, featurePackage.Version.Build, featurePackage.Version.Revision);
						DbC.Assert(this, verList.ContainsKey(packageVersion.ToString()), string.Format("The FeatureID '{0}' with version '{1}' not found in the database", feature.FeatureId, packageVersion));
						// Items without NewStateSpecified keep their current selection; the state
						// name is parsed ignoring case, and SetFeatureState is called only when
						// the state really changes, so sending the same list twice changes
						// nothing.
						if (featurePackage.NewStateSpecified)
						{
							PackageDependencyTreeNode featureNode = verList[packageVersion.ToString()];
							BD.PackageState newState = (BD.PackageState)Enum.Parse(typeof(BD.PackageState), featurePackage.NewState.ToString(), true);
							if (featureNode.SetupPackage.NewState != newState)
							{
								this.VirtualSetupContainer.SetFeatureState(featureNode.SetupPackage, newState);
							}
						}
					}
				}
			}

			catch (Exception ex)
			{
				status = new ContainerStatus(XST.StatusType.Error, ContainerStatus.CreateFromException(ex), 19, string.Format("Cannot set feature list into setup container."));
				status.ToLogger(_logger, _logSource);
			}

			//check if the specified setup selection is valid
			status = this.CheckSelection(status);

			xmlSetupStatus = GetXMLSetupStatus(status);
			this._logger.LogInfo(this._logSource, string.Format("Finished SetFeatureList with the following result: {0}", xmlSetupStatus));

			return status.IsSuccess();
		}

		/// <summary>
		/// Runs the version-conflict check only when the status is neither Error nor Failure, so an
		/// earlier failure is returned unchanged; a conflict exception replaces the status with one
		/// built from that exception.
		/// </summary>
		private ContainerStatus CheckSelection(ContainerStatus status)
		{
			try
			{
				if ((status.Classification != XST.StatusType.Error) && (status.Classification != XST.StatusType.Failure))
				{
					//valid actions of packages selection?
					this.VirtualSetupContainer.DetectVersionConflicts();
				}
			}

			catch (Exception ex)
			{
				status = ContainerStatus.CreateFromException(ex);
			}
			return status;
		}

		#endregion

		#region Install
		/// <summary>
		/// This method performs the installation of all setup packages
		/// according to their NewState and EvaluateUninstall attributes.
		/// </summary>
		/// <param name=
		///     "callbackNotification">
		/// Contains a reference to the delegate method in the setup center to
		/// be called to display progress information.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type XIF.SetupStatus which can be
		/// either empty or contains information for further processing, e.g.
		/// warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool Install(
			W.DelegateCallbackNotification callbackNotification,
			out String						xmlSetupStatus)
		{
			// Runs two passes over every feature version with pending actions: first uninstalling
			// features marked for deactivation, cleaning or removal, then uninstalling and
			// reinstalling every package of each feature's tree. Overall progress uses 0..50 for
			// the first pass and 50..100 for the second. The last progress values reach
			// FinishInstall, which rolls back on failure or cancel and synchronizes the target.
			this._logger.LogInfo(this._logSource, "Install");
			ContainerStatus status = ContainerStatus.Success;
			// Declared outside the try so FinishInstall can start rollback progress from the last
			// reported position even after an exception.
			byte OverallProgressValue = 0;
			byte StepProgressValue = 0;

			this.isCanceled = false;

			try
			{
				this._virtualSetupContainer.DetectVersionConflicts();

				//open target setup container in read-write mode
				this._virtualSetupContainer.OpenTargetSetupContainer();
				this._virtualSetupContainer.DumpDatabase();

				// Counts the feature versions with pending actions; this count scales the overall
				// progress of both passes.
				int numberOfSetupPackages = 0;
				foreach (Dictionary<string, PackageDependencyTreeNode> verList in this._virtualSetupContainer.FeatureDependencyTrees.Values)
				{
					foreach (PackageDependencyTreeNode featureNode in verList.Values)
					{
						if (this.HasPackageInstallationActions(featureNode.SetupPackage))
						{
							numberOfSetupPackages++;
						}
					}
				}


				XIF.NotificationProgress xmlProgress = new XIF.NotificationProgress();
				xmlProgress.OverallProgress = new XIF.ProgressType();
				xmlProgress.StepProgress = new XIF.ProgressType();

				int numberUninstalledPackages = 0;
				// Loop over all feature items to uninstall
				foreach (Dictionary<string, PackageDependencyTreeNode> verList in this._virtualSetupContainer.FeatureDependencyTrees.Values)
				{
					// Loop over all versions to uninstall
					foreach (PackageDependencyTreeNode featureNode in verList.Values)
					{
						if (this.HasPackageInstallationActions(featureNode.SetupPackage))
						{
							string OverallText = String.Format(FT.SetupResources.ProgressProcessingFeature, featureNode.SetupPackage.Title);
							// Example: with 4 features counted and 2 already handled, overall
							// progress is 2*50/4 = 25.
							OverallProgressValue = System.Convert.ToByte((numberUninstalledPackages * 50) / numberOfSetupPackages);
							this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, FT.SetupResources.ProgressChecking, 0);

							//check for package actions
							if (featureNode.SetupPackage.ActionList.Contains(BD.PackageAction.Deactivate) ||
								featureNode.SetupPackage.ActionList.Contains(BD.PackageAction.Clean) ||
								featureNode.SetupPackage.ActionList.Contains(BD.PackageAction.Remove))
							{
								List<PackageInformation> packageList = new List<PackageInformation>();

								//get all packages to uninstall
								this.VirtualSetupContainer.GetUninstallPackageList(featureNode.SetupPackage.Identifier, ref packageList);
								// Uninstall all packages in the depenency tree
								int currentPackage = 0;
								foreach (PackageInformation package in packageList)
								{
									string StepText = String.Format(FT.SetupResources.ProgressProcessingPackage, package.Title);
									// Step progress is the share of this feature's packages
									// already handled: the third of 4 packages shows 2*100/4 = 50.
									StepProgressValue = System.Convert.ToByte((currentPackage * 100) / packageList.Count);
									this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, StepText, StepProgressValue);

									//uninstall package from current package version
									status = this.UninstallPackage(package);
									if (!status.IsSuccess())
									{
										status.ToLogger(this._logger, this._logSource);
										// A failed uninstall is logged and then rewritten as
										// Information, which IsSuccess accepts, so the pass goes
										// on with the next package instead of stopping for
										// rollback.
										status = new ContainerStatus(XST.StatusType.Information, status.InnerException, status.StatusCode, status.Message, status.MessageParameters);
									}

									if (this.isCanceled)
									{
										break;
									}
									currentPackage++;
								}
							}

							//send notification at step end
							this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, String.Empty, 100);

							if (!status.IsSuccess() || isCanceled)
							{
								break;
							}
							numberUninstalledPackages++;
						}

						if (!status.IsSuccess() || isCanceled)
						{
							break;
						}
					}
				}


				// A canceled run does not enter the install pass; FinishInstall rolls it back.
				if (status.IsSuccess() && !isCanceled)
				{
					numberUninstalledPackages = 0;
					// Loop over all feature items to install
					foreach (Dictionary<string, PackageDependencyTreeNode> verList in this._virtualSetupContainer.FeatureDependencyTrees.Values)
					{
						// Loop over all versions to install
						foreach (PackageDependencyTreeNode featureNode in verList.Values)
						{
							if (this.HasPackageInstallationActions(featureNode.SetupPackage))
							{
								// The second pass maps into 50..100: with 4 features and 2 done,
								// 2*50/4 + 50 = 75.
								OverallProgressValue = System.Convert.ToByte(((numberUninstalledPackages * 50) / numberOfSetupPackages) + 50);
								string OverallText = String.Format(FT.SetupResources.ProgressProcessingFeature, featureNode.SetupPackage.Title);
								this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, FT.SetupResources.ProgressChecking, 0);

								// All packages which are part of the dependency tree must
								// be uninstalled and then installed, because each package
								// can be contained in another dependency tree and this
								// package can be newer or older and therefore the state of
								// the package must be changed.
								List<PackageInformation> packageList = new List<PackageInformation>();

								//get all packages of the selected feature version
								this._virtualSetupContainer.GetPackageList(featureNode.SetupPackage.Identifier, ref packageList);

								// Uninstall all packages in the depenency tree
								int currentPackage = 0;
								// Each package is first uninstalled, with the same Information
								// rewrite as above, then installed; an install failure or a cancel
								// ends this feature's loop, and the checks after it end both outer
								// loops.
								foreach (var package in packageList)
								{
									string StepText = String.Format(FT.SetupResources.ProgressProcessingPackage, package.Title);
									StepProgressValue = System.Convert.ToByte((currentPackage *100) / packageList.Count);
									this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, StepText, StepProgressValue);

									//uninstall package from current package version
									status = this.UninstallPackage(package);
									if (!status.IsSuccess())
									{
										status.ToLogger(this._logger, this._logSource);
										status = new ContainerStatus(XST.StatusType.Information, status.InnerException, status.StatusCode, status.Message, status.MessageParameters);
									}

									if (this.isCanceled)
									{
										break;
									}

									//install package from new package version
									status = this.InstallPackage(package);
									if (!status.IsSuccess() || isCanceled)
									{
										break;
									}

									currentPackage++;
								}

								//send notification at step end
								this.SendProgressNotification(callbackNotification, OverallText, OverallProgressValue, String.Empty, 100);

								if (!status.IsSuccess() || isCanceled)
								{
									break;
								}
								numberUninstalledPackages++;
							}
							if (!status.IsSuccess() || isCanceled)
							{
								break;
							}
						}

						if (!status.IsSuccess() || isCanceled)
						{
							break;
						}
					}
				}
			}

			catch (Exception ex)
			{
				// An exception anywhere in the passes becomes the status, which still goes through
				// FinishInstall and so leads to the rollback.
				status = ContainerStatus.CreateFromException(ex);
				status.ToLogger(this._logger, this._logSource);
			}

			this._logger.LogInfo(_logSource, "Pre Finish-install result");
			status.ToLogger(this._logger, _logSource);

			xmlSetupStatus = this.FinishInstall(callbackNotification, OverallProgressValue, StepProgressValue, ref status);
			this._logger.LogInfo(this._logSource, string.Format("Finished Install with the following result: {0}", xmlSetupStatus));

			return status.IsSuccess();
		}

		/// <summary>
		/// Unless the status code is 51, rolls back after a failure or cancel and then synchronizes
		/// inventory and properties into the target and cleans it up; code 51 skips all of that and
		/// only sends the final notifications. Final progress is 0/0 after a failure or cancel and
		/// 100/100 after success. An exception here replaces the caller's status through the ref
		/// parameter, and Install reads IsSuccess only after this call.
		/// </summary>
		private string FinishInstall(W.DelegateCallbackNotification callbackNotification, byte overallProgressValue, byte stepProgressValue, ref ContainerStatus containerStatus)
		{
			try
			{
				// Code 51 is the one status that skips rollback and synchronization; any other
				// status, success included, still synchronizes the target.
				if(containerStatus.StatusCode != 51)
				{
					if (!containerStatus.IsSuccess() || isCanceled)
					{
						this._logger.LogWarn(_logSource, " ----------------------------------------------------------------");
						this._logger.LogWarn(_logSource, " ------------ ==== ==== ==== ROLLBACK ==== ==== ==== ------------");
						this._logger.LogWarn(_logSource, " ----------------------------------------------------------------");

						if (isCanceled)
						{
							this._logger.LogWarn(_logSource, " Installation canceled");
						}
						else
						{
							this._logger.LogWarn(_logSource, string.Format("Container status is: {0}", containerStatus.Classification));
							containerStatus.ToLogger(this._logger, this._logSource);
						}

						this._logger.LogWarn(_logSource, " ----------------------------------------------------------------");
						// The rollback list is built from the whole transaction log as it stands
						// now, newest action first.
						this.ExecuteRollbackActionList(callbackNotification, this.GetRollbackTransactions(), overallProgressValue, stepProgressValue);
					}

					//sync inventory
					this._virtualSetupContainer.SynchronizeTargetInventory();
					//sync properties
					this._virtualSetupContainer.SynchronizeTargetProperties();
					//clean up target container
					this._virtualSetupContainer.CleanUpTargetContainer();
				}
				//send overall and step finished notification with 100%
				if (!containerStatus.IsSuccess() || isCanceled)
				{
					this.SendProgressNotification(callbackNotification, string.Empty, 0, string.Empty, 0);
				}
				else
				{
					this.SendProgressNotification(callbackNotification, string.Empty, 100, string.Empty, 100);
				}

				//send finished notification
				sendFinishedNotification(callbackNotification);
				this._virtualSetupContainer.DumpDatabase();

			}

			catch (Exception ex)
			{
				containerStatus = ContainerStatus.CreateFromException(ex);
				containerStatus.ToLogger(this._logger, this._logSource);
			}

			//serialize status
			return GetXMLSetupStatus(containerStatus);
		}

		/// <summary>
		/// Maps each successful logged action to its inverse: copy to remove, deploy to clean,
		/// activate to deactivate, and each of those back again. Failed entries are skipped, and
		/// each inverse keeps the package id, version and success flag of the original.
		/// </summary>
		private SetupContainerTransactionLog GetRollbackTransactions()
		{
			this._logger.LogInfo(this._logSource, "GetRollbackTransactions");
			SetupContainerTransactionLog rollbackTransactions = new SetupContainerTransactionLog();
			SetupContainerTransactionLog transactionLog = this.GetTransactionLog();
			
			this._logger.LogInfo(this._logSource, "Transaction log:\n" + transactionLog);
			// The log is read backwards without reversing the _transactionLog field itself.
			foreach (PackageTransaction packageTransaction in Enumerable.Reverse(transactionLog))
			{
				// Example: a log of Copy A, Deploy A and a failed Activate A yields Clean A
				// followed by Remove A.
				if(packageTransaction.Success)
				{
					if (packageTransaction is CopyPackageTransaction)
					{
						rollbackTransactions.Add(new RemovePackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else if (packageTransaction is DeployPackageTransaction)
					{
						rollbackTransactions.Add(new CleanPackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else if (packageTransaction is ActivatePackageTransaction)
					{
						rollbackTransactions.Add(new DeactivatePackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else if (packageTransaction is DeactivatePackageTransaction)
					{
						rollbackTransactions.Add(new ActivatePackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else if (packageTransaction is CleanPackageTransaction)
					{
						rollbackTransactions.Add(new DeployPackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else if (packageTransaction is RemovePackageTransaction)
					{
						rollbackTransactions.Add(new CopyPackageTransaction(packageTransaction.PackageId, packageTransaction.PackageVersion, packageTransaction.Success));
					}
					else
					{
						DbC.Fail(this, "Unknown transaction log element: " + packageTransaction.GetType());
					}
				}
			}
			this._logger.LogInfo(this._logSource, "Transaction log for rollback:\n" + rollbackTransactions);
			return rollbackTransactions;
		}

		#endregion

		#region Verify

		/// <summary>
		/// Sends a progress notification at the given position, runs the shared base container
		/// plausibility check for the given DLL path and content type, and only if that passes
		/// requires the four listed assemblies inside the package; the status of the last check run
		/// is returned.
		/// </summary>
		private ContainerStatus VerifyBaseContainer(W.DelegateCallbackNotification callbackNotification, Package container, string dllPath, string contentType, int progress)
		{
			NotificationSender.SendProgressNotification(callbackNotification, _logger, _logSource, FT.SetupResources.ProgressVerifySetupContainer, "Check base container plausibility.", progress, progress, 0, 100);
			ContainerStatus status = ContainerFunctions.VerifyBaseContainer(callbackNotification, this._logger, this._logSource, container, dllPath, contentType);

			//check if the package has the correct assemblies 
			if (status.IsSuccess())
			{
				List<string> assemblies = new List<string>()
				{
					"/assembly/Ionic.Zip.dll",
					"/assembly/SetupTooling.BaseFunctions.dll",
					"/assembly/SetupTooling.DomainAssemblyLoader.dll",
					"/assembly/SetupTooling.Interfaces.dll"
				};
			
				status = ContainerFunctions.CheckPackageHasAssemblies(callbackNotification, this._logger, this._logSource, container, dllPath, assemblies);
			}
			return status;
		}

		/// <summary>
		/// This method performs a verification of the setup container, e.g
		/// checksum, electronic signatures.
		/// </summary>
		/// <param name="callbackNotification">
		/// Contains a reference to the delegate method in the setup center to
		/// be called to display progress information.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type XIF.SetupStatus which can be
		/// either empty or contains information for further processing, e.g.
		/// warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool Verify(
			W.DelegateCallbackNotification	callbackNotification,
			out String						xmlSetupStatus)
		{
			this._logger.LogInfo(_logSource, "Verify of SetupContainer starts execution.");
			// Verify is split into progress bands: relations 0..20, base container at 20, setup
			// container 21..22, package base containers 22..40, package tree 40..100. Each stage
			// runs only if the earlier ones found nothing: a finding passes IsSuccess, so the status
			// code decides.
			ContainerStatus status = this.VerifyPackageRelations(callbackNotification, 0, _VerifyProgressBaseContainer);
			
			// Verify the VirtualSetupContainer content
			if (status.StatusCode == 0)
			{
				status = this.VerifyBaseContainer(callbackNotification, this._virtualSetupContainer.TargetSetupContainer, "/assembly/SetupTooling.SetupContainerFunctions.dll", "SetupContainer", _VerifyProgressBaseContainer);
			}

			if (status.StatusCode == 0)
			{
				status = this.VerifySetupContainer(callbackNotification, _VerifyProgressSetupContainer, _VerifyProgressPackageBaseContainers);
			}
			
			if (status.StatusCode == 0)
			{
				status = this.VerifyPackageBaseContainers(callbackNotification, _VerifyProgressPackageBaseContainers, _VerifyProgressPackageTree);
			}

			if (status.StatusCode == 0)
			{
				status = this.VerifyPackageTree(callbackNotification, _VerifyProgressPackageTree, _VerifyProgressEnd);
			}

			// A real failure is also sent as a verify error notification; a finding that still
			// passes IsSuccess but has a nonzero code is turned into an Error below, so Verify
			// returns false for it as well.
			if (!status.IsSuccess())
			{
				NotificationSender.VerifyError(callbackNotification, this._logger, _logSource, status.Message);
			}
			else
			{
				if (status.StatusCode != 0)
				{
					status = new ContainerStatus(XST.StatusType.Error, status.InnerException, status.StatusCode, status.Message);
				}
			}
			
			xmlSetupStatus = this.GetXMLSetupStatus(status);
			this.sendFinishedNotification(callbackNotification);

			this._logger.LogInfo(this._logSource, string.Format("Finished Verify with the following result: {0}", xmlSetupStatus));
			return status.IsSuccess();
		}

		#endregion

		#region Repair
		/// <summary>
		/// This method performs a Repair of the already installed setup 
		/// container files. If for example a specific file was destroyed
		/// due to user errors, this function is able to repair it.
		/// </summary>
		/// <param name="callbackNotification">
		/// Contains a reference to the delegate method in the setup center to
		/// be called to display progress information.
		/// </param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type XIF.SetupStatus which can be
		/// either empty or contains information for further processing, e.g.
		/// warnings, errors.
		/// </param>
		/// <returns>
		/// Returns true if this method is completed successfully, otherwise
		/// false.
		/// </returns>
		//
		public bool Repair(
			W.DelegateCallbackNotification	callbackNotification,
			out String						xmlSetupStatus)
		{
			// Reinstalls missing or damaged parts of every installed feature: for each package of
			// the feature tree, one version per package, it adds actions based on the package's
			// recorded state and the feature's state, then runs InstallPackage. A failing package
			// ends only that feature's loop; later features still run and the status keeps the
			// failure. Inventory is synchronized and the finished notification sent even after
			// such a failure, but not after an exception.
			this._logger.LogInfo(this._logSource, "Repair");
			ContainerStatus status = ContainerStatus.Success;

			try
			{
				// Get all features which are installed
				List<PackageInformation> featureList = this._virtualSetupContainer.GetFeatureList();

				// Both bars show the share of features started: with 4 features, the second one
				// gives 2*100/4 = 50, and the 0..100 band maps it to 50 unchanged.
				int packageProgress = 100;
				int currentFeature = 0;
				int lastFeature = featureList.Count;

				// In repair mode, open target setup container
				_virtualSetupContainer.OpenTargetSetupContainer(FileAccess.ReadWrite);

				// Check all features which are checked
				int numberOfFeatures = 0;
				foreach (PackageInformation feature in featureList)
				{
					numberOfFeatures++;
					List<PackageInformation> packageList = new List<PackageInformation>();

					//get all packages of all versions
					this._virtualSetupContainer.GetPackageListWithSinglePackageVersion(feature.Identifier, ref packageList);

					// Get all versions of the package
					foreach (PackageInformation package in packageList)
					{
						this.SendProgressNotification(callbackNotification, string.Format(FT.SetupResources.ProgressRepairingFeature, feature.Title), string.Format(FT.SetupResources.ProgressRepairingPackage, package.Title), currentFeature, packageProgress, numberOfFeatures, lastFeature);

						//check current package state
						switch (package.State)
						{
						// A copied but not deployed package is deployed, and also activated, when
						// the feature is Deployed or Activated; for other feature states no action
						// is added.
						case BD.PackageState.Available:
							// Package is installed, check if feature version is deployed or activated and install all actions
							if (feature.State == BD.PackageState.Deployed || feature.State == BD.PackageState.Activated)
							{
								package.ActionList.Add(BD.PackageAction.Deploy);
								if (feature.State == BD.PackageState.Activated)
								{
									package.ActionList.Add(BD.PackageAction.Activate);
								}
							}
							break;

						// A deployed package whose extracted cntx file is gone is deployed again;
						// otherwise it is repaired in place once, WasRepaired keeping a package
						// reached again through another feature from being repaired twice.
						case BD.PackageState.Deployed:
							// Package is deployed, check if feature version is deployed or activated and install all actions
							if (!File.Exists(this.CntxPackageFilename(package.Uri)))
							{
								package.ActionList.Add(BD.PackageAction.Deploy);
							}
							else if (!package.WasRepaired)
							{
								package.ActionList.Add(BD.PackageAction.DeployRepair);
							}

							if (feature.State == BD.PackageState.Activated)
							{
								package.ActionList.Add(BD.PackageAction.Activate);
							}
							break;

						// A missing cntx file gives Deploy plus Activate; otherwise one
						// ActivateRepair, guarded by WasRepaired as in the deployed case.
						case BD.PackageState.Activated:
							// Package is activated, check if feature version is activated and install all actions
							if (!File.Exists(this.CntxPackageFilename(package.Uri)))
							{
								package.ActionList.Add(BD.PackageAction.Deploy);
								package.ActionList.Add(BD.PackageAction.Activate);
							}
							else if (!package.WasRepaired)
							{
								package.ActionList.Add(BD.PackageAction.ActivateRepair);
							}
							break;
						}

						// InstallPackage runs the collected actions in its fixed order and removes
						// each from the list as it runs; packages in other states get no new
						// actions here and run only what their list already holds.
						ContainerStatus packageStatus = this.InstallPackage(package);
						if (!packageStatus.IsSuccess())
						{
							packageStatus.ToLogger(this._logger, this._logSource);
							status = packageStatus;
							break;
						}
					}
				}

				//sync inventory
				this._virtualSetupContainer.SynchronizeTargetInventory();

				//send success notification
				this.sendFinishedNotification(callbackNotification);
			}

			catch (Exception ex)
			{
				status = ContainerStatus.CreateFromException(ex);
			}

			//serialize status
			xmlSetupStatus = GetXMLSetupStatus(status);
			this._logger.LogInfo(this._logSource, string.Format("Finished Repair with the following result: {0}", xmlSetupStatus));

			return status.IsSuccess();
		}

		#endregion

		#region NotifyCancel
		/// <summary>
		/// This method performs a cancel of the execution of Install and Repair.
		/// </summary>
		//
		public void NotifyCancel()
		{
			// Only sets the flag; Install notices it after the current package step, and
			// FinishInstall then rolls back. A second call changes nothing and logs nothing.
			if (!this.isCanceled)
			{
				this.isCanceled = true;
				this._logger.LogInfo(this._logSource, "Received 'NotifyCancel'. This process will be canceled");
			}
		}

		#endregion

		#region Close
		/// <summary>
		/// This method performs the actions required to close the interface
		/// before e.g. unloading of the assemblies. Allocated ressources are
		/// set free.
		/// </summary>
		//
		public void Close()
		{
			// Disposes the virtual container before deleting the target when the container asks
			// for that, then drops the container and the logger; Initialize sets both again.
			if (this._logger != null)
			{
				this._logger.LogInfo(this._logSource, "Close");
			}

			if (this._virtualSetupContainer != null)
			{
				this._virtualSetupContainer.Dispose();
				if (this._virtualSetupContainer.TargetToDelete)
				{
					this._virtualSetupContainer.DeleteTargetContainer();
				}

				this._virtualSetupContainer = null;
			}

			if (this._logger != null)
			{
				this._logger.LogInfo(this._logSource, "Setup Container closed.");
			}
			this._logger = null;
		}

		#endregion

		#region Cleanup

		/// <summary>
		/// This method performs the cleanup work, that is repairing the installation and deleting package caches and the target setup container.
		/// </summary>
		/// <param name="logger"> a logger to log the messages.</param>
		/// <param name="targetSetupContainer">the target setup container to delete.</param>
		/// <param name="sourceSetupContainer">the source setup container.</param>
		/// <param name="lcid">Locale ID</param>
		/// <param name="callbackNotification">a reference to the delegate method in the setup center to be called to display progress information.</param>
		/// <param name="xmlSetupStatus">
		/// Contains an XML document of type SetupContainerFunctions.SetupStatus
		/// which can be either empty or contains information for further
		/// processing, e.g. warnings, errors.
		/// </param>
		public bool Cleanup(W.ISetupLogging		logger,
		                    String				targetSetupContainer,
		                    String				sourceSetupContainer,
		                    Int32				lcid,
	                        W.DelegateCallbackNotification	callbackNotification,
		                    out String			xmlSetupStatus)
		{
		    // Delegates to CleanupImpl, which works on the given paths and does not use this
		    // session's virtual container.
		    return this.CleanupImpl(logger, targetSetupContainer, sourceSetupContainer, lcid, callbackNotification, out xmlSetupStatus);
		}

		#endregion

		#endregion

		#region Protected properties
		protected VirtualSetupContainer VirtualSetupContainer { get { return this._virtualSetupContainer; } }
		#endregion

		#region Protected helper methods
		// Returns a list of all features
		protected List<PackageInformation> GetContentFeatureList()
		{
			return this._virtualSetupContainer.GetFeatureList();
		}

		// Sets the new state of a package
		protected void SetPackageNewState(string packageIdent, string packageVersion, BD.PackageState newState, bool recursive = false)
		{
			this._logger.LogInfo(this._logSource, string.Format("SetPackageNewState: '{0}({1})' to state '{2}'", packageIdent, packageVersion, newState));

			PackageInformation info = this._virtualSetupContainer.GetPackageInformation(packageIdent, packageVersion);
			// With recursive set, the change goes to SetFeatureState on the virtual container,
			// which decides what else changes; otherwise only this package's NewState is set.
			if (recursive)
			{
				this._virtualSetupContainer.SetFeatureState(info, newState);
			}
			else
			{
				info.NewState = newState;
			}
		}

		protected void SetInventoryPackageState(string packageIdent, string packageVersion, BD.PackageState newState)
		{
			this._logger.LogInfo(this._logSource, string.Format("SetInventoryPackageState: '{0}({1})' to state '{2}'", packageIdent, packageVersion, newState));

			XML.SetupContainerInventoryPackage inventoryPackageToSet = null;
			XML.PackageStateType newContainerPackageState = (XML.PackageStateType)Enum.Parse(typeof(XML.PackageStateType), newState.ToString().ToLowerInvariant());

			Version packageVersionAsVersion = new Version(packageVersion);
            foreach (XML.SetupContainerInventoryPackage inventoryPackage in this._virtualSetupContainer.Inventory.Packages)
			{
				Version currentInventoryVersion = new Version(inventoryPackage.Version.Major, inventoryPackage.Version.Minor, inventoryPackage.Version.Build, inventoryPackage.Version.Revision);
				if (inventoryPackage.Identifier.ToLowerInvariant() == packageIdent.ToLowerInvariant() && packageVersionAsVersion == currentInventoryVersion)
				{
					inventoryPackage.State = newContainerPackageState;
					inventoryPackageToSet = inventoryPackage;
					break;
				}
			}
			DbC.Assert(this, inventoryPackageToSet != null, string.Format("Package '{0}({1})' not found", packageIdent, packageVersion));
		}

		// Calculates the actionlist of the given feature
		protected List<PackageInformation> CalculateActionListForFeature(PackageInformation featurePackage)
		{
			return this._virtualSetupContainer.GetPackageListForFeature(featurePackage);
		}

		// Returns the database
		protected Dictionary<string, Dictionary<string, PackageInformation>> GetInventoryDatabase()
		{
			return this._virtualSetupContainer.InventoryDatabase;
		}

		// Returns the feature dependency tree
		protected PackageDependencyTreeNode BuildDependencyTree(PackageInformation featurePackage, Dictionary<string, Dictionary<string, PackageInformation>> setupInventory)
		{
			return this._virtualSetupContainer.BuildDependencyTree(featurePackage, setupInventory);
		}

		/// <summary>
		/// This method returns the transaction log.
		/// </summary>
		/// <returns>The transaction log.</returns>
		public SetupContainerTransactionLog GetTransactionLog()
		{
			// Returns the field itself, the same object the action methods append to and
			// GetRollbackTransactions reads.
			return this._transactionLog;
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Maps a step counter into a progress band: the step percent is
		/// stepProgress*100/stepProgressAll, and overall progress is the band start plus that share
		/// of the band. Example: band 22..40 with step 50 of 100 gives 50 percent and overall 22 +
		/// 50*18/100 = 31.
		/// </summary>
		private void SendProgressNotification(W.DelegateCallbackNotification callbackNotification, string overallProgressText, string stepProgressText, int overallProgressStart, int overallProgressEnd, int stepProgress, int stepProgressAll)
		{
			int stepProgressPercent = (stepProgress * _StepPrecision) / stepProgressAll;
			int overallProgress = overallProgressStart + stepProgressPercent * (overallProgressEnd - overallProgressStart) / _StepPrecision;

			SendProgressNotification(callbackNotification, overallProgressText, (byte)overallProgress, stepProgressText, (byte)stepProgressPercent);
		}

		/// <summary>
		/// Serializes both bars into one notification and calls the callback; a callback exception
		/// is logged and swallowed, so progress reporting never stops the running operation.
		/// Without a callback the values are only logged.
		/// </summary>
		private void SendProgressNotification(W.DelegateCallbackNotification callbackNotification, string overallProgressText, byte overallProgressValue, string stepProgressText, byte stepProgressValue)
		{
			if (callbackNotification != null)
			{
				XIF.NotificationProgress xmlProgress = new XIF.NotificationProgress();
				xmlProgress.OverallProgress = new XIF.ProgressType();
				xmlProgress.StepProgress = new XIF.ProgressType();

				xmlProgress.OverallProgress.Text = overallProgressText;
				xmlProgress.OverallProgress.Value = overallProgressValue;
				xmlProgress.StepProgress.Text = stepProgressText;
				xmlProgress.StepProgress.Value = stepProgressValue;

				string xmlProgressNotification = XH.XMLHelper.Serialize(new XIF.Notification() { Item = xmlProgress }, typeof(XIF.Notification));
				try
				{
					callbackNotification(xmlProgressNotification);
					this._logger.LogInfo(this._logSource, string.Format("Send Progress Notification: '{0}[{1}%]' '{2}[{3}%]'", overallProgressText, overallProgressValue, stepProgressText, stepProgressValue));
				}

				catch (Exception ex)
				{
					this._logger.LogError(this._logSource, "Send Progress Notificationn failed: " + ex.Message);
				}
			}
			else
			{
				this._logger.LogWarn(this._logSource, "Send Progress Notification failed. No callback function defined");
				this._logger.LogInfo(this._logSource, string.Format("Send Progress Notification: '{0}[{1}%]' '{2}[{3}%]'", overallProgressText, overallProgressValue, stepProgressText, stepProgressValue));
			}
		}

		/// <summary>
		/// Same pattern for the finished notification; a missing callback is logged as an error.
		/// </summary>
		private void sendFinishedNotification(W.DelegateCallbackNotification callbackNotification)
		{
			if (callbackNotification != null)
			{
				XIF.NotificationFinished xmlFinished = new XIF.NotificationFinished();

				string xmlFinishedNotification = XH.XMLHelper.Serialize(new XIF.Notification() { Item = xmlFinished }, typeof(XIF.Notification));
				try
				{
					callbackNotification(xmlFinishedNotification);
					this._logger.LogInfo(this._logSource, "Send Finished Notification");
				}

				catch (Exception ex)
				{
					this._logger.LogError(this._logSource, "Send Finished Notification failed: " + ex.Message);
				}
			}
			else
			{
				this._logger.LogError(this._logSource, "Send Finished Notification failed. No callback function defined");
			}
		}

		/// <summary>
		/// Localizes the status through the translation manager before serializing, so every public
		/// method that returns status XML depends on Initialize or CleanupImpl having created it.
		/// </summary>
		private string GetXMLSetupStatus(ContainerStatus status)
		{
            return XH.SetupStatusSerializer.Serialize(this._translationManager.LocalizeContainerStatus(status).ToSetupStatus());
		}

		/// <summary>
		/// Fetches the content part of the target container; any exception gives a Failure with
		/// code 20 and a null part, so callers check the status before using the part.
		/// </summary>
		private Packaging.PackagePart GetInventoryPart(out ContainerStatus status)
		{
			status = ContainerStatus.Success;

			Packaging.PackagePart inventoryPart = null;
			this._logger.LogInfo(this._logSource, "Get inventory part from setup container");

			try
			{
				inventoryPart = ContainerFunctions.GetContentPart(this._virtualSetupContainer.TargetSetupContainer);
			}

			catch (Exception)
			{
				status = new ContainerStatus(XST.StatusType.Failure, 20, "Failed to get inventory part from setup container.");
			}

			return inventoryPart;
		}

		/// <summary>
		/// Builds a map from each inventory package URI to false, meaning not yet seen as a
		/// relation target; VerifyPackageRelations flips entries to true. An unreadable inventory
		/// or a duplicate URI gives a Failure with code 20.
		/// </summary>
		private Dictionary<string, bool> ReadInventoryItems(Packaging.PackagePart inventoryPart, out ContainerStatus status)
		{
			status = ContainerStatus.Success;
			XML.SetupContainerInventory xmlInventory = null;
			Dictionary<string, bool> items = new Dictionary<string, bool>();


			if (status.IsSuccess())
			{
				try
				{
					xmlInventory = XH.XMLHelper.Deserialize(inventoryPart.GetStream(), typeof(XML.SetupContainerInventory)) as XML.SetupContainerInventory;
				}

				catch (Exception ex)
				{
					this._logger.LogError(this._logSource, string.Format("During extraction of inventory part from SetupContainer the following error message occurred: {0}", ex.Message));
				}

				if (xmlInventory == null)
				{
					status = new ContainerStatus(XST.StatusType.Failure, 20, "Failed to extract inventory part from container.");
				}
			}

			if (status.IsSuccess())
			{
				foreach (XML.SetupContainerInventoryPackage inventoryPackage in xmlInventory.Packages)
				{
					// The first duplicate ends the loop, so URIs after it are left out of the
					// returned map.
					if (items.ContainsKey(inventoryPackage.URI))
					{
						status = new ContainerStatus(XST.StatusType.Failure, 20, string.Format("Inventory contains duplicate of URI {0}.", inventoryPackage.URI));
						break;
					}
					else
					{
						items.Add(inventoryPackage.URI, false);
					}
				}
			}
			return items;
		}

		/// <summary>
		/// Checks that the inventory and the data relationships of the inventory part agree: every
		/// relation target must be an inventory URI, and every inventory URI must be a relation
		/// target. Findings come from VerifyError and do not stop the loops, so each one is sent as
		/// a notification and the last one is returned.
		/// </summary>
		private ContainerStatus VerifyPackageRelations(W.DelegateCallbackNotification callbackNotification, int progressStart, int progressEnd)
		{
			ContainerStatus status = ContainerStatus.Success;
			Dictionary<string, bool> items = null;

			this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyStepGetInventory, progressStart, progressEnd, _VerifyStepStartGetInventory, _StepPrecision);
			Packaging.PackagePart inventoryPart = this.GetInventoryPart(out status);
			if (status.IsSuccess())
			{
				this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyStepReadInventoryItems, progressStart, progressEnd, _VerifyStepStartReadInventoryItems, _StepPrecision);
				items = this.ReadInventoryItems(inventoryPart, out status);
			}

			// Progress for the relation loop starts at step 2 of 100.
			int step = _VerifyStepStartRelationTargetsExists;
			int stepAll = _StepPrecision;

			if (status.IsSuccess())
			{
				// Read relations
				Packaging.PackageRelationshipCollection packageRelationshipCollection = inventoryPart.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");
				int finalPackageLookupStepAll = _VerifyStepStartAllPackagesAreReferenced;
				foreach (Packaging.PackageRelationship packageRelationship in packageRelationshipCollection)
				{
					// The step rises by one per relation. Once twice the step reaches the bound,
					// step, bound and stepAll all double: the 24th relation brings the step to 26,
					// 52 reaches 51, and the position becomes 52 of 200, still 26 percent. From
					// then on each relation doubles them again, so the shown percentage creeps up
					// only slightly.
					step++;
					if(step + step >= finalPackageLookupStepAll)
					{
						step += step;
						finalPackageLookupStepAll += finalPackageLookupStepAll;
						stepAll += stepAll;
					}

					this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyStepRelationTargetsExists, progressStart, progressEnd, step, stepAll);

					string targetUri = packageRelationship.TargetUri.ToString();
					// A relation whose target is not in the inventory is a finding; found targets
					// are marked so the second loop can spot inventory entries that no relation
					// points to.
					if (!items.ContainsKey(targetUri))
					{
						status = this.VerifyError(callbackNotification, string.Format("Package {0} missing in inventory items.", targetUri));
					}
					else
					{
						items[targetUri] = true;
					}
				}
			}

			if (status.IsSuccess())
			{
				// The second loop spreads the rest of the scale, stepAll minus step, over the
				// inventory items: with step 10, stepAll 100 and 4 items, the positions are 10,
				// 32, 55 and 77.
				int lastPackageLookupStepAll = stepAll - step;
				int numberOfInventoryItems = items.Count;
				int numberOfCheckedInventoryItems = 0;

				foreach (var item in items)
				{
					this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyStepCheckAllPackagesAreReferenced, progressStart, progressEnd, step + numberOfCheckedInventoryItems * lastPackageLookupStepAll / numberOfInventoryItems, stepAll);
					if (!item.Value)
					{
						status = this.VerifyError(callbackNotification, string.Format("Unreferenced package {0} found.", item.Key));
					}
					numberOfCheckedInventoryItems++;
				}
			}

			return status;
		}

		#region VerifySetupContainer

		/// <summary>
		/// Only the content type is checked, and it must equal 'SetupContainer'; a missing content
		/// type appears as an empty string in the finding.
		/// </summary>
		private ContainerStatus VerifySetupContainer(W.DelegateCallbackNotification callbackNotification, int progressStart, int progressEnd)
		{
			ContainerStatus status = ContainerStatus.Success;
			PackageProperties packageProperties = this._virtualSetupContainer.TargetSetupContainer.PackageProperties;

			if (packageProperties.ContentType != "SetupContainer")
			{
				//do not need to check against target property (UpgradePkg.008)
				string contentType = !string.IsNullOrEmpty(packageProperties.ContentType) ? packageProperties.ContentType : string.Empty;
				status = this.VerifyError(callbackNotification, string.Format("Package content type is {0} instead of SetupContainer.", contentType));
			}

			return status;
		}
		#endregion

		#region VerifyPackageBaseContainer

		/// <summary>
		/// Runs the package-level Verify on the extracted cntx file of every inventory package
		/// recorded as installed or activated; not-installed and available packages are skipped,
		/// and any other state fails a DbC check. A package whose cntx file cannot be opened, whose
		/// verification fails or which throws becomes a finding, and the loop goes on, so the last
		/// finding is returned.
		/// </summary>
		private ContainerStatus VerifyPackageBaseContainers(W.DelegateCallbackNotification callbackNotification, int progressStart, int progressEnd)
		{
			ContainerStatus status = ContainerStatus.Success;
			XML.SetupContainerInventory inventory = null;

			try
			{
				using (System.IO.Stream inventoryStream = ContainerFunctions.GetContentPart(this._virtualSetupContainer.TargetSetupContainer).GetStream())
				{
					inventory = (XML.SetupContainerInventory)XH.XMLHelper.Deserialize(inventoryStream, typeof(XML.SetupContainerInventory));
				}
			}
			catch (Exception ex)
			{
				status = this.VerifyError(callbackNotification, "Failed to load setup container inventory: {0}" + ex.ToString());
			}

			if (inventory != null)
			{
				int stepAll;
				// StepProgress maps the package count into the 5..60 part of the band, one step of
				// 100 per package.
				int step = this.StepProgress(_VerifyStepStartAddPackageToIndex, _VerifyStepStartSetFeatureFlag, inventory.Packages.Length, out stepAll);

				foreach (XML.SetupContainerInventoryPackage inventoryPackage in inventory.Packages)
				{
					this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageBaseContainerText, progressStart, progressEnd, step, stepAll);
					step += _StepPrecision;
					switch(inventoryPackage.State)
					{
						case XML.PackageStateType.notinstalled:
						case XML.PackageStateType.available:
							// Do nothing
							break;

						case XML.PackageStateType.installed:
						case XML.PackageStateType.activated:
							// Only the URI is read afterwards: SetSetupPackageStream derives the
							// cntx file name from it.
							BusinessObject.PackageActionEnvironment environment = new PackageActionEnvironment(new PackageInformation(
								BD.PackageState.Unknown,
								BD.PackageLocation.Source, 
								new Uri(inventoryPackage.URI, UriKind.Relative), 
								string.Empty, 
								inventoryPackage.Identifier, 
								new Version(), 
								0, 
								null, 
								new List<PackageDependency>(), 
								false
								));
							if (!this.SetSetupPackageStream(environment, true))
							{
								status = this.VerifyError(callbackNotification, environment.Status.Message);
							}
							else
							{
								try
								{
									// A new package business object per package; the using
									// disposes it even when Verify throws.
									using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
									{
										string inventoryPackageVerifyReturn;
										// The package checks itself against the current container
										// properties; on failure its status XML is deserialized
										// only to take the message.
										if (!packageBO.Verify(environment.SetupPackageStream, this._virtualSetupContainer.PropertiesManager.ToContainerProperties(), out inventoryPackageVerifyReturn))
										{
											XST.SetupStatus verifyStatus = XH.SetupStatusSerializer.Deserialize(inventoryPackageVerifyReturn);
											status = this.VerifyError(callbackNotification, verifyStatus.Message);
										}
									}
								}
								catch(Exception ex)
								{
									status = this.VerifyError(callbackNotification, string.Format("Failed to execute verify for package {0}. Message {1}", inventoryPackage.URI, ex.ToString()));
								}
							}
							// Disposing closes the cntx file stream before the next package is
							// opened.
							environment.Dispose();
							break;

						default:
							DbC.Fail(this, "Unhandled inventoryPackage.State " + inventoryPackage.State.ToString());
							break;
					}
				}
			}
			return status;
		}

		#endregion

		#region VerifyPackageTree

		/// <summary>
		/// Reads one stored package part: computes the checksum of its bytes, opens it as a nested
		/// package for its identifier and version, and turns each of its external-dependency
		/// relationships into a PackageIndexReference. Either failure gives a finding and a null
		/// index entry.
		/// </summary>
		private ContainerStatus GetPackageIndexInformation(W.DelegateCallbackNotification callbackNotification, Packaging.PackageRelationship packageRelationship, out PackageIndexInformation packageIndexInformation)
		{
			ContainerStatus status = ContainerStatus.Success;
			packageIndexInformation = null;
			bool succeeded = true;

			Packaging.PackagePart packagePart = packageRelationship.Package.GetPart(packageRelationship.TargetUri);
			string checksum = null;
			try
			{
				checksum = BaseFunctions.CalculateChecksum(packagePart.GetStream());
			}
			catch (Exception)
			{
				status = this.VerifyError(callbackNotification, string.Format("Failed to calculate checksum for package {0}.", packageRelationship.TargetUri));
				succeeded = false;
			}

			if (succeeded)
			{
				try
				{
					using (Packaging.Package package = Packaging.Package.Open(packagePart.GetStream()))
					{
						packageIndexInformation = new PackageIndexInformation(package.PackageProperties.Identifier, package.PackageProperties.Version, checksum);
						foreach (Packaging.PackageRelationship relationship in package.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/external-dependency"))
						{
							packageIndexInformation.PackageReferences.Add(new PackageIndexReference(relationship.TargetUri.ToString()));
						}
					}
				}
				catch (Exception)
				{
					status = this.VerifyError(callbackNotification, string.Format("Failed to create packageIndexInformation for package {0}.", packageRelationship.TargetUri));
					succeeded = false;
				}
			}

			if(!succeeded)
			{
				packageIndexInformation = null;
			}
			return status;
		}

		/// <summary>
		/// Groups index entries by identifier. A second entry with the same version text is a
		/// finding, worded differently when the checksums match or differ, and is not added; a new
		/// version is appended to the identifier's list.
		/// </summary>
		private ContainerStatus AddPackageIndex(W.DelegateCallbackNotification callbackNotification, Dictionary<string, List<PackageIndexInformation>> packageIndex, PackageIndexInformation newPackageIndexInformation)
		{
			ContainerStatus status = ContainerStatus.Success;
			if (packageIndex.ContainsKey(newPackageIndexInformation.Identifier))
			{
				List<PackageIndexInformation> packageVersionList = packageIndex[newPackageIndexInformation.Identifier];
				foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
				{
					if (packageIndexInformation.Version == newPackageIndexInformation.Version)
					{
						if(packageIndexInformation.Checksum == newPackageIndexInformation.Checksum)
						{
							status = this.VerifyError(callbackNotification, string.Format("Doublet of package {0} version {1} checksum {2} found.", packageIndexInformation.Identifier, packageIndexInformation.Version, packageIndexInformation.Checksum));
						}
						else
						{
							status = this.VerifyError(callbackNotification, string.Format("Doublet of package {0} version {1} checksum {2} found with different checksum {3} found.", packageIndexInformation.Identifier, packageIndexInformation.Version, packageIndexInformation.Checksum, newPackageIndexInformation.Checksum));
						}
						break;
					}
				}

				if (status.StatusCode == 0)
				{
					packageVersionList.Add(newPackageIndexInformation);
				}
			}
			else
			{
				List<PackageIndexInformation> packageVersionList = new List<PackageIndexInformation>();
				packageVersionList.Add(newPackageIndexInformation);
				packageIndex.Add(newPackageIndexInformation.Identifier, packageVersionList);
			}
			return status;
		}

		private PackageIndexInformation GetVersionedPackage(Dictionary<string, List<PackageIndexInformation>> packageIndex, string packageIdentifier, string packageVersion)
		{
			PackageIndexInformation foundIndexInformation = null;
			if (packageIndex.ContainsKey(packageIdentifier))
			{
				List<PackageIndexInformation> packageVersionList = packageIndex[packageIdentifier];
				foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
				{
					if (packageIndexInformation.Version == packageVersion)
					{
						foundIndexInformation = packageIndexInformation;
						break;
					}
				}

				if (foundIndexInformation == null && string.IsNullOrEmpty(packageVersion))
				{
					// Take any version because version is not checked
					foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
					{
						foundIndexInformation = packageIndexInformation;
						break;
					}

					// Select maximum version
					foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
					{
						if(VersionTextCompare(packageIndexInformation.Version, foundIndexInformation.Version) > 0)
						{
							foundIndexInformation = packageIndexInformation;
						}
					}
				}
			}
			return foundIndexInformation;
		}

		/// <summary>
		/// Both texts must parse as System.Version, otherwise the constructor throws.
		/// </summary>
		private int VersionTextCompare(string versionTextA, string versionTextB)
		{
			Version versionA = new Version(versionTextA);
			Version versionB = new Version(versionTextB);

			return versionA.CompareTo(versionB);
		}

		/// <summary>
		/// Opens a feature part as a nested package and marks the index entry with the same
		/// identifier and version as a feature; an unopenable part or an entry missing from the
		/// index is a finding. The index must already hold every data package, so VerifyPackageTree
		/// runs this after indexing.
		/// </summary>
		private ContainerStatus SetFeatureFlag(W.DelegateCallbackNotification callbackNotification, Packaging.PackageRelationship featureRelationship, Dictionary<string, List<PackageIndexInformation>> packageIndex)
		{
			ContainerStatus status = ContainerStatus.Success;
			bool succeeded = true;
			PackageIndexInformation foundIndexInformation = null;

			Packaging.PackagePart packagePart = featureRelationship.Package.GetPart(featureRelationship.TargetUri);

			try
			{
				using (Packaging.Package package = Packaging.Package.Open(packagePart.GetStream()))
				{
					foundIndexInformation = this.GetVersionedPackage(packageIndex, package.PackageProperties.Identifier, package.PackageProperties.Version);
					if (foundIndexInformation == null)
					{
						status = this.VerifyError(callbackNotification, string.Format("Failed to look up package {0} with version {1}.", package.PackageProperties.Identifier, package.PackageProperties.Version));
						succeeded = false;
					}
				}
			}
			catch (Exception)
			{
				status = this.VerifyError(callbackNotification, string.Format("Failed to open package {0}.", featureRelationship.TargetUri));
				succeeded = false;
			}

			if (succeeded)
			{
				foundIndexInformation.IsFeature = true;
			}

			return status;
		}
		/// <summary>
		/// Depth-first walk over a package's references. IsChecked marks entries on the current
		/// path: reaching one already marked reports a circular dependency, and the mark is cleared
		/// on the way out so shared dependencies are not taken for cycles. Every resolved reference
		/// gets IsReferenced, and AllReferencesFound stays true only if each reference resolves and
		/// its own check passes.
		/// </summary>
		private ContainerStatus CheckReferences(W.DelegateCallbackNotification callbackNotification, Dictionary<string, List<PackageIndexInformation>> packageIndex, PackageIndexInformation packageIndexInformation)
		{
			ContainerStatus status = ContainerStatus.Success;

			if (packageIndexInformation.IsChecked)
			{
                status = this.VerifyError(callbackNotification, string.Format("Circular dependency in package {0} version {1} found.", packageIndexInformation.Identifier, packageIndexInformation.Version));
			}
			else
			{
				packageIndexInformation.IsChecked = true;
			}

			if (status.StatusCode == 0)
			{
				packageIndexInformation.AllReferencesFound = true;

				foreach (PackageIndexReference packageReference in packageIndexInformation.PackageReferences)
				{
					PackageIndexInformation referencedInformation = this.GetVersionedPackage(packageIndex, packageReference.Identifier, packageReference.Version);
					if (referencedInformation == null)
					{
						status = this.VerifyError(callbackNotification, string.Format("Failed to look up package {0} with version {1}.", packageReference.Identifier, packageReference.Version));
						packageIndexInformation.AllReferencesFound = false;
					}
					else
					{
						referencedInformation.IsReferenced = true;
						// Recursion covers entries not yet fully resolved or still on the path; a
						// resolved entry is not walked again. Example: A refers to B and B to A;
						// checking A marks A and recurses into B, B finds A still marked, and the
						// nested check of A reports the cycle.
						if (!referencedInformation.AllReferencesFound || referencedInformation.IsChecked)
						{
							ContainerStatus checkStatus = CheckReferences(callbackNotification, packageIndex, referencedInformation);
							if (checkStatus.StatusCode != 0)
							{
								status = checkStatus;
								packageIndexInformation.AllReferencesFound = false;
							}
						}
					}
				}
			}
			packageIndexInformation.IsChecked = false;
			return status;
		}

		/// <summary>
		/// Counts by walking the enumerator, as the relationship collection offers no count.
		/// </summary>
		private int NumberOfRelationships(Packaging.PackageRelationshipCollection packages)
		{
			int count = 0;
			IEnumerator<Packaging.PackageRelationship> packageIterator = packages.GetEnumerator();
			while (packageIterator.MoveNext())
			{
				count++;
			}

			return count;
		}

		// Returns the division for the group and prepares stepProgressEnd
		int StepProgress(int rangeBegin, int rangeEnd, int numberOfSteps, out int stepProgressEnd)
		{
			// Scales a percent range into step units so that a counter starting at the returned
			// value and rising by 100 per item walks from rangeBegin to rangeEnd. Example: range
			// 5..60 with 11 items gives a start of 11*5*100/55 = 100 and an end of 11*100*100/55 =
			// 2000; after k items the shown percent is (100+100k)*100/2000 = 5+5k.
			int range = rangeEnd - rangeBegin;
			int stepProgress = numberOfSteps * rangeBegin * _StepPrecision / range;
			stepProgressEnd = numberOfSteps * _StepPrecision * _StepPrecision / range;
			return stepProgress;
		}

		/// <summary>
		/// Indexes every data package part, marks the feature parts, walks all references for
		/// missing targets and cycles, checks that each indexed package is a feature or referenced,
		/// and finally compares the index with the inventory. Each stage runs only while the status
		/// code is still 0, and the first finding in the indexing, feature and reference loops ends
		/// its loop.
		/// </summary>
		private ContainerStatus VerifyPackageTree(W.DelegateCallbackNotification callbackNotification, int progressStart, int progressEnd)
		{
			ContainerStatus status = ContainerStatus.Success;
			Dictionary<string, List<PackageIndexInformation>> packageIndex = new Dictionary<string, List<PackageIndexInformation>>();

			this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageTreeText, progressStart, progressEnd, 0, _StepPrecision);
			Packaging.PackagePart inventoryPart = this.GetInventoryPart(out status);

			if (status.IsSuccess())
				{
				Packaging.PackageRelationshipCollection packageRelationshipCollection = inventoryPart.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/data+octet-stream");
				int numberOfSetupPackages = this.NumberOfRelationships(packageRelationshipCollection);
				if (numberOfSetupPackages > 0)
				{
					int stepPackageIndexAll;
					int step = this.StepProgress(_VerifyStepStartAddPackageToIndex, _VerifyStepStartSetFeatureFlag, numberOfSetupPackages, out stepPackageIndexAll);
					foreach (Packaging.PackageRelationship packageRelationship in packageRelationshipCollection)
					{
						this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageTreeText, progressStart, progressEnd, step, stepPackageIndexAll);
						step += _StepPrecision;

						PackageIndexInformation packageIndexInformation;
						status = GetPackageIndexInformation(callbackNotification, packageRelationship, out packageIndexInformation);
						// A part that could not be read keeps the status from
						// GetPackageIndexInformation, whose nonzero code then ends the loop.
						if (packageIndexInformation != null)
						{
							status = AddPackageIndex(callbackNotification, packageIndex, packageIndexInformation);
						}
						if (status.StatusCode != 0)
						{
							break;
						}
					}
				}
			}

			if (status.StatusCode == 0)
			{
				Packaging.PackageRelationshipCollection packageRelationshipCollection = inventoryPart.GetRelationshipsByType("http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/feature+octet-stream");
				int numberOfSetupFeatures = this.NumberOfRelationships(packageRelationshipCollection);
				if (numberOfSetupFeatures > 0)
				{
					int setFeatureFlagAll;
					int step = this.StepProgress(_VerifyStepStartSetFeatureFlag, _VerifyStepStartCheckReference, numberOfSetupFeatures, out setFeatureFlagAll);
					foreach (Packaging.PackageRelationship packageRelationship in packageRelationshipCollection)
					{
						this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageTreeText, progressStart, progressEnd, step, setFeatureFlagAll);
						step += _StepPrecision;

						status = this.SetFeatureFlag(callbackNotification, packageRelationship, packageIndex);
						if (status.StatusCode != 0)
						{
							break;
						}
					}
				}
			}

			if (status.StatusCode == 0)
			{
				int checkReferencesAll;
				int step = this.StepProgress(_VerifyStepStartCheckReference, _VerifyStepStartCheckUnReferencedPackage, packageIndex.Count, out checkReferencesAll);

				foreach (List<PackageIndexInformation> packageVersionList in packageIndex.Values)
				{
					this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageTreeText, progressStart, progressEnd, step, checkReferencesAll);
					step += _StepPrecision;

					foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
					{
						status = this.CheckReferences(callbackNotification, packageIndex, packageIndexInformation);
						if (status.StatusCode != 0)
						{
							break;
						}
					}
					if (status.StatusCode != 0)
					{
						break;
					}
				}
			}

			if (status.StatusCode == 0)
			{
				int finalCheckAll;
				// The last band, 95..100, takes every entry through CheckReferences again with the
				// same index.
				int step = this.StepProgress(_VerifyStepStartCheckUnReferencedPackage, _StepPrecision, packageIndex.Count, out finalCheckAll);

				foreach (List<PackageIndexInformation> packageVersionList in packageIndex.Values)
				{
					this.SendProgressNotification(callbackNotification, FT.SetupResources.ProgressVerifySetupContainer, _VerifyPackageTreeText, progressStart, progressEnd, step, finalCheckAll);
					step += _StepPrecision;

					foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
					{
						status = CheckReferences(callbackNotification, packageIndex, packageIndexInformation);
						if (status.StatusCode != 0)
						{
							break;
						}
					}
					if (status.StatusCode != 0)
					{
						break;
					}
				}
			}

			if (status.StatusCode == 0)
			{
				foreach (List<PackageIndexInformation> packageVersionList in packageIndex.Values)
				{
					foreach (PackageIndexInformation packageIndexInformation in packageVersionList)
					{
						// This test relies on the IsReferenced and IsFeature flags set by the
						// stages above.
						if (!packageIndexInformation.IsReferenced && !packageIndexInformation.IsFeature)
						{
							status = this.VerifyError(callbackNotification, string.Format("Found package {0} version {1} which is neither a feature nor referenced.", packageIndexInformation.Identifier, packageIndexInformation.Version));
						}
					}
				}
			}
			if (status.StatusCode == 0)
			{
				status = this.VerifyPackageInventory(callbackNotification, packageIndex);
			}

			return status;
		}

		/// <summary>
		/// Compares both directions: each inventory package must be in the index with the same
		/// checksum, compared after upper-casing the inventory value, and the same feature flag;
		/// each indexed package must appear in the inventory. Findings do not stop the loops, so
		/// the last one is returned.
		/// </summary>
		private ContainerStatus VerifyPackageInventory(W.DelegateCallbackNotification callbackNotification, Dictionary<string, List<PackageIndexInformation>> packageIndex)
		{
			ContainerStatus status = ContainerStatus.Success;
			XML.SetupContainerInventory inventory = null;

			try
			{
				using (System.IO.Stream inventoryStream = ContainerFunctions.GetContentPart(this._virtualSetupContainer.TargetSetupContainer).GetStream())
				{
					inventory = (XML.SetupContainerInventory)XH.XMLHelper.Deserialize(inventoryStream, typeof(XML.SetupContainerInventory));
				}
			}
			catch (Exception ex)
			{
				status = this.VerifyError(callbackNotification, "Failed to load setup container inventory: {0}" + ex.ToString());
			}

			if (inventory != null)
			{
				foreach (XML.SetupContainerInventoryPackage inventoryPackage in inventory.Packages)
				{
					// Lookup is by exact text, so the inventory's four-part version must be
					// written the same way in the stored package's properties.
					PackageIndexInformation storageInformation = this.GetVersionedPackage(packageIndex, inventoryPackage.Identifier, GetVersion(inventoryPackage.Version).ToString());
					if (storageInformation == null)
					{
						status = this.VerifyError(callbackNotification, string.Format("Package {0} version {1} from inventory is missing in the SetupContainer", inventoryPackage.Identifier, GetVersion(inventoryPackage.Version)));
					}
					else
					{
						storageInformation.IsInInventory = true;
						if (inventoryPackage.Checksum.ToUpper() != storageInformation.Checksum)
						{
							status = this.VerifyError(callbackNotification, string.Format("Package {0} version {1} in inventory has checksum {2} and does not match SetupContainer checksum {3}.", inventoryPackage.Identifier, GetVersion(inventoryPackage.Version), inventoryPackage.Checksum.ToUpper(), storageInformation.Checksum));
						}
						if (inventoryPackage.IsFeature != storageInformation.IsFeature)
						{
							status = this.VerifyError(callbackNotification, string.Format("Package {0} version {1} in inventory has feature flag {2} which does not match SetupContainer feature flag {3}.", inventoryPackage.Identifier, GetVersion(inventoryPackage.Version), inventoryPackage.IsFeature, storageInformation.IsFeature));
						}
					}
				}

				foreach (var versionedPackages in packageIndex.Values)
				{
					foreach (var versionedPackage in versionedPackages)
					{
						if (!versionedPackage.IsInInventory)
						{
							status = this.VerifyError(callbackNotification, string.Format("Package {0} version {1} from SetupContainer is missing in the inventory.", versionedPackage.Identifier, versionedPackage.Version));
						}
					}
				}
			}
			return status;
		}

		/// <summary>
		/// One stored package version in the verification index, with flags that the
		/// VerifyPackageTree stages fill in: IsFeature by SetFeatureFlag, IsReferenced and
		/// AllReferencesFound by CheckReferences, IsInInventory by VerifyPackageInventory, and
		/// IsChecked as the on-path mark for cycle detection.
		/// </summary>
		private class PackageIndexInformation
		{
			public PackageIndexInformation(string identifier, string version, string checksum)
			{
				this.Identifier = identifier;
				this.Version = version;
				this.Checksum = checksum;
				this.IsReferenced = false;
				this.IsChecked = false;
				this.AllReferencesFound = false;
				this.PackageReferences = new List<PackageIndexReference>();
			}
			public string Identifier { get; private set; }
			public string Version { get; private set; }
			public string Checksum { get; private set; }
			public bool IsFeature { get; set; }
			public bool IsReferenced { get; set; }
			public bool IsInInventory { get; set; }
			public bool AllReferencesFound { get; set; }
			public bool IsChecked { get; set; }
			public List<PackageIndexReference> PackageReferences { get; set; }
		}

		/// <summary>
		/// Parses a dependency relationship target of the form ident=...;version=...;checksum=...
		/// after dropping leading slashes; an unknown key fails a DbC check. Pieces without exactly
		/// one '=' are ignored, and a missing version stays null, which GetVersionedPackage treats
		/// as taking the highest version.
		/// </summary>
		private class PackageIndexReference
		{
			public PackageIndexReference(string targetUri)
			{
				string validTargetUri = targetUri.TrimStart('/');
				foreach (string reference in validTargetUri.Split(_UriParameterSplitter))
				{
					string[] referenceParts = reference.Split(_UriKeyValueSplitter);
					if (referenceParts.Length == _NumberOfKeyValueElements)
					{
						// Keys are trimmed and lower-cased, so ' Version =2' still sets the
						// version to '2'; values are taken unchanged except that checksums are
						// upper-cased.
						switch(referenceParts[_KeyValuePairIndexKey].ToLowerInvariant().Trim())
						{
							case _UriParameterKeyIdentifier:
								this.Identifier = referenceParts[_KeyValuePairIndexValue];
								break;
							case _UriParameterKeyVersion:
								this.Version = referenceParts[_KeyValuePairIndexValue];
								break;
							case _UriParameterKeyChecksum:
								this.Checksum = referenceParts[_KeyValuePairIndexValue].ToUpper();
								break;
							default:
								DbC.Fail(this, string.Format("Unhandled Package reference '{0}' in Uri {1}.", reference, targetUri));
								break;
						}
					}
				}
			}
			public string Identifier { get; private set; }
			public string Version { get; private set; }
			public string Checksum { get; private set; }
		}

		/// <summary>
		/// Sends the finding text as step text at progress 0 and returns an Information status with
		/// code 20, the text wrapped in a ContainerException; callers detect findings through the
		/// nonzero code, since IsSuccess still accepts Information.
		/// </summary>
		private ContainerStatus VerifyError(W.DelegateCallbackNotification callbackNotification, string errorMessage)
		{
			NotificationSender.SendProgressNotification(callbackNotification, _logger, _logSource, FT.SetupResources.ProgressVerifySetupContainer, 0, errorMessage, 0);
			return new ContainerStatus(XST.StatusType.Information, new ContainerException(errorMessage), 20, "Verification has failed.");
		}
		#endregion

		// Converts the given list of feature dependency trees to the xml output structure
		private XIF.FeatureList GetXmlFeatureList(Dictionary<string, Dictionary<string, PackageDependencyTreeNode>> featureDependencyTrees)
		{
			// Get the feature list
			XIF.FeatureList xmlFeatures = new XIF.FeatureList();
			// The summary counts pending actions across the whole inventory database of the
			// virtual container.
			xmlFeatures.Summary = this.GetSummaryForFeatureList();

			List<XIF.FeatureListFeature> xmlFeatureList = new List<XIF.FeatureListFeature>();
			// Each feature id becomes one entry and each of its versions one FeatureItem; the name
			// comes from the first version's title, and later differing titles only log a warning.
			foreach (KeyValuePair<string, Dictionary<string, PackageDependencyTreeNode>> featureVersions in featureDependencyTrees)
			{
				// Process all version of the current feature
				XIF.FeatureListFeature xmlFeature = new XIF.FeatureListFeature();
				xmlFeature.FeatureId = featureVersions.Key;
				xmlFeature.Name = string.Empty;

				List<XIF.PackagePropertiesType> featureList = new List<XIF.PackagePropertiesType>();
				foreach (KeyValuePair<string, PackageDependencyTreeNode> version in featureVersions.Value)
				{
					// Warn against feature name mismatches
					if (!string.IsNullOrWhiteSpace(xmlFeature.Name ))
					{
						if (xmlFeature.Name != version.Value.SetupPackage.Title)
						{
							_logger.LogWarn(_logSource, "Feature 'Title' is different for different setup package versions !!!");
						}
					}
					else
					{
						xmlFeature.Name = version.Value.SetupPackage.Title;
					}

					XIF.PackagePropertiesType xmlPackageProperties = new XIF.PackagePropertiesType();
					xmlPackageProperties.Version = new XIF.VersionType();
					xmlPackageProperties.Version.Major = version.Value.SetupPackage.Version.Major;
					xmlPackageProperties.Version.Minor = version.Value.SetupPackage.Version.Minor;
					xmlPackageProperties.Version.Revision = version.Value.SetupPackage.Version.Revision;
					xmlPackageProperties.Version.Build = version.Value.SetupPackage.Version.Build;
					xmlPackageProperties.PackedSize = version.Value.SetupPackage.PackedSize;
					//1:n support
					xmlPackageProperties.DeployedSize = 0;
					// Deployed size is the sum over all target locations: 100 and 50 bytes at two
					// locations give 150.
					if (version.Value.SetupPackage.DeployedSize != null)
					{
						foreach (KeyValuePair<string, long> deployedSize in version.Value.SetupPackage.DeployedSize)
						{
							//all deployed files of a feature
							xmlPackageProperties.DeployedSize += deployedSize.Value;
						}
					}

					// State names are lower-cased to match the XML enum; a name without a
					// lower-case XML counterpart makes Enum.Parse throw, which GetFeatureList
					// reports as code 37.
					XIF.PackageStateType state = (XIF.PackageStateType)Enum.Parse(typeof(XIF.PackageStateType), version.Value.SetupPackage.State.ToString().ToLowerInvariant());
					xmlPackageProperties.State = state;

					//handle the newState element
					if (version.Value.SetupPackage.NewState != BD.PackageState.Unknown)
					{
						// NewState is written only when set, since Unknown means no change was
						// requested.
						XIF.PackageStateType newState = (XIF.PackageStateType)Enum.Parse(typeof(XIF.PackageStateType), version.Value.SetupPackage.NewState.ToString().ToLowerInvariant());
						xmlPackageProperties.NewStateSpecified = true;
						xmlPackageProperties.NewState = newState;
					}

					//handle the properties element
					if (version.Value.SetupPackage.Properties.Count > 0)
					{
						List<XIF.PropertyType> properties = new List<XIF.PropertyType>();
						foreach (var entry in version.Value.SetupPackage.Properties)
						{
							XIF.PropertyType p = new XIF.PropertyType();
							p.Name = entry.Key;
							p.Value  = entry.Value;
							properties.Add(p);
						}
						xmlPackageProperties.Properties = properties.ToArray();
					}

					// Check if any setup feature dependencies exists
					if (version.Value.Dependencies.Count > 0)
					{
						// Dependencies are converted recursively, nesting RequiredPackages to the
						// full depth of the tree.
						int dependencyCounter = 0;
						// Get all setup feature dependencies
						xmlPackageProperties.RequiredPackages = new XIF.PackageType[version.Value.Dependencies.Count];
						foreach (PackageDependencyTreeNode dependency in version.Value.Dependencies)
						{
							xmlPackageProperties.RequiredPackages[dependencyCounter++] = BuildRequiredPackages(dependency);
						}
					}

					featureList.Add(xmlPackageProperties);
				}

				// Add the feature items
				xmlFeature.FeatureItem = featureList.ToArray();
				xmlFeatureList.Add(xmlFeature);
			}

			// Add the features
			xmlFeatures.Feature = xmlFeatureList.ToArray();
			return xmlFeatures;
		}

		// Get summary information for feature list
		private XIF.FeatureListSummary GetSummaryForFeatureList()
		{
			// Copies the computed counts; per-location disk space keys go through the properties
			// manager's Replace before output, and the array stays null when no location was
			// touched.
			SummaryInformation summary = this.GetSummaryInformation(this._virtualSetupContainer.InventoryDatabase);
			XIF.FeatureListSummary xmlSummary = new XIF.FeatureListSummary();
			xmlSummary.NumberOfPackagesToAdd = summary.NumberOfPackagesToAdd;
			xmlSummary.NumberOfPackagesToActivate = summary.NumberOfPackagesToActivate;
			xmlSummary.NumberOfPackagesToDeactivate = summary.NumberOfPackagesToDeactivate;
			xmlSummary.NumberOfPackagesToRemove = summary.NumberOfPackagesToRemove;
			xmlSummary.TotalDiskSpace = summary.TotalDiskSpace;

			// Create deployed disk space values per identified location with possible multiple packages per location
			xmlSummary.DeployedDiskSpace = null;

			if (summary.DeployedDiskSpace.Count > 0)
			{
				List<XIF.RequiredDiskSpaceTypeLocation> deployedDiskSpaces = new List<XIF.RequiredDiskSpaceTypeLocation>();
				foreach (KeyValuePair<string, long> entry in summary.DeployedDiskSpace)
				{
					XIF.RequiredDiskSpaceTypeLocation locationDiskSpace = new XIF.RequiredDiskSpaceTypeLocation();
					locationDiskSpace.Path = this._virtualSetupContainer.PropertiesManager.Replace(entry.Key);
					locationDiskSpace.Size = entry.Value;
					deployedDiskSpaces.Add(locationDiskSpace);
				}
				xmlSummary.DeployedDiskSpace = deployedDiskSpaces.ToArray();
			}
			return xmlSummary;
		}

		// Calculates summary information on feature selection for disk space
		private SummaryInformation GetSummaryInformation(Dictionary<string, Dictionary<string, PackageInformation>> inventoryDatabase)
		{
			SummaryInformation info = new SummaryInformation();

			// Walks every package version in the inventory database and adds up their pending
			// actions.
			foreach (var inventoryPackages in this._virtualSetupContainer.InventoryDatabase.Values)
			{
				foreach (var inventoryPackage in inventoryPackages.Values)
				{
					UpdateSummaryInformationForPackage(inventoryPackage, ref info);
				}
			}

			return info;
		}

		// Increment/Decrement Summary Calculations for package
		private void UpdateSummaryInformationForPackage(PackageInformation info, ref SummaryInformation summary)
		{
			// Copy adds the packed size and Remove subtracts it; Activate adds each location's
			// deployed size to the total and to that location, Deactivate subtracts them, so
			// values can become negative. Example: a Copy of 200 plus an Activate of 300 at one
			// location gives a total of 500 and 300 there. Other actions are not counted.
			DbC.Require(this, info != null, "'info' object must not be null!");

			foreach (BD.PackageAction action in info.ActionList)
			{
				switch (action)
				{
				case BD.PackageAction.Copy:
					summary.TotalDiskSpace += info.PackedSize;
					summary.NumberOfPackagesToAdd++;
					break;
				case BD.PackageAction.Activate:
					//1:n support
					foreach (KeyValuePair<string, long> deployedSize in info.DeployedSize)
					{
						//all deployed files of a package
						summary.TotalDiskSpace += deployedSize.Value;

						//catch the deployed disk space per volume for generating a proper failure of disk space
						if(!summary.DeployedDiskSpace.ContainsKey(deployedSize.Key))
						{
							summary.DeployedDiskSpace.Add(deployedSize.Key, 0);
						}
						summary.DeployedDiskSpace[deployedSize.Key] += deployedSize.Value;
					}
					summary.NumberOfPackagesToActivate++;
					break;
				case BD.PackageAction.Deactivate:
					//1:n support
					foreach (KeyValuePair<string, long> deployedSize in info.DeployedSize)
					{
						//all deployed files of a package
						summary.TotalDiskSpace -= deployedSize.Value;

						//catch the deployed disk space per volume for generating a proper failure of disk space                    
						if (!summary.DeployedDiskSpace.ContainsKey(deployedSize.Key))
						{
							summary.DeployedDiskSpace.Add(deployedSize.Key, 0);
						}
						summary.DeployedDiskSpace[deployedSize.Key] -= deployedSize.Value;
					}
					summary.NumberOfPackagesToDeactivate++;
					break;
				case BD.PackageAction.Remove:
					summary.TotalDiskSpace -= info.PackedSize;
					summary.NumberOfPackagesToRemove++;
					break;
				}
			}
		}

		// Builds a list of XML required featuren
		private static XIF.PackageType BuildRequiredPackages(PackageDependencyTreeNode feature)
		{
			// Unlike GetXmlFeatureList this parses state names ignoring case; package ids are
			// lower-cased in the output.
			XIF.PackageType xmlPackage = new XIF.PackageType();
			xmlPackage.Name = feature.SetupPackage.Title;
			xmlPackage.PackageId = feature.SetupPackage.Identifier.ToLowerInvariant();
			xmlPackage.PackageProperties = new XIF.PackagePropertiesType();

			XIF.PackageStateType state = (XIF.PackageStateType)Enum.Parse(typeof(XIF.PackageStateType), feature.SetupPackage.State.ToString(), true);
			xmlPackage.PackageProperties.State = state;
			if (feature.SetupPackage.NewState != BD.PackageState.Unknown)
			{
				XIF.PackageStateType newState = (XIF.PackageStateType)Enum.Parse(typeof(XIF.PackageStateType), feature.SetupPackage.NewState.ToString(), true);
				xmlPackage.PackageProperties.NewStateSpecified = true;
				xmlPackage.PackageProperties.NewState = newState;
			}
			xmlPackage.PackageProperties.PackedSize = feature.SetupPackage.PackedSize;
			//1:n support
			xmlPackage.PackageProperties.DeployedSize = 0;
			if (feature.SetupPackage.DeployedSize != null)
			{
				foreach (KeyValuePair<string, long> deployedSize in feature.SetupPackage.DeployedSize)
				{
					//all deployed files of a feature
					xmlPackage.PackageProperties.DeployedSize += deployedSize.Value;
				}
			}
			xmlPackage.PackageProperties.RequiredPackages = null;


			// Check if any setup feature dependencies exists
			if (feature.Dependencies.Count > 0)
			{
				// Get all setup feature dependencies
				List<XIF.PackageType> requiredPackages = new List<XIF.PackageType>();
				foreach (PackageDependencyTreeNode dependency in feature.Dependencies)
				{
					requiredPackages.Add(BuildRequiredPackages(dependency));

				}
				xmlPackage.PackageProperties.RequiredPackages = requiredPackages.ToArray();
			}
			return xmlPackage;
		}

		private void WriteFeatureListToLog(XIF.FeatureList featureList)
		{
			// Writes one log entry per feature and then one for the summary; the builder is
			// cleared after each feature so entries do not repeat, and a null Feature or Summary
			// is skipped.
			StringBuilder stringBuilder = new StringBuilder();
			
			_logger.LogInfo(_logSource, "Features in FeatureList:");
			if (featureList.Feature != null)
			{
				foreach (var feature in featureList.Feature)
				{
					stringBuilder.AppendLine(string.Format("Feature {0}:", feature.FeatureId));
					stringBuilder.Append("\t");
					stringBuilder.AppendLine(string.Format("Name={0}", feature.Name));

					if (feature.FeatureItem != null)
					{
						foreach (var featureItem in feature.FeatureItem)
						{
							stringBuilder.Append("\t");
							stringBuilder.AppendLine(string.Format("FeatureItem V{0}.{1}.{2}.{3}:", featureItem.Version.Major, featureItem.Version.Minor, featureItem.Version.Build, featureItem.Version.Revision));
							stringBuilder.Append("\t\t");
							stringBuilder.AppendLine(string.Format("State={0}", featureItem.State));
							
							if (featureItem.NewStateSpecified)
							{
								stringBuilder.Append("\t\t");
								stringBuilder.AppendLine(string.Format("NewState={0}", featureItem.NewState));
							}
							stringBuilder.Append("\t\t");
							stringBuilder.AppendLine(string.Format("PackedSize={0}", featureItem.PackedSize));
							stringBuilder.Append("\t\t");
							stringBuilder.AppendLine(string.Format("DeployedSize={0}", featureItem.DeployedSize));
						}
					}
					
					_logger.LogInfo(_logSource, stringBuilder.ToString());
					stringBuilder.Clear();
				}
			}

			_logger.LogInfo(_logSource, "Summary of FeatureList:");
			if (featureList.Summary != null)
			{
				stringBuilder.Append("\t");
				stringBuilder.AppendLine(string.Format("TotalDiskSpace={0}", featureList.Summary.TotalDiskSpace));
				stringBuilder.Append("\t");
				stringBuilder.AppendLine(string.Format("NumberOfPackagesToAdd={0}", featureList.Summary.NumberOfPackagesToAdd));
				stringBuilder.Append("\t");
				stringBuilder.AppendLine(string.Format("NumberOfPackagesToActivate={0}", featureList.Summary.NumberOfPackagesToActivate));
				stringBuilder.Append("\t");
				stringBuilder.AppendLine(string.Format("NumberOfPackagesToDeactivate={0}", featureList.Summary.NumberOfPackagesToDeactivate));
				stringBuilder.Append("\t");
				stringBuilder.AppendLine(string.Format("NumberOfPackagesToRemove={0}", featureList.Summary.NumberOfPackagesToRemove));

				if (featureList.Summary.DeployedDiskSpace != null)
				{
					foreach (var deployedDiskSpace in featureList.Summary.DeployedDiskSpace)
					{
						stringBuilder.Append("\t");
						stringBuilder.AppendLine(string.Format("DeployedDiskSpace in '{0}'={1}", deployedDiskSpace.Path, deployedDiskSpace.Size));
					}
				}
			}
			_logger.LogInfo(_logSource, stringBuilder.ToString());
		}

		/// <summary>
		/// Accumulator filled by UpdateSummaryInformationForPackage; counts start at 0 and the
		/// per-location map starts empty.
		/// </summary>
		private class SummaryInformation
		{
			public SummaryInformation()
			{
				this.NumberOfPackagesToAdd = 0;
				this.NumberOfPackagesToActivate = 0;
				this.NumberOfPackagesToDeactivate = 0;
				this.NumberOfPackagesToRemove = 0;
				this.TotalDiskSpace = 0;

				// Calculate the total deployed disk space per volume where setup package were deployed to.
				this.DeployedDiskSpace = new Dictionary<string, long>();
			}
			public int NumberOfPackagesToAdd { get; set; }
			public int NumberOfPackagesToActivate { get; set; }
			public int NumberOfPackagesToDeactivate { get; set; }
			public int NumberOfPackagesToRemove { get; set; }
			public long TotalDiskSpace { get; set; }
			public Dictionary<string, long> DeployedDiskSpace { get; set; }
		}

		/// <summary>
		/// Failure status with the fixed code 20, thrown by the path-based VerifySetupContainer so
		/// Initialize can catch it apart from other exceptions.
		/// </summary>
		class ContainerVerificationFailed : ContainerStatus
		{
			public ContainerVerificationFailed(string developerMessage, params string[] messageParameters) :
				base(XST.StatusType.Failure, 20, developerMessage, messageParameters)
			{}

			public ContainerVerificationFailed(Exception innerException, string developerMessage, params string[] messageParameters) :
				base(XST.StatusType.Failure, innerException, 20, developerMessage, messageParameters)
			{}
		}

		/// <summary>
		/// Runs the environment's current action only if it is in the package's action list, then
		/// removes it from the list whatever the result, so a later pass does not repeat it. An
		/// action not in the list counts as success, which lets the &amp;&amp; chains in
		/// InstallPackage and UninstallPackage go on.
		/// </summary>
		private bool ExecutePackageAction(PackageActionEnvironment environment)
		{
			bool success = true;
			List<BD.PackageAction> actionList = environment.PackageInformation.ActionList;
			if (actionList.Contains(environment.Action))
			{
				success = environment.ActionDelegate(environment);
				actionList.Remove(environment.Action);
			}
			return success;
		}

		private void SetInventoryState(BusinessObject.PackageActionEnvironment environment, XML.PackageStateType state)
		{
			UpdatePackageInInventory(environment, state);
		}

		/// <summary>
		/// Sets the state on every inventory entry matching the identifier, ignoring case, and the
		/// exact version; any state other than notinstalled also moves the entry's location to
		/// target. No match changes nothing and reports nothing.
		/// </summary>
		private void UpdatePackageInInventory(PackageActionEnvironment environment, XML.PackageStateType newState)
		{
			foreach (XML.SetupContainerInventoryPackage inventoryPackage in this._virtualSetupContainer.Inventory.Packages)
			{
				if (inventoryPackage.Identifier.ToLowerInvariant() == environment.PackageInformation.Identifier.ToLowerInvariant() && 
				    ConvertVersionTypeToSystemVersion(inventoryPackage.Version) == environment.PackageInformation.Version)
				{
					inventoryPackage.State = newState;

					// Copy the package, because state is not notinstalled
					if (newState != XML.PackageStateType.notinstalled)
					{
						//Set package container location and upgrade mandatory flag
						inventoryPackage.Location = XML.PackageLocationType.target;
					}
				}
			}
		}

		private Version ConvertVersionTypeToSystemVersion(XML.VersionType version)
		{
			return new Version(version.Major, version.Minor, version.Build, version.Revision);
		}

		/// <summary>
		/// Builds and logs an Error status naming the action and package title, with the given code
		/// and, when present, the cause as inner exception; callers pass the package's own returned
		/// status as that cause, since ContainerStatus is an exception type, as Initialize throws
		/// one.
		/// </summary>
		private void SetExecutionFailedStatus(PackageActionEnvironment environment, uint statusCode, Exception exception)
		{
			string developerMessage = string.Format("Execution of the function '{0}' for the package '{1}' failed", environment.Action, environment.PackageInformation.Title);

			if (exception != null)
			{
				environment.Status = new ContainerStatus(XST.StatusType.Error, exception, statusCode, developerMessage, environment.PackageInformation.Title);
			}
			else
			{
				environment.Status = new ContainerStatus(XST.StatusType.Error, statusCode, developerMessage, environment.PackageInformation.Title);
			}

			environment.Status.ToLogger(this._logger, this._logSource);
		}

		/// <summary>
		/// Copies a package that is still only in the source into the target, while one already in
		/// the target is only marked; both paths mark it available. Exceptions become an Error with
		/// code 1 and a false result.
		/// </summary>
		bool CopyPackage(PackageActionEnvironment environment)
		{
			bool success = true;

			try
			{
				this._logger.LogInfo(this._logSource, string.Format("CopyPackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
				if (environment.PackageInformation.Location == BD.PackageLocation.Source)
				{
					this._logger.LogInfo(this._logSource, string.Format("Copy package {0} from source to target.", environment.PackageInformation.Identifier));

					//1:n support because it allows the installation of one setup package 
					//for different components combined with different version variants.
					this.VirtualSetupContainer.CopyPackageFromSourceToTarget(environment.PackageInformation.Uri);

					//Set package container location and upgrade mandatory flag
					this.UpdatePackageInInventory(environment, XML.PackageStateType.available);
				}
				else
				{
					//package is already on target container - no copy needed
					this.UpdatePackageInInventory(environment, XML.PackageStateType.available);
				}
			}

			catch (Exception ex)
			{
				success = false;

				//Collect the failure and do not throw the exception otherwise the 
				//transaction log won't be available
				string developerMessage = string.Format("The following error message occurred when copying package '{0}' of version {1} to the target container: {2}", environment.PackageInformation.Identifier, environment.PackageInformation.Version, ex.Message);
				environment.Status = new ContainerStatus(XST.StatusType.Error, ex, 1, developerMessage, environment.PackageInformation.Identifier, ex.Message);
				environment.Status.ToLogger(this._logger, this._logSource);
			}

			// Logged whether or not it succeeded; GetRollbackTransactions later ignores the failed
			// entries.
			this._transactionLog.Add(new CopyPackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, success));
			return success;
		}

		/// <summary>
		/// Extracts the package to its cntx file, opens that file as the environment's stream and
		/// asks the package-level object to deploy it. On a failed returned status it records code
		/// 11, rolls back inside the package, closes the stream and deletes the cntx file; on
		/// success the inventory shows deployed. Exceptions from extraction or from the Deploy call
		/// are not caught here and reach InstallPackage's caller.
		/// </summary>
		bool DeployPackage(BusinessObject.PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("DeployPackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = false;

			//ensure existence of cntx file, if not, copy the cntx file from the container into this location
			this.CreateCntxPackage(environment.PackageInformation.Uri);

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, true))
			{
				string packageVerifyReturn;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				// The same stream serves later actions of this environment, so each package call
				// rewinds it first.
				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{ 
					packageBO.Deploy(environment.SetupPackageStream, containerProperties, out packageVerifyReturn);
					success = true;
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(packageVerifyReturn));
				if (!environment.Status.IsSuccess())
				{
					environment.Status.ToLogger(this._logger, this._logSource);
					this._logger.LogError(this._logSource, string.Format("Deploy package '{0}({1})' failed", environment.PackageInformation.Identifier, environment.PackageInformation.Version));

					//raise error for failed deployment using original aspect information
					this.SetExecutionFailedStatus(environment, 11, environment.Status);
					success = false;
				}
				else
				{
					this.SetInventoryState(environment, XML.PackageStateType.deployed);
				}

				if (!success)
				{
					// Do a rollback
					this._logger.LogInfo(this._logSource, string.Format("Rollback package '{0}({1})'", environment.PackageInformation.Identifier, environment.PackageInformation.Version));
					environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
					try
					{
						using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
						{
							packageBO.Rollback(environment.SetupPackageStream, containerProperties, string.Empty, out packageVerifyReturn);
						}
						
						// Delete file which has been copied before
						environment.SetupPackageStream.Close();
					
						// DeleteCntxPackage deletes the file only if it still carries the
						// ExtractedPackage content type written by CreateCntxPackage.
						this.DeleteCntxPackage(environment.PackageInformation.Uri);
					}
					catch (Exception ex)
					{
						this._logger.LogError(this._logSource, string.Format("Rollback package '{0}({1})' failed: {2}", environment.PackageInformation.Identifier, environment.PackageInformation.Version, ex.Message));
					}
				}
			}
			this._transactionLog.Add(new DeployPackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, success));
			return success;
		}

		// Set the setup package stream of the given environment, if it openes a cntx packae, the package is first extracted into the _cntx folder
		bool SetSetupPackageStream(PackageActionEnvironment environment, bool useExtractedPackage)
		{
			// An already open stream is kept, so a later action on the same environment reuses it.
			// With useExtractedPackage the cntx file is opened for read-write, otherwise the
			// package entry inside the source or target container; failure gives an Error with
			// code 12 and false.
			bool success = false;
			try
			{
				// Open the stream of the package entry directly into the target setup container
				if (environment.SetupPackageStream == null)
				{
					if (useExtractedPackage)
					{
						//Open the extracted cntx package on target container
						string cntxExtractedPackageFilename = this.CntxPackageFilename(environment.PackageInformation.Uri);
						environment.SetupPackageStream = File.Open(cntxExtractedPackageFilename, FileMode.Open, FileAccess.ReadWrite);
					}
					else
					{
						//Open the packages on source or target container
						environment.SetupPackageStream = this.VirtualSetupContainer.GetPackageStream(environment.PackageInformation.Uri.OriginalString);
					}
					environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				}
				success = true;
			}

			catch (Exception ex)
			{
				environment.Status = new ContainerStatus(XST.StatusType.Error, ex, 12, "Couldn't set SetupPackageStream for '" + environment.PackageInformation.Uri.ToString() + "'.");
			}

			return success;
		}

		/// <summary>
		/// Same pattern as DeployPackage with the assembly loader path: a failed returned status
		/// gets code 16 and a package-level rollback, and success marks the inventory activated.
		/// Nothing is extracted here, so a missing cntx file gives code 12 from
		/// SetSetupPackageStream.
		/// </summary>
		bool ActivatePackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("ActivatePackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = false;

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, true))
			{
				string packageActivateReturn = string.Empty;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{
					packageBO.Activate(environment.SetupPackageStream, containerProperties, _setupContainerAssemblyLoaderPath, out packageActivateReturn);
					success = true;
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(packageActivateReturn));
				if (!environment.Status.IsSuccess())
				{
					this.SetExecutionFailedStatus(environment, 16, environment.Status);
					environment.Status.ToLogger(this._logger, this._logSource);
					success = false;
				}
				else
				{
					this.SetInventoryState(environment, XML.PackageStateType.activated);
				}

				if (!success)
				{
					// Do a rollback of the activate action
					environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
					using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
					{
						packageBO.Rollback(environment.SetupPackageStream, containerProperties, _setupContainerAssemblyLoaderPath, out packageActivateReturn);
					}
				}
			}
			this._transactionLog.Add(new ActivatePackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, success));
			return success;
		}

		/// <summary>
		/// Marks the inventory deployed before calling the package, so the inventory shows deployed
		/// whatever the outcome; a failed returned status gets code 17.
		/// </summary>
		bool DeactivatePackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("DeactivatePackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = false;

			// Set install state to deployed
			this.SetInventoryState(environment, XML.PackageStateType.deployed);

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, true))
			{
				string packageDeactivateReturn = string.Empty;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{
					packageBO.Deactivate(environment.SetupPackageStream, containerProperties, _setupContainerAssemblyLoaderPath, out packageDeactivateReturn);
					success = true;
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(packageDeactivateReturn));
				if (!environment.Status.IsSuccess())
				{
					this.SetExecutionFailedStatus(environment, 17, environment.Status);
					success = false;
				}
			}
			this._transactionLog.Add(new DeactivatePackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, success));
			return success;
		}

		/// <summary>
		/// Marks the inventory available first, runs the package clean, and on success disposes the
		/// environment and deletes the cntx file. A failed delete records code 15 yet returns true,
		/// leaving that error in environment.Status. When the stream cannot be opened, success
		/// stays true and the delete is still tried.
		/// </summary>
		bool CleanPackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("CleanPackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = true;

			// Set install state to available
			this.SetInventoryState(environment, XML.PackageStateType.available);

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, true))
			{
				string packageCleanReturn = string.Empty;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{
					packageBO.Clean(environment.SetupPackageStream, containerProperties, out packageCleanReturn);
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(packageCleanReturn));
				if (!environment.Status.IsSuccess())
				{
					this.SetExecutionFailedStatus(environment, 15, environment.Status);
					success = false;
				}
			}

			//if clean process to the SetupPackageStream has been done successfully
			if(success)
			{
				//Dispose PackageActionEnvironment to free the open cntx package stream,
				//because it must be removed in the next processing step 
				environment.Dispose();

				//Remove the cntx package after the deployment been anuled or after a prior activation
				//has ben reverted.
				string cntxPackageFilename = this.CntxPackageFilename(environment.PackageInformation.Uri);
				try
				{
					File.Delete(cntxPackageFilename);
				}

				catch (Exception ex)
				{
					this.SetExecutionFailedStatus(environment, 15, ex);

					//do not throw a container exception because it can be ignored by the client,
					//because it has no influences on error handling
					success = true;
				}
			}

			//put the transaction log entry at the end after the components been removed from the target container
			this._transactionLog.Add(new CleanPackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, success));

			return success;
		}

		/// <summary>
		/// Only marks the inventory entry notavailable and logs a successful transaction; no files
		/// are touched here.
		/// </summary>
		bool RemovePackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("RemovePackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			this._logger.LogDebug(this._logSource, "DELETE: Remove Package function called from setup container.");

			// Set install state to not available
			this.SetInventoryState(environment, XML.PackageStateType.notavailable);

			this._transactionLog.Add(new RemovePackageTransaction(environment.PackageInformation.Identifier, environment.PackageInformation.Version, true));
			return true;
		}

		/// <summary>
		/// Repairs in place from the package stream inside the container rather than from the cntx
		/// file; a failed returned status gets code 28. On success, or when the stream cannot be
		/// opened, WasRepaired is set, which Repair checks to avoid a second repair, and the stream
		/// is released.
		/// </summary>
		bool RepairActivatedPackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("RepairActivatedPackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = true;

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, false))
			{
				string packageActivateRepairReturn = string.Empty;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{
					packageBO.RepairActivatedPackage(environment.SetupPackageStream, containerProperties, _setupContainerAssemblyLoaderPath, out packageActivateRepairReturn);
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(packageActivateRepairReturn));
				if (!environment.Status.IsSuccess())
				{
					this.SetExecutionFailedStatus(environment, 28, environment.Status);
					success = false;
				}
			}
			if(success)
			{
				environment.PackageInformation.WasRepaired = true;
				environment.Dispose();
			}
			return success;
		}

		/// <summary>
		/// Same as RepairActivatedPackage for a deployed package, also with code 28.
		/// </summary>
		bool RepairDeployedPackage(PackageActionEnvironment environment)
		{
			this._logger.LogInfo(this._logSource, string.Format("RepairDeployedPackage: {0}({1}, {2})\n", environment.PackageInformation.Title, environment.PackageInformation.Identifier, environment.PackageInformation.Version));
			bool success = true;

			// Set the stream of the setup package
			if (this.SetSetupPackageStream(environment, false))
			{
				string repairDeployedPackageReturn = string.Empty;
				string containerProperties = this._virtualSetupContainer.PropertiesManager.ToContainerProperties();

				environment.SetupPackageStream.Seek(0, SeekOrigin.Begin);
				using (CNBO.BusinessObject packageBO = new CNBO.BusinessObject(this._logger))
				{
					packageBO.RepairDeployedPackage(environment.SetupPackageStream, containerProperties, _setupContainerAssemblyLoaderPath, out repairDeployedPackageReturn);
				}

				// Evaluate returned setup container status
				environment.Status = new ContainerStatus(XH.SetupStatusSerializer.Deserialize(repairDeployedPackageReturn));
				if (!environment.Status.IsSuccess())
				{
					this.SetExecutionFailedStatus(environment, 28, environment.Status);
					success = false;
				}
			}
			if(success)
			{
				environment.PackageInformation.WasRepaired = true;
				environment.Dispose();
			}
			return success;
		}

		/// <summary>
		/// Runs deactivate, then clean, and removal only if both succeeded or were not pending, all
		/// on one environment so they share one stream; the returned status is whatever the last
		/// action left in the environment.
		/// </summary>
		ContainerStatus UninstallPackage(PackageInformation packageInformation)
		{
			//be sure to have no open streams from a previous deployment call
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

			ContainerStatus status = null;
			using (PackageActionEnvironment environment = new PackageActionEnvironment(packageInformation))
			{
				if (this.ExecutePackageAction(environment.SetAction(BD.PackageAction.Deactivate, DeactivatePackage)) &&
					this.ExecutePackageAction(environment.SetAction(BD.PackageAction.Clean, CleanPackage)))
				{
					this.ExecutePackageAction(environment.SetAction(BD.PackageAction.Remove, RemovePackage));
				}
				status = environment.Status;
			}
			return status;
		}

		/// <summary>
		/// Runs copy, the two repairs and deploy in that fixed order, stopping at the first
		/// failure, and then activation; activation's result does not feed the chain, but its
		/// status becomes the returned status like any other step's.
		/// </summary>
		ContainerStatus InstallPackage(PackageInformation packageInformation)
		{
			//be sure to have no open streams from a previous deployment call
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

			ContainerStatus status = null;
			using (PackageActionEnvironment environment = new PackageActionEnvironment(packageInformation))
			{
				if (ExecutePackageAction(environment.SetAction(BD.PackageAction.Copy, CopyPackage))
					&& ExecutePackageAction(environment.SetAction(BD.PackageAction.ActivateRepair, RepairActivatedPackage))
					&& ExecutePackageAction(environment.SetAction(BD.PackageAction.DeployRepair, RepairDeployedPackage))
					&& ExecutePackageAction(environment.SetAction(BD.PackageAction.Deploy, DeployPackage)))
				{
					// Ignore Sub-Result
					ExecutePackageAction(environment.SetAction(BD.PackageAction.Activate, ActivatePackage));
				}
				status = environment.Status;
			}
			return status;
		}

		/// <summary>
		/// Replays the inverse actions, resolving each package in the inventory database by
		/// lower-cased id and version text. A failing step is only logged so the rest still run,
		/// and progress counts down from where Install stopped.
		/// </summary>
		private void ExecuteRollbackActionList(W.DelegateCallbackNotification callback, SetupContainerTransactionLog actions, byte featureProgress, byte packageProgress)
		{
			this._logger.LogInfo(this._logSource, "Execute Rollback actions ...");

			// Check if any action is available
			if (actions.Count > 0)
			{
				int numberOfFeatures = this._virtualSetupContainer.GetFeatureList().Count;
				int numberOfPackages = this._virtualSetupContainer.Inventory.Packages.Length;
				int numberOfTransactionEntries = actions.Count;
				// Example: feature progress 40, package progress 60, 4 entries, 10 packages and 2
				// features give a feature share of 40/4 = 10 and a package share of ((10-2)*40/2 +
				// 60)/4 = 55.
				byte featureProgressShare = (byte)(featureProgress / numberOfTransactionEntries);
				byte packageProgressShare = (byte)(((numberOfPackages - numberOfFeatures) * featureProgress / numberOfFeatures + packageProgress) / numberOfTransactionEntries);

				byte featureProgressCounter = featureProgress;
				byte packageProgressCounter = packageProgress;

				//Apply transaction log to rollback the failed installation attempt
				foreach (PackageTransaction transaction in actions)
				{
					// Get belonging package information from the setup container inventory
					PackageInformation information = this._virtualSetupContainer.InventoryDatabase[transaction.PackageId.ToLowerInvariant()][transaction.PackageVersion.ToString()];

					//Generate rollback package action environment
					using (PackageActionEnvironment environment = new PackageActionEnvironment(information))
					{
						//Identify the applied package action from the given transaction and generate the
						//rollback action call for execution
						if (transaction is CopyPackageTransaction)
						{
							//Copy package to target container and set container location to target 
							this.UpdatePackageInInventory(environment, XML.PackageStateType.available);
							// A copy inverse only marks the package available in the target; no
							// action runs and no progress is sent for it.
							continue;
						}
						else if (transaction is RemovePackageTransaction)
						{
							environment.SetAction(BD.PackageAction.Remove, RemovePackage);
						}
						else if (transaction is CleanPackageTransaction)
						{
							environment.SetAction(BD.PackageAction.Clean, CleanPackage);
						}
						else if (transaction is DeactivatePackageTransaction)
						{
							environment.SetAction(BD.PackageAction.Deactivate, DeactivatePackage);
						}
						else if (transaction is ActivatePackageTransaction)
						{
							environment.SetAction(BD.PackageAction.Activate, ActivatePackage);
						}
						else if (transaction is DeployPackageTransaction)
						{
							environment.SetAction(BD.PackageAction.Deploy, DeployPackage);
						}

						this._logger.LogInfo(this._logSource, String.Format("{0} package with Id {1} and version {2} ...", environment.Action, information.Identifier, information.Version));

						// Execute rollback action method
						if (!environment.ActionDelegate(environment))
						{
							this._logger.LogError(this._logSource, String.Format("Cannot execute rollback action '{0}' for package with Id {1} and version {2} ...", environment.Action, information.Identifier, information.Version));
						}

						//Send rollback progress notification
						this.SendProgressNotification(callback, FT.SetupResources.ProgressRollback, featureProgressCounter, string.Format(FT.SetupResources.ProgressRollbackPackage, information.Title), packageProgressCounter);

						featureProgressCounter -= featureProgressShare;
						
						// Package progress wraps instead of going below zero: from 60 with a share
						// of 55 it drops to 5, then 5 < 55, so it becomes 5 + 45 = 50.
						if (packageProgressCounter < packageProgressShare)
						{
							packageProgressCounter += (byte)(_StepPrecision - packageProgressShare);
						}
						else
						{
							packageProgressCounter -= packageProgressShare;
						}
					}
				}
			}
			else
			{
				//Nothing to do, no packages to rollback, transaction log is empty
				this._logger.LogInfo(this._logSource, "Transaction log is empty.");
			}
		}

		/// <summary>
		/// Extracted packages live in a DeployedPackages directory beside the cntx location; the
		/// last URI segment keeps its name and gets the .cntx extension, so a part named a.pkg
		/// becomes DeployedPackages\a.cntx there.
		/// </summary>
		private string CntxPackageFilename(Uri packageURI)
		{
			string targetContainerRootDir = Path.GetDirectoryName(this._virtualSetupContainer.CntxLocation);
			string packageFileName = Path.GetFileName(packageURI.ToString());
			string packageCntxRootDir = Path.Combine(targetContainerRootDir, "DeployedPackages");
			string packageCntxFilename = Path.ChangeExtension(packageFileName, ".cntx");
            
			return Path.Combine(packageCntxRootDir, packageCntxFilename);
		}

		// Creates the _cntx package, if it does not exist
		private string CreateCntxPackage(Uri packageURI)
		{
			// Create cntx package file name
			this._logger.LogInfo(this._logSource, string.Format("Create cntx package: {0}", packageURI.OriginalString));
			// Always recreates the file: the directory is created if needed, an old file deleted,
			// the package entry copied into a new file, and its content type set to
			// ExtractedPackage, the mark DeleteCntxPackage checks before deleting. Each failure is
			// logged and rethrown.
			string packageCntxFilename = this.CntxPackageFilename(packageURI);
			string targetDir = Path.GetDirectoryName(packageCntxFilename);

			this._logger.LogInfo(this._logSource, string.Format("  Check target directory '{0}'", targetDir));
			try
			{
				// Ensure existence of target directory and remove existing file
				if (!Directory.Exists(targetDir))
				{
					Directory.CreateDirectory(targetDir);
				}

				//remove the old and potential incorrect physical or inconsistent file
				if (File.Exists(packageCntxFilename))
				{
					File.Delete(packageCntxFilename);
				}
			}

			catch (Exception ex)
			{
				this._logger.LogError(this._logSource, ex.Message);
				throw ex;
			}

			// Copy the contents of the package entry to the cntx file
			this._logger.LogInfo(this._logSource, string.Format("  Create a new cntx file '{0}' and copy the content to it", packageURI.OriginalString));

			try
			{
				//Open package stream on source container
				using (FileStream destination = new FileStream(packageCntxFilename, FileMode.CreateNew))
				{
					using (Stream originalStream = this._virtualSetupContainer.GetPackageStream(packageURI.OriginalString))
					{
						originalStream.CopyTo(destination);
					}
					destination.Flush();
				}
			
			}

			catch (Exception ex)
			{
				this._logger.LogError(this._logSource, ex.Message);
				throw ex;
			}

			this._logger.LogInfo(this._logSource, "  Set Content Type to 'ExtractedPackage'");
			// Set the content type of the cntx package file
			try
			{
				using (Package originalPackage = Package.Open(packageCntxFilename, FileMode.Open, FileAccess.ReadWrite))
				{
					originalPackage.PackageProperties.ContentType = BD.ContainerContentTypes.ExtractedPackage.ToString();
					originalPackage.Flush();
				}
			}

			catch (Exception ex)
			{
				this._logger.LogError(this._logSource, ex.Message);
				throw ex;
			}

			this._logger.LogInfo(this._logSource, string.Format("Created cntx package '{0}'.", packageCntxFilename));
			return packageCntxFilename;
		}

		// Deletes the given cntx package
		private void DeleteCntxPackage(Uri packageURI)
		{
			this._logger.LogInfo(this._logSource, string.Format("Remove cntx package: '{0}'", packageURI.OriginalString));
			// Refuses to delete a file whose content type parses to anything but ExtractedPackage
			// or Unknown, throwing a ContainerException; a content type that is no enum name makes
			// Enum.Parse throw. Afterwards the DeployedPackages directory is removed when empty, a
			// failure there being only logged.
			String packageCntxFilename = this.CntxPackageFilename(packageURI);
			if (File.Exists(packageCntxFilename))
			{
				//check the file to be deleted has the content type "ExtractedPackage" otherwise
				//block the deletion of the file which is very damaging
				string containerContentType = string.Empty;
				BD.ContainerContentTypes contentType = BD.ContainerContentTypes.Unknown;
				using (Package packageCntx = Packaging.Package.Open(packageCntxFilename, FileMode.Open, FileAccess.Read))
				{
					contentType = (BD.ContainerContentTypes)Enum.Parse(typeof(BD.ContainerContentTypes), packageCntx.PackageProperties.ContentType, true);
				}
                
				if (contentType == BD.ContainerContentTypes.ExtractedPackage || contentType == BD.ContainerContentTypes.Unknown)
				{
					File.Delete(packageCntxFilename);
				}
				else
				{
					throw new ContainerException(string.Format("Package '{0}' cannont be deleted which has content type {1}!", containerContentType, contentType.ToString()));
				}
			}

			// Delete the cntx directory, if empty
			string deployDir = System.IO.Path.GetDirectoryName(packageCntxFilename);
			if (Directory.Exists(deployDir) && this.IsDirectoryEmpty(deployDir))
			{
				// All packages has been uninstalled
				this._logger.LogInfo(this._logSource, "Remove 'DeployedDirectory'");
				try
				{
					Directory.Delete(deployDir);
				}
				catch (Exception ex)
				{
					this._logger.LogError(this._logSource, string.Format("Cannot remove 'DeployedDirectory': {0}", ex.Message));
				}
			}
		}

		private bool IsDirectoryEmpty(string directoryName)
		{
			string[] directories = System.IO.Directory.GetDirectories(directoryName);
			string[] files = System.IO.Directory.GetFiles(directoryName);
			return ((directories.Length == 0) && (files.Length == 0));
		}

		/// <summary>
		/// A feature has work when a NewState is set that differs from its State. With no change
		/// requested, a NotInstalled feature has none, a feature with its own actions has work only
		/// if some package of its tree has actions, and one with an empty own action list keeps the
		/// initial true.
		/// </summary>
		private bool HasPackageInstallationActions(PackageInformation packageInformation)
		{
			bool hasActions = true;
			if(packageInformation.NewState == BD.PackageState.Unknown || packageInformation.NewState == packageInformation.State) // implies state != unknown
			{
				if (BD.PackageState.NotInstalled == packageInformation.State)
				{
					// Feature stays not installed
					hasActions = false;
				}
				else if (packageInformation.ActionList.Count > 0)
				{
					List<PackageInformation> packageList = new List<PackageInformation>();
					this.VirtualSetupContainer.GetPackageList(packageInformation.Identifier, ref packageList);

					// No uninstalled state, check for action list
					hasActions = false;
					foreach (var package in packageList)
					{
						if (package.ActionList.Count > 0)
						{
							// At least one package in the dependency tree has actions to do
							hasActions = true;
							break;
						}
					}
				}
			}
			return hasActions;
		}

		/// <summary>
		/// Registers the lease returned by the base class with the remoting sponsor; Dispose
		/// unregisters it again.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			// Call the base to get singleton object having an infinite lifetime
			object result = base.InitializeLifetimeService();
			// Register sponsor
			ZenbeFen.SetupTooling.GUIDomainAssemblyLoader.RemotingLifetimeSponsor.RegisterSponsor(result as System.Runtime.Remoting.Lifetime.ILease);
			return result;
		}

		internal void UnregisterLifetimeService()
		{
			// Unregister Sponsor
			ZenbeFen.SetupTooling.GUIDomainAssemblyLoader.RemotingLifetimeSponsor.UnregisterSponsor(this);
		}

		/// <summary>
		/// Drops the logger and unregisters from the sponsor; the virtual container is left to
		/// Close.
		/// </summary>
		public void Dispose()
		{
			this._logger = null;
			UnregisterLifetimeService();
		}


		/// <summary>
		/// Working state for one package across its actions: SetAction swaps in the action and
		/// delegate and returns the same object, so calls can be nested inside
		/// ExecutePackageAction. Once opened, the stream is shared by later actions, and Status
		/// holds whatever the last action set. Dispose closes the assembly loader and the stream,
		/// ignoring errors.
		/// </summary>
		class PackageActionEnvironment : IDisposable
		{
			public PackageActionEnvironment(PackageInformation packageInformation)
			{
				this.PackageInformation = packageInformation;
				this.Action = BD.PackageAction.Unknown;
				this.ActionDelegate = null;
				this.Status = ContainerStatus.Success;
				this.AssemblyLoader = null;
				this.PackageProgressCounter = 0;
				this.FeatureProgressCounter = 0;
			}
			public PackageInformation PackageInformation { get; private set; }
			public GUIDomainAssemblyLoader.GUIContainerAssemblyLoader AssemblyLoader { get; set; }
			public BD.PackageAction Action { get; private set; }
			public PackageActionDelegate ActionDelegate { get; private set; }
			public ContainerStatus Status { get; set; }
			public Stream SetupPackageStream { get; set; }
			public byte PackageProgressCounter { get; set; }
			public byte FeatureProgressCounter { get; set; }
			public BusinessObject.PackageActionEnvironment SetAction(BD.PackageAction action, PackageActionDelegate actionDelegate)
			{
				this.Action = action;
				this.ActionDelegate = actionDelegate;
				return this;
			}
			#region IDisposable Members

			public void Dispose()
			{
				if (this.AssemblyLoader != null)
				{
					try
					{
						this.AssemblyLoader.Dispose();
					}
					catch
					{
					}
					this.AssemblyLoader = null;
				}
				if (this.SetupPackageStream != null)
				{
					try
					{
						this.SetupPackageStream.Close();
						this.SetupPackageStream.Dispose();
					}
					catch
					{
					}
					this.SetupPackageStream = null;
				}
			}
			#endregion
		}

		/// <summary>
		/// Gets the version.
		/// </summary>
		/// <param name="versionType">Type of the version.</param>
		/// <returns></returns>
		public static Version GetVersion(XML.VersionType versionType)
		{
			// Same conversion as ConvertVersionTypeToSystemVersion, public and static so it needs
			// no instance.
			return new Version(versionType.Major, versionType.Minor, versionType.Build, versionType.Revision);
		}
		#endregion
	}
}
