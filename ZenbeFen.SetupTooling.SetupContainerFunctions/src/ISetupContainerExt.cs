using BaseDefinitions;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner;
using System.IO.Packaging;
namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
    /// <summary>
    /// Get a copy of the source container without any installed packages
    /// </summary>
    public interface ISetupContainerExt
    {
        /// <summary>
        /// Returns a bool and also reports detail through the XML status output.
        /// </summary>
        bool Cleanup(ISetupLogging logger, string targetSetupContainer, string sourceSetupContainer, int lcid, DelegateCallbackNotification callbackNotification, out string xmlSetupStatus);
    }
}
