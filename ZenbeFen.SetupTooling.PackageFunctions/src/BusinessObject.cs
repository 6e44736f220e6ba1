/*
 * Installs and removes a package through a business object that other code reaches as a
 * MarshalByRefObject, across AppDomains. Each public operation goes through Execute: it opens the
 * package stream, reads the sequence list, the content inventory and the container properties into
 * fields, and then runs one or two sequence runners. Every change to a file, folder, registry key
 * or value, or registration goes through Apply, which logs a Transaction and stacks an undo
 * action. If any step throws, Execute runs the stacked undos newest first and turns the exception
 * into the returned SetupStatus XML. The fields hold the state of one call, so calls must not
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Text;
using Microsoft.Win32;
using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.PackageFunctions.XML;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Status;
using BD = BaseDefinitions;

namespace ZenbeFen.SetupTooling.PackageFunctions
{
	/// <summary>
	/// Business object of a package: a nested container whose sequence list names the files to copy
	/// and the registry entries and files to register. Each call opens the package stream, runs one
	/// part of the sequence and reports a SetupStatus XML. Every step is logged as a Transaction;
	/// when a step fails, the steps done before it in the same call are undone in reverse order.
	/// </summary>
	public class BusinessObject : MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Source name for every entry this class writes, both log lines and the final status.
		/// </summary>
		private const string LogSource = "BusinessObject.Package";
		/// <summary>
		/// Part path that RunVerify passes to VerifyBaseContainer.
		/// </summary>
		private const string PackageAssemblyPath = "/assembly/SetupTooling.PackageFunctions.dll";

		/// <summary>
		/// Not readonly because Dispose clears it; a null logger turns every Log call into a no-op.
		/// </summary>
		private ISetupLogging _logger;
		private readonly TransactionLog _transactionLog = new TransactionLog();
		/// <summary>
		/// Undo actions of the steps that succeeded in the current call, in the order they ran.
		/// </summary>
		private readonly List<Action> _undoActions = new List<Action>();
		/// <summary>
		/// Set only while Execute holds the package open, and reset to null in its finally block.
		/// </summary>
		private Package _package;
		private SequenceList _sequence;
		private PackageInventoryWrapper _inventory;
		private ContainerPropertiesManager _properties;
		private string _assemblyLoaderPath;

		/// <summary>
		/// The domain assembly loader passes the logger as object; anything else than an
		/// ISetupLogging leaves the business object without a logger.
		/// </summary>
		public BusinessObject(object logger)
		{
			_logger = logger as ISetupLogging;
		}

		/// <summary>
		/// Copies the files and creates the folders of the deploy sequence.
		/// </summary>
		public bool Deploy(Stream package, string xmlContainerProperties, out string xmlSetupStatus)
		{
			return Execute("Deploy", package, xmlContainerProperties, null, () => RunDeploy(false), out xmlSetupStatus);
		}

		/// <summary>
		/// Removes the files and folders of the clean sequence.
		/// </summary>
		public bool Clean(Stream package, string xmlContainerProperties, out string xmlSetupStatus)
		{
			return Execute("Clean", package, xmlContainerProperties, null, RunClean, out xmlSetupStatus);
		}

		/// <summary>
		/// Checks the package as a base container and that every file it deploys is in place.
		/// </summary>
		public bool Verify(Stream package, string xmlContainerProperties, out string xmlSetupStatus)
		{
			return Execute("Verify", package, xmlContainerProperties, null, RunVerify, out xmlSetupStatus);
		}

		/// <summary>
		/// Changes the registry and registers the files of the activate sequence.
		/// </summary>
		public bool Activate(Stream package, string xmlContainerProperties, string assemblyLoaderPath, out string xmlSetupStatus)
		{
			// The lambda reads _sequence when it runs, which is after Execute has loaded it, not
			// when the lambda is created.
			return Execute("Activate", package, xmlContainerProperties, assemblyLoaderPath, () => RunRegistration(_sequence.Activate), out xmlSetupStatus);
		}

		/// <summary>
		/// Changes the registry and unregisters the files of the deactivate sequence.
		/// </summary>
		public bool Deactivate(Stream package, string xmlContainerProperties, string assemblyLoaderPath, out string xmlSetupStatus)
		{
			return Execute("Deactivate", package, xmlContainerProperties, assemblyLoaderPath, () => RunRegistration(_sequence.Deactivate), out xmlSetupStatus);
		}

		/// <summary>
		/// Puts back the deployed files that are missing or changed, then activates again.
		/// </summary>
		public bool RepairActivatedPackage(Stream package, string xmlContainerProperties, string assemblyLoaderPath, out string xmlSetupStatus)
		{
			// Activation runs only after the repair copy succeeds; if it throws, the undos also
			// take back the copied files.
			return Execute("RepairActivatedPackage", package, xmlContainerProperties, assemblyLoaderPath, () => { RunDeploy(true); RunRegistration(_sequence.Activate); }, out xmlSetupStatus);
		}

		/// <summary>
		/// Puts back the deployed files that are missing or changed.
		/// </summary>
		public bool RepairDeployedPackage(Stream package, string xmlContainerProperties, string assemblyLoaderPath, out string xmlSetupStatus)
		{
			return Execute("RepairDeployedPackage", package, xmlContainerProperties, assemblyLoaderPath, () => RunDeploy(true), out xmlSetupStatus);
		}

		/// <summary>
		/// Takes the package back out after a failed deploy or activation: deactivates, then cleans.
		/// </summary>
		public bool Rollback(Stream package, string xmlContainerProperties, string assemblyLoaderPath, out string xmlSetupStatus)
		{
			// Deactivation comes first, so files are unregistered before the clean sequence
			// deletes them.
			return Execute("Rollback", package, xmlContainerProperties, assemblyLoaderPath, () => { RunRegistration(_sequence.Deactivate); RunClean(); }, out xmlSetupStatus);
		}

		/// <summary>
		/// The Success status is returned only when run finishes without throwing; any exception
		/// becomes the status and triggers Undo.
		/// </summary>
		private bool Execute(string function, Stream packageStream, string xmlContainerProperties, string assemblyLoaderPath, Action run, out string xmlSetupStatus)
		{
			ContainerStatus status = ContainerStatus.Success;
			// Both lists are cleared so the log and the undos cover only this call.
			_transactionLog.Clear();
			_undoActions.Clear();
			_assemblyLoaderPath = assemblyLoaderPath;
			try
			{
				DbC.Require(this, packageStream != null, "'package' cannot be null");
				// The stream is rewound because a caller may have read it already; this needs a
				// seekable stream.
				packageStream.Seek(0, SeekOrigin.Begin);
				// Disposing the package at the end of the block closes it, so run must finish all
				// reads of parts before leaving.
				using (_package = Package.Open(packageStream, FileMode.Open, FileAccess.Read))
				{
					Log(string.Format("{0} of package '{1}' ({2})", function, _package.PackageProperties.Identifier, _package.PackageProperties.Version));
					_sequence = (SequenceList)XMLHelper.Deserialize(ContainerFunctions.GetSequenceListPart(_package).GetStream(), typeof(SequenceList));
					DbC.Assert(this, _sequence != null, "The sequence list of the package cannot be read");
					_inventory = new PackageInventoryWrapper();
					_inventory.Initialize(ContainerFunctions.GetContentPart(_package).GetStream());
					_properties = new ContainerPropertiesManager();
					// Placeholders in paths, registry keys, values and parametrized content are
					// all filled in from these properties.
					_properties.Initialize(_package, xmlContainerProperties);
					run();
				}
			}
			catch (Exception exception)
			{
				status = ContainerStatus.CreateFromException(exception);
				// Only steps that completed are undone; a step that threw was never stacked.
				Undo();
			}
			finally
			{
				_package = null;
			}
			// Written whether the call succeeded or failed, so failed steps show up in the log as
			// well.
			Log(_transactionLog.ToString());
			if (_logger != null)
			{
				status.ToLogger(_logger, LogSource);
			}
			xmlSetupStatus = SetupStatusSerializer.Serialize(status);
			return status.IsSuccess();
		}

		/// <summary>
		/// With onlyMissing false every file is written. With it true, a file is rewritten only
		/// when it is missing, or when it is not parametrized and its bytes differ from the package
		/// content. An existing parametrized file is never rewritten.
		/// </summary>
		private void RunDeploy(bool onlyMissing)
		{
			foreach (object step in _sequence.Deploy ?? new object[0])
			{
				if (step is DeploySequenceTypeCopyFile copyFile)
				{
					string destination = FilePath(copyFile.Destination);
					byte[] content = Content(copyFile.ContentTarget);
					if (!onlyMissing || !File.Exists(destination) || (!_inventory.IsParametrized(copyFile.ContentTarget) && !File.ReadAllBytes(destination).SequenceEqual(content)))
					{
						// Parent folders are created as separate steps first, so an undo deletes
						// the file before the folders that hold it.
						CreateFolder(Path.GetDirectoryName(destination));
						// The undo deletes the destination, so a file that was overwritten is
						// removed rather than restored.
						Apply(success => new CopyFileTransaction(destination, copyFile.ContentTarget, success), () => File.WriteAllBytes(destination, content), () => File.Delete(destination));
					}
				}
				else if (step is DeploySequenceTypeCreateFolder createFolder)
				{
					CreateFolder(FolderPath(createFolder.Directory));
				}
			}
		}

		private void RunClean()
		{
			foreach (object step in _sequence.Clean ?? new object[0])
			{
				if (step is CleanSequenceTypeRemoveFile removeFile)
				{
					string file = FilePath(removeFile.File);
					if (File.Exists(file))
					{
						// The bytes are read before deletion so that the undo can write the file
						// back.
						byte[] content = File.ReadAllBytes(file);
						Apply(success => new RemoveFileTransaction(file, removeFile.ContentTarget, success), () => File.Delete(file), () => File.WriteAllBytes(file, content));
					}
				}
				else if (step is CleanSequenceTypeRemoveFolder removeFolder)
				{
					// A folder that still holds files the package did not deploy is left in place.
					string folder = FolderPath(removeFolder.Directory);
					if (Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any())
					{
						// The undo creates the folder again, empty.
						Apply(success => new RemoveFolderTransaction(folder, success), () => Directory.Delete(folder), () => Directory.CreateDirectory(folder));
					}
				}
			}
		}

		private void RunVerify()
		{
			// A failing status is thrown as an exception, and Execute catches it as the result.
			ContainerStatus status = ContainerFunctions.VerifyBaseContainer(null, _logger, LogSource, _package, PackageAssemblyPath, "PackedPackage");
			if (!status.IsSuccess())
			{
				throw status;
			}
			// Only copy steps are checked; create-folder steps have no check here.
			foreach (DeploySequenceTypeCopyFile copyFile in (_sequence.Deploy ?? new object[0]).OfType<DeploySequenceTypeCopyFile>())
			{
				string destination = FilePath(copyFile.Destination);
				if (!File.Exists(destination))
				{
					throw new ContainerStatus(StatusType.Error, 20, string.Format("File '{0}' of package '{1}' is missing.", destination, _package.PackageProperties.Identifier));
				}
				// A parametrized file is only checked to exist, because its content is not
				// compared.
				if (!_inventory.IsParametrized(copyFile.ContentTarget) && !File.ReadAllBytes(destination).SequenceEqual(Content(copyFile.ContentTarget)))
				{
					throw new ContainerStatus(StatusType.Error, 20, string.Format("File '{0}' of package '{1}' has been changed.", destination, _package.PackageProperties.Identifier));
				}
			}
		}

		private void RunRegistration(object[] steps)
		{
			// Step types other than the four below are skipped without a transaction.
			foreach (object step in steps ?? new object[0])
			{
				if (step is ChangeRegistryKeyType changeKey)
				{
					ChangeRegistryKey(changeKey);
				}
				else if (step is ChangeRegistryValueType changeValue)
				{
					ChangeRegistryValue(changeValue);
				}
				else if (step is ActivateSequenceTypeRegisterFile registerFile)
				{
					RegisterFile(registerFile.ContentTarget, registerFile.File, true);
				}
				else if (step is DeactivateSequenceTypeUnregisterFile unregisterFile)
				{
					RegisterFile(unregisterFile.ContentTarget, unregisterFile.File, false);
				}
			}
		}

		/// <summary>
		/// Creates the folder and the missing folders above it, outermost first.
		/// </summary>
		private void CreateFolder(string folder)
		{
			// Recursion stops at a null or empty parent or at the first folder that exists. For
			// example, with only C:\a present, C:\a\b\c creates b and then c.
			if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
			{
				CreateFolder(Path.GetDirectoryName(folder));
				Apply(success => new CreateFolderTransaction(folder, success), () => Directory.CreateDirectory(folder), () => Directory.Delete(folder));
			}
		}

		private void ChangeRegistryKey(ChangeRegistryKeyType change)
		{
			RegistryKey root = RegistryRoot(change.RegistryKey.Root);
			string key = _properties.Replace(change.RegistryKey.Key);
			bool exists = KeyExists(root, key);
			// Creating a key that exists, or removing one that is absent, does nothing and logs no
			// transaction.
			if (change.Action == RegistryKeyActionType.create && !exists)
			{
				Apply(success => new RegisterKeyTransaction(BD.RegistryAction.Create, change.RegistryKey.Root.ToString(), key, success), () => root.CreateSubKey(key).Close(), () => root.DeleteSubKeyTree(key, false));
			}
			else if (change.Action == RegistryKeyActionType.remove && exists)
			{
				Apply(success => new RegisterKeyTransaction(BD.RegistryAction.Remove, change.RegistryKey.Root.ToString(), key, success), () => root.DeleteSubKeyTree(key, false), () => root.CreateSubKey(key).Close());
			}
		}

		private void ChangeRegistryValue(ChangeRegistryValueType change)
		{
			RegistryKey root = RegistryRoot(change.RegistryKey.Root);
			string key = _properties.Replace(change.RegistryKey.Key);
			// A null name is taken as an empty name, which addresses the key's default value.
			string name = change.Name ?? string.Empty;
			string value = string.IsNullOrEmpty(change.Value) ? string.Empty : _properties.Replace(change.Value);
			RegistryValueType type = change.TypeSpecified ? change.Type : RegistryValueType.REG_SZ;
			// The action is matched by name, ignoring case; a name with no match makes Enum.Parse
			// throw.
			BD.RegistryAction action = (BD.RegistryAction)Enum.Parse(typeof(BD.RegistryAction), change.Action.ToString(), true);

			object oldValue = null;
			RegistryValueKind oldKind = RegistryValueKind.String;
			using (RegistryKey registryKey = root.OpenSubKey(key))
			{
				// Read without expanding environment names, so an undo writes back the raw stored
				// text.
				oldValue = registryKey?.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
				if (oldValue != null)
				{
					oldKind = registryKey.GetValueKind(name);
				}
			}
			// Removing a value that does not exist is a no-op with no transaction.
			if (action == BD.RegistryAction.Remove && oldValue == null)
			{
				return;
			}

			// This runs outside Apply, so a value that cannot be parsed ends the call without
			// logging a transaction.
			object newValue = ToRegistryValue(value, type);
			if (action == BD.RegistryAction.Append || action == BD.RegistryAction.Prepend)
			{
				// Concatenation on strings, where a missing or non-string old value counts as
				// empty. For example, old "C:\a" and value ";C:\b" with Append give "C:\a;C:\b".
				newValue = action == BD.RegistryAction.Append ? (oldValue as string) + value : value + (oldValue as string);
			}
			Apply(success => new RegisterValueTransaction(action, change.RegistryKey.Root.ToString(), key, name, (BD.RegistryValueType)Enum.Parse(typeof(BD.RegistryValueType), type.ToString()), value, success),
				() => SetRegistryValue(root, key, name, action == BD.RegistryAction.Remove ? null : newValue, ToRegistryValueKind(type)),
				() => SetRegistryValue(root, key, name, oldValue, oldKind));
		}

		private void RegisterFile(string contentTarget, FileType file, bool register)
		{
			string path = FilePath(file);
			Func<bool> apply = null;
			Func<bool> undo = null;
			// Files with any other registration type return below without a transaction.
			RegistrationFileType registration = _inventory.RegistrationType(contentTarget);
			switch (registration)
			{
				case RegistrationFileType.ManagedAssembly:
				case RegistrationFileType.ManagedAssemblyInGAC:
					bool inGAC = registration == RegistrationFileType.ManagedAssemblyInGAC;
					apply = () => RegistrationHelper.RegisterInteropAssembly(path, inGAC, _assemblyLoaderPath);
					undo = () => RegistrationHelper.UnregisterInteropAssembly(path, inGAC, _assemblyLoaderPath);
					break;
				case RegistrationFileType.UnmanagedLibrary:
					apply = () => RegistrationHelper.RegisterUnmanagedLibrary(path);
					undo = () => RegistrationHelper.UnregisterUnmanagedLibrary(path);
					break;
				default:
					return;
			}
			// For an unregister, the roles are swapped so that the undo registers the file again.
			// This has to happen before the lambdas below run, because they read the swapped
			// variables.
			if (!register)
			{
				Func<bool> swap = apply;
				apply = undo;
				undo = swap;
			}
			// A false result from the helper becomes an exception, so the step is logged as failed
			// and the call is undone. The result of an undo is ignored.
			Apply(success => register ? new RegisterFileTransaction(path, contentTarget, success) : new UnregisterFileTransaction(path, contentTarget, success),
				() => { if (!apply()) throw new ContainerException(string.Format("Cannot {0} '{1}'", register ? "register" : "unregister", path)); },
				() => undo());
		}

		/// <summary>
		/// Runs one step and logs it; a step that throws is logged as failed and ends the call.
		/// </summary>
		private void Apply(Func<bool, Transaction> transaction, Action apply, Action undo)
		{
			try
			{
				apply();
			}
			catch
			{
				// The failed step is logged but no undo is stacked, and the rethrow carries the
				// exception up to Execute.
				_transactionLog.Add(transaction(false));
				throw;
			}
			_transactionLog.Add(transaction(true));
			_undoActions.Add(undo);
		}

		private void Undo()
		{
			// Steps are undone newest first, so the innermost folder is removed before its parents
			// and a value is restored before its key is deleted.
			for (int index = _undoActions.Count - 1; index >= 0; index--)
			{
				try
				{
					_undoActions[index]();
				}
				catch (Exception exception)
				{
					// A failing undo is logged and the loop goes on, so one failure does not stop
					// the other undos.
					Log("Undo failed: " + exception.Message);
				}
			}
			_undoActions.Clear();
		}

		/// <summary>
		/// The bytes to deploy for a content part; a parametrized text or XML item gets its
		/// placeholders replaced by the container properties.
		/// </summary>
		private byte[] Content(string contentTarget)
		{
			PackagePart part = _package.GetPart(PackUriHelper.CreatePartUri(new Uri(contentTarget, UriKind.Relative)));
			using (Stream stream = part.GetStream())
			{
				BD.ContentDataMimeType type = _inventory.GetContentDataType(contentTarget);
				// A parametrized binary item is copied unchanged; only text items get placeholder
				// replacement.
				if (_inventory.IsParametrized(contentTarget) && type != BD.ContentDataMimeType.binaryOctetStream)
				{
					string text = new StreamReader(stream).ReadToEnd();
					// The result is always UTF-8, whatever the encoding of the part.
					return Encoding.UTF8.GetBytes(type == BD.ContentDataMimeType.textXML ? _properties.ReplaceXML(text) : _properties.Replace(text));
				}
				MemoryStream content = new MemoryStream();
				stream.CopyTo(content);
				return content.ToArray();
			}
		}

		private string FilePath(FileType file)
		{
			// A file with no directory yields just the replaced name, with no folder combined in
			// front.
			string name = _properties.Replace(file.Name);
			return file.Directory == null ? name : Path.Combine(FolderPath(file.Directory), name);
		}

		private string FolderPath(DirectoryType directory)
		{
			return _properties.Replace(directory.Name);
		}

		private static RegistryKey RegistryRoot(RegistryRootType root)
		{
			switch (root)
			{
				case RegistryRootType.HKLM: return Registry.LocalMachine;
				case RegistryRootType.HKCR: return Registry.ClassesRoot;
				case RegistryRootType.HKU: return Registry.Users;
				// Any root other than these three, including an unset one, maps to the current
				// user hive.
				default: return Registry.CurrentUser;
			}
		}

		private static bool KeyExists(RegistryKey root, string key)
		{
			using (RegistryKey registryKey = root.OpenSubKey(key))
			{
				return registryKey != null;
			}
		}

		private static void SetRegistryValue(RegistryKey root, string key, string name, object value, RegistryValueKind kind)
		{
			// CreateSubKey opens the key for writing, and creates it when it is missing, so a
			// value can be set under a key that does not exist yet.
			using (RegistryKey registryKey = root.CreateSubKey(key))
			{
				if (value == null)
				{
					// Passing false means deleting a value that is absent does not throw.
					registryKey.DeleteValue(name, false);
				}
				else
				{
					registryKey.SetValue(name, value, kind);
				}
			}
		}

		private static object ToRegistryValue(string value, RegistryValueType type)
		{
			switch (type)
			{
				case RegistryValueType.REG_DWORD: return int.Parse(value);
				case RegistryValueType.REG_QWORD: return long.Parse(value);
				// Items are split on ';', for example "a;b" gives {"a","b"}.
				case RegistryValueType.REG_MULTI_SZ: return value.Split(';');
				// Hex digit pairs become bytes, so "0A1F" gives {0x0A,0x1F}. The length is halved
				// with integer division, so an odd trailing digit is dropped: "ABC" gives {0xAB}.
				case RegistryValueType.REG_BINARY: return Enumerable.Range(0, value.Length / 2).Select(index => Convert.ToByte(value.Substring(index * 2, 2), 16)).ToArray();
				default: return value;
			}
		}

		private static RegistryValueKind ToRegistryValueKind(RegistryValueType type)
		{
			switch (type)
			{
				case RegistryValueType.REG_EXPAND_SZ: return RegistryValueKind.ExpandString;
				case RegistryValueType.REG_BINARY: return RegistryValueKind.Binary;
				case RegistryValueType.REG_DWORD: return RegistryValueKind.DWord;
				case RegistryValueType.REG_MULTI_SZ: return RegistryValueKind.MultiString;
				case RegistryValueType.REG_QWORD: return RegistryValueKind.QWord;
				// REG_SZ and any unlisted type are written as a plain string.
				default: return RegistryValueKind.String;
			}
		}

		private void Log(string message)
		{
			// Messages are dropped when there is no logger or info logging is off.
			if (_logger != null && _logger.IsInfoEnabled())
			{
				_logger.LogInfo(LogSource, message);
			}
		}

		#region Remote class management
		/// <summary>
		/// Takes part in the lease system, as the other objects handed across AppDomains do.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			object lease = base.InitializeLifetimeService();
			RemotingLifetimeSponsor.RegisterSponsor(lease as ILease);
			return lease;
		}

		public void Dispose()
		{
			// After Dispose, Log and the status report in Execute skip the logger.
			_logger = null;
			RemotingLifetimeSponsor.UnregisterSponsor(this);
		}
		#endregion
	}
}
