using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Remoting.Lifetime ;

using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader ;

using BaseDefinitions ;


namespace ZenbeFen.SetupTooling.PackageFunctions
{
	/// <summary>
	/// Stores log entries in OOP fashion in order to track changes during a test run (install/deploy - uninstall/remove).
	/// </summary>
	public abstract class Transaction : MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public Transaction (bool success)
		{
			Success = success ;
			return ;
		}

		/// <summary>
		/// <c>true</c> if this operation was successful
		/// </summary>
		public bool Success { get ; private set; }

		/// <summary>
		/// Takes part in the lease system keeping an accessed 'MarshalByRefObject' alive
		/// as long as needed. <see cref="RemotingLifetimeSponsor"></see>
		/// </summary>
			public override object InitializeLifetimeService()
			{
				// The default lease is extended by the sponsor, so the object stays reachable
				// across AppDomains for as long as the sponsor keeps renewing it.
				ILease lease = (ILease) base.InitializeLifetimeService() ;
				// Every remoted transaction stays registered with the sponsor until Dispose or
				// UnregisterLifetimeService runs, so undisposed objects keep being renewed.
				RemotingLifetimeSponsor.RegisterSponsor (lease) ;

				return lease ;
			}

		/// <summary>
		/// Clears this object from the lifetime sponsor.
		/// </summary>
			internal void UnregisterLifetimeService()
			{
				// Unregisters this object rather than the lease passed at registration; matching
				// the two is left to RemotingLifetimeSponsor.
				RemotingLifetimeSponsor.UnregisterSponsor (this) ;
			}

		#region IDisposable Members

		/// <summary>
		/// Performs a clean removal from the cross remoting .NET infrastructure lease system
		/// in order to avoid unnoticeable memoryleaks.
		/// </summary>
			public void Dispose ()
			{
				// Only the sponsor registration is released; Dispose has no other effect on the
				// recorded data, which stays readable afterwards.
				UnregisterLifetimeService() ;
			}

		#endregion
	}

	/// <summary>
	///  Represents a transaction of the type 'Create Folder'.
	/// </summary>
	public class CreateFolderTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="folder">Name of the folder.</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public CreateFolderTransaction (string folder, bool success)
			: base (success)
		{
			Folder = folder ;
		}

		/// <summary>
		/// Get the name of the created folder.
		/// </summary>
		/// <value>The folder.</value>
		public string Folder { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				// Success prints as "True" or "False", e.g. "CreateFolder: 'bin' - (True)".
				return string.Format ("CreateFolder: '{0}' - ({1})", Folder, Success.ToString ()) ;
			}
	}

	/// <summary>
	///  Represents a transaction of the type 'Remove Folder'.
	///  </summary>
	public class RemoveFolderTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="folder">Name of the folder.</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public RemoveFolderTransaction (string folder, bool success)
			: base (success)
		{
			Folder = folder ;
			return ;
		}

		/// <summary>
		/// Get the name of the removed folder.
		/// </summary>
		/// <value>The folder.</value>
		public string Folder { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				return string.Format ("RemoveFolder: '{0}' - ({1})", Folder, Success.ToString ()) ;
			}
	}

	/// <summary>
	/// Represents a transaction of the type 'Copy File'.
	/// </summary>
	public class CopyFileTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="filename">targetname of the copied file</param>
		/// <param name="uri">URI of the copied file</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public CopyFileTransaction (string filename, string uri, bool success)
			: base (success)
		{
			Filename = filename ;
			Uri = uri ;
		}

		/// <summary>
		/// URI of the copied file
		/// </summary>
		public string Uri { get ; private set ; }

		/// <summary>
		/// targetname of the copied file
		/// </summary>
		public string Filename { get ; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				// Target name comes first and the URI in parentheses, e.g. "CopyFile:
				// 'a.dll(lib/a.dll)' - (True)"; the same layout is used by the other file
				// transactions.
				return string.Format ("CopyFile: '{0}({1})' - ({2})", Filename, Uri, Success.ToString ()) ;
			}
	}

	/// <summary>
	///  Represents a transaction of the type 'Remove File'.
	/// </summary>
	public class RemoveFileTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="filename">The targetname of the copied file.</param>
		/// <param name="uri">URI of the removed file</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public RemoveFileTransaction (string filename, string uri, bool success)
			: base (success)
		{
			Filename = filename ;
			Uri = uri ;
			return ;
		}

		/// <summary>
		/// URI of the removed file
		/// </summary>
		public string Uri { get ; private set ; }

		/// <summary>
		/// The name of the removed file.
		/// </summary>
		public string Filename { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				return string.Format ("RemoveFile: '{0}({1})' - ({2})", Filename, Uri, Success.ToString ()) ;
			}
	}

	/// <summary>
	///  Represents a transaction of the type 'Register File'.
	/// </summary>
	public class RegisterFileTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="filename">The targetname of the copied file.</param>
		/// <param name="uri">URI of the registered file</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public RegisterFileTransaction (string filename, string uri, bool success)
			: base (success)
		{
			Filename = filename;
			Uri = uri ;
			return ;
		}

		/// <summary>
		/// URI of the registered file
		/// </summary>
		public string Uri { get ; private set ; }

		/// <summary>
		/// The name of the registered file.
		/// </summary>
		public string Filename { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				return string.Format ("RegisterFile: '{0}({1})' - ({2})", Filename, Uri, Success.ToString ()) ;
			}
	}

	/// <summary>
	///  Represents a transaction of the type 'Unregister File'.
	/// </summary>
	public class UnregisterFileTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="filename">The targetname of the copied file.</param>
		/// <param name="uri">URI of the unregistered file</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public UnregisterFileTransaction (string filename, string uri, bool success)
			: base (success)
		{
			Filename = filename;
			Uri = uri ;
			return ;
		}

		/// <summary>
		/// URI of the unregistered file
		/// </summary>
		public string Uri { get ; private set ; }

		/// <summary>
		/// The name of the unregistered file.
		/// </summary>
		public string Filename { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				return string.Format ("UnregisterFile: '{0}({1})' - ({2})", Filename, Uri, Success.ToString ()) ;
			}
	}

	/// <summary>
	///  Represents a transaction of the type 'ChangeRegistryKey'.
	/// </summary>
	public class RegisterKeyTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="action">'RegistryAction' paramter of transaction</param>
		/// <param name="root">Root of registry transaction.</param>
		/// <param name="key">Key to modify transaction.</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public RegisterKeyTransaction (RegistryAction action, string root, string key, bool success)
			: base (success)
		{
			// Root and key are checked here because ToString joins them as "root\key"; folder and
			// file transactions accept null or empty names without a check.
			DbC.Require (this, !string.IsNullOrWhiteSpace (root), "'root' cannot be null or empty") ;
			DbC.Require (this, !string.IsNullOrWhiteSpace (key), "'key' cannot be null or empty") ;

			Action = action ;
			Root = root;
			Key = key;
		}

		/// <summary>
		/// 'RegistryAction' paramter of transaction
		/// </summary>
		public RegistryAction Action { get; private set; }

		/// <summary>
		/// Root of registry transaction.
		/// </summary>
		public string Root { get; private set; }

		/// <summary>
		/// Key to modify in transaction.
		/// </summary>
		public string Key { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				// With root "HKLM" and key "Software\X" this yields "HKLM\Software\X".
				string txKey  = string.Format ("{0}\\{1}", Root, Key) ;
				return string.Format ("RegisterKey : '{0}({1})' - ({2})", Action.ToString (), txKey, Success.ToString ()) ;
			}
	}

	/// <summary>
	/// Represents a transaction of the type 'ChangeRegistryValue'.
	/// </summary>
	public class RegisterValueTransaction : Transaction
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="action">'RegistryAction' paramter of transaction</param>
		/// <param name="root">Root of registry transaction.</param>
		/// <param name="key">Key to modify transaction.</param>
		/// <param name="valueName">Name of modified value.</param>
		/// <param name="valueType">Value type of modified value.</param>
		/// <param name="value">Value.</param>
		/// <param name="success">If <c>true</c>, the transaction was successful.</param>
		public RegisterValueTransaction (RegistryAction action, string root, string key, string valueName, RegistryValueType valueType, string value, bool success)
			: base (success)
		{
			DbC.Require (this, !string.IsNullOrWhiteSpace (root), "'root' cannot be null or empty") ;
			DbC.Require (this, !string.IsNullOrWhiteSpace (key), "'key' cannot be null or empty") ;
			// REG_NULL is rejected, so every recorded value change carries a concrete registry
			// value type. Value name and value are not checked and may be null or empty.
			DbC.Require (this, valueType != RegistryValueType.REG_NULL, "'valueType' cannot be REG_NULL") ;

			Action = action ;
			Root = root;
			Key = key;
			ValueType = valueType;
			ValueName = valueName ;
			Value = value ;
			return ;
		}

		/// <summary>
		/// 'RegistryAction' paramter of transaction
		/// </summary>
		public RegistryAction Action { get; private set; }

		/// <summary>
		/// Root of registry transaction.
		/// </summary>
		public string Root { get; private set; }

		/// <summary>
		/// Key to modify in transaction.
		/// </summary>
		public string Key { get; private set; }

		/// <summary>
		/// Registry value type of modified value
		/// </summary>
		public RegistryValueType ValueType { get; private set; }

		/// <summary>
		/// Registry Value
		/// </summary>
		public string Value { get; private set; }

		/// <summary>
		/// Name of the registry key to address
		/// </summary>
		public string ValueName { get; private set; }

		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				// With root "HKCU", key "Software\X", name "Path" and value "c:\y" this yields
				// "HKCU\Software\X@Path='c:\y'"; a null name or value prints as empty.
				string txKey  = string.Format ("{0}\\{1}@{2}='{3}'", Root, Key, ValueName, Value) ;
				// Note the label "Register:" here against "RegisterKey :" for key changes; code
				// that parses these lines must tell the two apart by that label.
				return string.Format ("Register: '{0}({1})' - ({2})", Action.ToString (), txKey, Success.ToString ()) ;
			}
	}

	/// <summary>
	/// Collects a range of transactions performed during install - and remove sequence to keep track of
	/// changes made.
	/// </summary>
	public class TransactionLog : List<Transaction>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionLog"/> class.
		/// </summary>
		public TransactionLog()
			: base ()
		{
			return ;
		}

		// put minimal overrides here (typically ToString)
		/// <summary>
		/// String representation of this transaction object (debug function)
		/// </summary>
		/// <returns>Textual description of transaction</returns>
			public override string ToString()
			{
				// An empty log still prints the header and footer lines with nothing between them.
				StringBuilder sb = new StringBuilder() ;
				sb.AppendLine ("Transaction log for package") ;

				foreach (Transaction item in this)
				{
					// Each entry's own ToString supplies the line, so a subclass without an
					// override prints only its type name.
					sb.AppendLine (item.ToString ()) ;
				}

				sb.AppendLine ("End transaction log") ;

				return (sb.ToString ()) ;
			}
	}
}
