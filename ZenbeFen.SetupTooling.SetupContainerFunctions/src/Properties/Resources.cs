/*
 * Looks up named texts in the Resources resource file through one ResourceManager, created on the
 * first lookup and kept for every later one.
 */
using System.Resources;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions.Properties
{
  /// <summary>
  /// Texts of the setup container functions, read from Resources.resx.
  /// </summary>
  internal class Resources
  {
    private static ResourceManager _resourceManager;

    internal static ResourceManager ResourceManager
    {
      get { return _resourceManager ?? (_resourceManager = new ResourceManager(typeof(Resources))); }
    }

    /// <summary>
    /// No culture is passed, so the lookup uses the current UI culture.
    /// </summary>
    internal static string NotSupportedPackageState { get { return ResourceManager.GetString("NotSupportedPackageState"); } }

    internal static string DefaultSetupContainerTitle { get { return ResourceManager.GetString("DefaultSetupContainerTitle"); } }
  }
}
