/*
 * Records the outcome of one package operation as a remotable object: the package id, a copy of
 * its version and a success flag. Six subclasses (copy, deploy, activate, deactivate, clean and
 * remove) differ only in the label their ToString puts before the shared text.
 * SetupContainerTransactionLog is a List of these records whose ToString prints them one per line,
 * in list order, between a header and a footer line. Each record passes its lease to
 * RemotingLifetimeSponsor when the lease is set up, and Dispose unregisters it.
 */
using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Text;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{

  /// <summary>
  /// Abstract, so only the operation-specific subclasses are created. All their state lives here.
  /// </summary>
  public abstract class PackageTransaction : MarshalByRefObject, IDisposable
  {
    public PackageTransaction(string packageId, Version packageVersion, bool success)
    {
      this.PackageId = packageId;
      // The version is cloned so later changes to the caller's object do not alter the record; a
      // null version throws here.
      this.PackageVersion = packageVersion.Clone() as Version;
      this.Success = success;
    }

    /// <summary>
    /// The private setters make every property fixed once the constructor has run.
    /// </summary>
    public string PackageId { get; private set; }

    public Version PackageVersion { get; private set; }

    public bool Success { get; private set; }


    /// <summary>
    /// The lease is registered with a sponsor so the remoted object is not collected while a client
    /// in another application domain still holds it.
    /// </summary>
    public override object InitializeLifetimeService()
    {
      Object lease = base.InitializeLifetimeService();
      RemotingLifetimeSponsor.RegisterSponsor(lease as ILease);
      return lease;
    }

    /// <summary>
    /// Internal, so code outside this assembly releases the sponsor only through Dispose.
    /// </summary>
    internal void UnregisterLifetimeService()
    {
      RemotingLifetimeSponsor.UnregisterSponsor(this);
    }

    /// <summary>
    /// Dispose removes the sponsor so the lease can expire; the object is unusable remotely after
    /// that.
    /// </summary>
    public void Dispose()
    {
      UnregisterLifetimeService();
    }

    /// <summary>
    /// PackageVersion cannot be null here, because the constructor would already have thrown on a
    /// null version.
    /// </summary>
    public override string ToString()
    {
      // Output looks like "'pkg[1.0]' (True)".
      return string.Format("'{0}[{1}]' ({2})",  
            PackageId,
            PackageVersion.ToString(),
            Success.ToString());
    }
  }


  public class CopyPackageTransaction : PackageTransaction
  {
    /// <summary>
    /// An example traced through both ToString methods: new CopyPackageTransaction("pkg", new
    /// Version(1, 0), true).ToString() gives "CopyPackage: 'pkg[1.0]' (True)".
    /// </summary>
    public CopyPackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("CopyPackage: {0}",
                           base.ToString());
    }

  }

  public class DeployPackageTransaction : PackageTransaction
  {
    public DeployPackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("DeployPackage: {0}",
                           base.ToString());
    }

  }

  public class ActivatePackageTransaction : PackageTransaction
  {
    public ActivatePackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("ActivatePackage: {0}",
                           base.ToString());
    }

  }

  public class DeactivatePackageTransaction : PackageTransaction
  {
    public DeactivatePackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("DeactivatePackage: {0}",
                           base.ToString());
    }

  }

  public class CleanPackageTransaction : PackageTransaction
  {
    public CleanPackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("CleanPackage: {0}",
                           base.ToString());
    }

  }

  public class RemovePackageTransaction : PackageTransaction
  {
    public RemovePackageTransaction(string packageId, Version packageVersion, bool success)
      : base(packageId, packageVersion, success)
    {

    }

    public override string ToString()
    {
      return string.Format("RemovePackage: {0}",
                           base.ToString());
    }

  }


  /// <summary>
  /// Managed list of package transactions.
  /// </summary>
  public class SetupContainerTransactionLog : List<PackageTransaction>
  {
    public SetupContainerTransactionLog()
    {

    }

    /// <summary>
    /// An empty log prints just the header and footer lines. AppendLine uses Environment.NewLine,
    /// so the text always ends with a line break.
    /// </summary>
    public override string ToString()
    {
      StringBuilder printStringBuilder = new StringBuilder();

      printStringBuilder.AppendLine("TransactionLog:");
      
      foreach (PackageTransaction transaction in this)
      {
        // Each entry is indented with "  -- " and printed through its subclass's ToString, so the
        // operation label appears.
        printStringBuilder.AppendLine(string.Format("  -- {0}", transaction.ToString()));
      }

      printStringBuilder.AppendLine("TransactionLog End");

      return printStringBuilder.ToString();
    }

  }
}
