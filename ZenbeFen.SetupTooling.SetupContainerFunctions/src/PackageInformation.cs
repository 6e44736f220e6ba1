using ZenbeFen.SetupTooling.SetupContainerFunctions.Properties;
using System;
using System.Collections.Generic;
using BaseDefinitions;


namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
  /// <summary>
  /// Contains all variables describing a package
  /// </summary>
  public class PackageInformation
  {
    private BaseDefinitions.PackageState _newState;

    /// <summary>
    /// Additional properties of the package as key/value pairs.
    /// </summary>
    public List<KeyValuePair<string, string>> Properties;
    
    #region Construtors

    /// <summary>
    /// Initializes a new instance of the <see cref="PackageInformation"/> class.
    /// </summary>
    /// <param name="state">State of the package (available, deployed or activated)</param>
    /// <param name="location">Location of the package</param>
    /// <param name="uri">Uri of the package</param>
    /// <param name="title">Title of the package</param>
    /// <param name="ident">Ident of the package</param>
    /// <param name="version">Version of the package</param>
    /// <param name="packedSize">The size of the package when packed</param>
    /// <param name="deployedDiskSpace">The size of the package when deployed</param>
    /// <param name="dependencies">List of all dependencies</param>
    /// <param name="isFeature">True if the Package is part of a feature</param>
    public PackageInformation(BaseDefinitions.PackageState state, BaseDefinitions.PackageLocation location, Uri uri, 
                              string title, string ident, Version version, long packedSize, 
                              Dictionary<string, long> deployedDiskSpace, List<PackageDependency> dependencies,
                              bool isFeature)
    {
      Uri = uri;
      Title = title;
      Identifier = ident;
      Version = version;
      PackedSize = packedSize;
      DeployedSize = deployedDiskSpace;
      State = state;
      // Unknown marks that no target state is set yet; the NewState setter computes no actions for
      // it.
      _newState = BaseDefinitions.PackageState.Unknown;
      Dependencies = dependencies;
      RefCounterActivated = 0;
      RefCounterDeployed = 0;
      RefCounterAvailable = 0;
      UninstallCounterActivated = 0;

      this.ActionList = new List<BaseDefinitions.PackageAction>();

      this.Properties = new List<KeyValuePair<string, string>>();

      this.Location = location;

      this.IsFeature = isFeature;
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="PackageInformation"/> class.
    /// </summary>
    /// <param name="setupPackageInfo">A setup package information that must be copied</param>
    public PackageInformation(PackageInformation setupPackageInfo)
    {
      this.Uri = setupPackageInfo.Uri;
      this.Title = setupPackageInfo.Title;
      this.Identifier = setupPackageInfo.Identifier;
      this.Version = setupPackageInfo.Version;
      this.PackedSize = setupPackageInfo.PackedSize;
      // The deployed size dictionary is shared with the source, not copied, unlike the lists
      // below.
      this.DeployedSize = setupPackageInfo.DeployedSize;
      this.State = setupPackageInfo.State;
      this._newState = setupPackageInfo._newState;
      this.RefCounterActivated = setupPackageInfo.RefCounterActivated;
      this.RefCounterDeployed = setupPackageInfo.RefCounterDeployed;
      this.RefCounterAvailable = setupPackageInfo.RefCounterAvailable;
      this.UninstallCounterActivated = setupPackageInfo.UninstallCounterActivated;
      this.Location = setupPackageInfo.Location;
      this.IsFeature = setupPackageInfo.IsFeature;
      
      // Dependency objects are shared; only the list is new, so changes to one copy's list do not
      // affect the other.
      this.Dependencies = new List<PackageDependency>();
      foreach(PackageDependency dep in setupPackageInfo.Dependencies)
      {
        this.Dependencies.Add(dep);
      }
      
      this.ActionList = new List<BaseDefinitions.PackageAction>();
      foreach (BaseDefinitions.PackageAction action in setupPackageInfo.ActionList)
      {
        this.ActionList.Add(action);
      }

      this.Properties = new List<KeyValuePair<string, string>>();
      foreach (KeyValuePair<string, string> keyValuePair in setupPackageInfo.Properties)
      {
        this.Properties.Add(new KeyValuePair<string,string>(keyValuePair.Key, keyValuePair.Value));
      }
    }

    #endregion

    #region public members

    /// <summary>
    /// Gets the uri.
    /// </summary>
    /// <value>The  uri of this package.</value>
    public Uri Uri { get; private set; }

    /// <summary>
    /// Gets the title.
    /// </summary>
    /// <value>The title of this package.</value>
    public string Title { get; private set; }

    /// <summary>
    /// Gets the identifier.
    /// </summary>
    /// <value>The identifier of this package.</value>
    public string Identifier { get; private set; }

    /// <summary>
    /// Gets the version.
    /// </summary>
    /// <value>The version of this package.</value>
    public Version Version { get; private set; }

    /// <summary>
    /// Gets the size of the package when packed
    /// </summary>
    /// <value>The packed size  of this package.</value>
    public long PackedSize { get; private set; }

    /// <summary>
    /// Gets the deployed disk space for all media types
    /// </summary>
    /// <value>The deployed size of this package.</value>
    public Dictionary<string, long> DeployedSize { get; private set; }

    /// <summary>
    /// Gets or sets the state.
    /// </summary>
    /// <value>The state of this package.</value>
    public BaseDefinitions.PackageState State { get; set; }

    /// <summary>
    /// Gets the reference 'activated' counter.
    /// </summary>
    /// <value>The value of the reference 'activated' counter.</value>
    public int RefCounterActivated { get; private set; }

    /// <summary>
    /// Gets the reference 'deployed' counter.
    /// </summary>
    /// <value>The value of the reference 'deployed' counter.</value>
    public int RefCounterDeployed { get; private set; }

    /// <summary>
    /// Gets the reference 'available' counter.
    /// </summary>
    /// <value>The value of the reference 'available' counter.</value>
    public int RefCounterAvailable { get; private set; }

    /// <summary>
    /// Gets the Uninstall 'activated' counter.
    /// </summary>
    /// <value>The value of the Uninstall 'activated' counter.</value>
    public int UninstallCounterActivated { get; private set; }

    /// <summary>
    /// Gets the dependencies.
    /// </summary>
    /// <value>The dependencies of this package.</value>
    public List<PackageDependency> Dependencies { get; private set; }

    /// <summary>
    /// Gets the list of 'transitions' needed for this package.
    /// </summary>
    /// <value>List of actions to perform to generate this package.</value>
    public List<BaseDefinitions.PackageAction> ActionList { get; private set; }

    /// <summary>
    /// Gets the location of the package.
    /// </summary>
    /// <value>The location of the package.</value>
    public BaseDefinitions.PackageLocation Location { get; private set; }

    /// <summary>
    /// Gets or sets the new state.
    /// </summary>
    /// <value>The new state of this package.</value>
    public BaseDefinitions.PackageState NewState
    {
      get
      {
        return _newState;
      }
      set
      {

        // Setting any state other than Unknown recomputes ActionList from State and the new value;
        // setting Unknown keeps the previous action list.
        _newState = value;

        if (_newState != BaseDefinitions.PackageState.Unknown)
        {
          this.ActionList = this.CalculatePackageActions();
        }
      }
    }
    
    /// <summary>
    /// True if the Package is part of a feature and shall handled like one!
    /// </summary>
    /// <value>True if the Package is part of a feature and shall handled like one!.</value>
    public bool IsFeature { get; set; }

    /// <summary>
    /// True if the package was repaired
    /// </summary>
    /// <value>True if the package was repaired.</value>
    public bool WasRepaired { get; set; }
    #endregion

    #region public functions

    /// <summary>
    /// Sets the new location.
    /// </summary>
    /// <param name="newLocation">The new location.</param>
    public void SetNewLocation(BaseDefinitions.PackageLocation newLocation)
    {
      this.Location = newLocation;
    }
    
    /// <summary>
    /// Sets the new package state to NotAvailable
    /// </summary>
    public void SetNewStateNotAvailable()
    {
      RefCounterActivated = 0;
      RefCounterDeployed = 0;
      RefCounterAvailable = 0;
      // Counters are cleared before NewState is assigned so the resulting actions reflect a full
      // removal.
      NewState = BaseDefinitions.PackageState.NotAvailable;
    }

    /// <summary>
    ///  Updates the NewState variable of this package definition
    /// </summary>
    public void UpdateNewState()
    {
      if (this.RefCounterActivated > 0)
      {
        if (this.State != BaseDefinitions.PackageState.Activated)
        {
          this.NewState = BaseDefinitions.PackageState.Activated;
        }
        else if (_newState != BaseDefinitions.PackageState.Unknown)
        {
          this.NewState = BaseDefinitions.PackageState.Activated;
        }
      }
      else if (this.RefCounterDeployed > 0)
      {
        if (this.State != BaseDefinitions.PackageState.Deployed)
        {
          this.NewState = BaseDefinitions.PackageState.Deployed;
        }
        else if (_newState != BaseDefinitions.PackageState.Unknown)
        {
          this.NewState = BaseDefinitions.PackageState.Deployed;
        }
      }
      else if (this.RefCounterAvailable > 0)
      {
        if (this.State != BaseDefinitions.PackageState.Available)
        {
          this.NewState = BaseDefinitions.PackageState.Available;
        }
        else if (_newState != BaseDefinitions.PackageState.Unknown)
        {
          this.NewState = BaseDefinitions.PackageState.Available;
        }
      }
      else
      {
        if (this.State != BaseDefinitions.PackageState.NotAvailable)
        {
          this.NewState = BaseDefinitions.PackageState.NotAvailable;
        }
        else if (_newState != BaseDefinitions.PackageState.Unknown)
        {
          this.NewState = BaseDefinitions.PackageState.NotAvailable;
        }
      }
    }

    /// <summary>
    /// Inits the 'activated' reference counter and the 'activated' Uninstall counter with the given value
    /// </summary>
    public void InitRefCounterActivated(int value)
    {
      this.RefCounterActivated = value;
      this.UninstallCounterActivated = value;
    }

    /// <summary>
    /// Inits the 'deployed' reference counter with the given value
    /// </summary>
    public void InitRefCounterDeployed(int value)
    {
      this.RefCounterDeployed = value;
    }

    /// <summary>
    /// Inits the 'available' reference counter with the given value
    /// </summary>
    public void InitRefCounterAvailable(int value)
    {
      this.RefCounterAvailable = value;
    }

    /// <summary>
    /// Increments the 'activated' reference counter.
    /// </summary>
    /// <returns>The value of the 'activated' reference counter</returns>
    public int IncrementRefCounterActivated()
    {
      this.RefCounterActivated++;
      // Every counter change recalculates NewState and with it the action list.
      UpdateNewState();
      return this.RefCounterActivated;
    }

    /// <summary>
    /// Decrements the 'activated' reference counter.
    /// </summary>
    /// <returns>The value of the 'activated' reference counter</returns>
    public int DecrementRefCounterActivated()
    {
      // Decrementing below zero is a contract violation rather than a clamp.
      DbC.Assert(this, this.RefCounterActivated > 0, "Corrupted 'activated' reference counter, it must be > 0");

      this.RefCounterActivated--;
      UpdateNewState();
      return this.RefCounterActivated;
    }

    /// <summary>
    /// Increments the 'deployed' reference counter.
    /// </summary>
    /// <returns>The value of the 'deployed' reference counter</returns>
    public int IncrementRefCounterDeployed()
    {
      this.RefCounterDeployed++;
      UpdateNewState();
      return this.RefCounterDeployed;
    }

    /// <summary>
    /// Decrements the 'deployed' reference counter.
    /// </summary>
    /// <returns>The value of the 'deployed' reference counter</returns>
    public int DecrementRefCounterDeployed()
    {
      DbC.Assert(this, this.RefCounterDeployed > 0, "Corrupted 'deployed' reference counter, it must be > 0");

      this.RefCounterDeployed--;
      UpdateNewState();
      return this.RefCounterDeployed;
    }

    /// <summary>
    /// Increments the 'available' reference counter.
    /// </summary>
    /// <returns>The value of the 'available' reference counter</returns>
    public int IncrementRefCounterAvailable()
    {
      this.RefCounterAvailable++;
      UpdateNewState();
      return this.RefCounterAvailable;
    }

    /// <summary>
    /// Decrements the 'available' reference counter.
    /// </summary>
    /// <returns>The value of the 'available' reference counter</returns>
    public int DecrementRefCounterAvailable()
    {
      DbC.Assert(this, this.RefCounterAvailable > 0, "Corrupted 'available' reference counter, it must be >= 0");

      this.RefCounterAvailable--;
      UpdateNewState();
      return this.RefCounterAvailable;
    }

    /// <summary>
    /// Increments the 'activated' Uninstall counter.
    /// </summary>
    /// <returns>The value of the 'activated' Uninstall counter</returns>
    public int IncrementUninstallCounterActivated()
    {
      // Unlike the reference counters, the uninstall counter does not update NewState.
      this.UninstallCounterActivated++;

      return this.UninstallCounterActivated;
    }

    /// <summary>
    /// Decrements the 'activated' Uninstall counter.
    /// </summary>
    /// <returns>The value of the 'activated' Uninstall counter</returns>
    public int DecrementUninstallCounterActivated()
    {
      DbC.Assert(this, this.UninstallCounterActivated > 0, "Corrupted 'activated' Uninstall counter, it must be > 0");

      this.UninstallCounterActivated--;

      return this.UninstallCounterActivated;
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
    public override string ToString()
    {
      string formatString = "PackageId: '{0}', Version: '{1}', State: '{2}', NewState: '{3}', Available: '{4}', Deployed: '{5}', Activated: '{6}', Uri: '{7}', ActionList: [{8}]";
      // Features print without the reference counters, so the format needs fewer placeholders.
      if (this.IsFeature)
      {
        formatString = "PackageId: '{0}', Version: '{1}', State: '{2}', NewState: '{3}', Uri: '{4}', ActionList: [{5}]";
      }

      string actionListString = string.Empty;
      foreach (BaseDefinitions.PackageAction action in this.ActionList)
      {
        if (String.IsNullOrWhiteSpace(actionListString))
        {
          actionListString = action.ToString();
        }
        else
        {
          actionListString = actionListString + " " + action.ToString();
        }
      } 
      
      string packageInfo = string.Empty;
      if (this.IsFeature)
      {
        packageInfo = string.Format(formatString, 
                Identifier, Version.ToString(), State.ToString(), NewState.ToString(), Uri.OriginalString, actionListString);
      }
      else
      {
        packageInfo = string.Format(formatString, 
                Identifier, Version.ToString(), State.ToString(), NewState.ToString(), this.RefCounterAvailable.ToString(), RefCounterDeployed.ToString(), RefCounterActivated.ToString(), Uri.OriginalString, actionListString);
      }
      return packageInfo;
    }
    #endregion

    #region private functions

    // Calculates the package actions necessary to transform from the current state to the new package state
    private List<BaseDefinitions.PackageAction> CalculatePackageActions()
    {
      List<BaseDefinitions.PackageAction> calculatedActions = new List<BaseDefinitions.PackageAction>();

      switch (State)
      {
        case BaseDefinitions.PackageState.NotAvailable:
          switch (NewState)
          {
            case BaseDefinitions.PackageState.NotAvailable:
              break;
            case BaseDefinitions.PackageState.Available:
              calculatedActions.Add(BaseDefinitions.PackageAction.CopyPackage);
              break;
            case BaseDefinitions.PackageState.Deployed:
              calculatedActions.Add(BaseDefinitions.PackageAction.CopyPackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.DeployPackage);
              break;
            case BaseDefinitions.PackageState.Activated:
              calculatedActions.Add(BaseDefinitions.PackageAction.CopyPackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.DeployPackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.ActivatePackage);
              break;
            // Pairs not listed are reported as not supported.
            default:
              DbC.NotSupported(this, string.Format(Resources.NotSupportedPackageState, State.ToString(), Title));
              break;
          }
          break;
        
        case BaseDefinitions.PackageState.Available:
          switch (NewState)
          {
            case BaseDefinitions.PackageState.Available:
              break;
            case BaseDefinitions.PackageState.NotAvailable:
              calculatedActions.Add(BaseDefinitions.PackageAction.RemovePackage);
              break;
            case BaseDefinitions.PackageState.Deployed:
              calculatedActions.Add(BaseDefinitions.PackageAction.DeployPackage);
              break;
            case BaseDefinitions.PackageState.Activated:
              calculatedActions.Add(BaseDefinitions.PackageAction.DeployPackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.ActivatePackage);
              break;
            default:
              DbC.NotSupported(this, string.Format(Resources.NotSupportedPackageState, State.ToString(), Title));
              break;
          }
          break;
        
        case BaseDefinitions.PackageState.Deployed:
          switch (NewState)
          {
            case BaseDefinitions.PackageState.Deployed:
              break;
            case BaseDefinitions.PackageState.NotAvailable:
              calculatedActions.Add(BaseDefinitions.PackageAction.RemovePackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.CleanPackage);
              break;
            case BaseDefinitions.PackageState.Available:
              calculatedActions.Add(BaseDefinitions.PackageAction.CleanPackage);
              break;
            case BaseDefinitions.PackageState.Activated:
              calculatedActions.Add(BaseDefinitions.PackageAction.ActivatePackage);
              break;
            default:
              DbC.NotSupported(this, string.Format(Resources.NotSupportedPackageState, State.ToString(), Title));
              break;
          }
          break;
        
        case BaseDefinitions.PackageState.Activated:
          switch (NewState)
          {
            case BaseDefinitions.PackageState.Activated:
              break;
            case BaseDefinitions.PackageState.NotAvailable:
              calculatedActions.Add(BaseDefinitions.PackageAction.DeactivatePackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.RemovePackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.CleanPackage);
              break;
            case BaseDefinitions.PackageState.Available:
              calculatedActions.Add(BaseDefinitions.PackageAction.DeactivatePackage);
              calculatedActions.Add(BaseDefinitions.PackageAction.CleanPackage);
              break;
            case BaseDefinitions.PackageState.Deployed:
              calculatedActions.Add(BaseDefinitions.PackageAction.DeactivatePackage);
              break;
            default:
              DbC.NotSupported(this, string.Format(Resources.NotSupportedPackageState, State.ToString(), Title));
              break;
          }
          break;
        
        default:
          DbC.NotSupported(this, string.Format(Resources.NotSupportedPackageState, State.ToString(), Title));
          break;
      }

      return calculatedActions;

    }
    #endregion
  }
}
