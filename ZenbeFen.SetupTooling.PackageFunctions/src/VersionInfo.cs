/*
 * Stamps the assembly version from the single constant kept in VersionInfo.
 */
[assembly: System.Reflection.AssemblyVersion(ZenbeFen.SetupTooling.PackageFunctions.VersionInfo.ModuleVersion)]

namespace ZenbeFen.SetupTooling.PackageFunctions
{
    internal class VersionInfo
    {
        /// <summary>
        /// Attribute arguments need compile-time constants, so this must stay const.
        /// </summary>
        internal const string ModuleVersion = "1.0.13.25181";
    }
}
