/*
 * Holds the setup program's progress texts as static properties. Each property looks up its key
 * through one shared ResourceManager, in the culture stored in Culture. Each read looks the key up
 * again, so a later change to Culture changes the next text returned.
 */
using System.Globalization;
using System.Resources;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions.Localization
{
  /// <summary>
  /// Progress texts sent to the setup program, read from SetupResources.resx in the culture that
  /// Initialize sets.
  /// </summary>
  internal class SetupResources
  {
    private static ResourceManager _resourceManager;

    internal static ResourceManager ResourceManager
    {
      // Created on first read. Passing typeof(SetupResources) makes the class's full name the
      // resource base name, so the .resx must keep this name and namespace.
      get { return _resourceManager ?? (_resourceManager = new ResourceManager(typeof(SetupResources))); }
    }

    /// <summary>
    /// While this is null, GetString uses the current thread's UI culture.
    /// </summary>
    internal static CultureInfo Culture { get; set; }

    internal static string ProgressVerifySetupContainer { get { return ResourceManager.GetString("ProgressVerifySetupContainer", Culture); } }

    internal static string ProgressProcessingFeature { get { return ResourceManager.GetString("ProgressProcessingFeature", Culture); } }

    internal static string ProgressChecking { get { return ResourceManager.GetString("ProgressChecking", Culture); } }

    internal static string ProgressProcessingPackage { get { return ResourceManager.GetString("ProgressProcessingPackage", Culture); } }

    internal static string ProgressRepairingFeature { get { return ResourceManager.GetString("ProgressRepairingFeature", Culture); } }

    internal static string ProgressRepairingPackage { get { return ResourceManager.GetString("ProgressRepairingPackage", Culture); } }

    internal static string ProgressRollback { get { return ResourceManager.GetString("ProgressRollback", Culture); } }

    internal static string ProgressRollbackPackage { get { return ResourceManager.GetString("ProgressRollbackPackage", Culture); } }
  }
}
