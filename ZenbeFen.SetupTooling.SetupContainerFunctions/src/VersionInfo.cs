/*
 * Sets the assembly version from the constant declared below.
 */
[assembly: System.Reflection.AssemblyVersion(ZenbeFen.SetupTooling.SetupContainerFunctions.VersionInfo.ModuleVersion)]

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
    class VersionInfo
    {
        /// <summary>
        /// Must stay const, since attribute arguments need compile-time constants.
        /// </summary>
        internal const string ModuleVersion = "1.0.14.29679";
    }
}
