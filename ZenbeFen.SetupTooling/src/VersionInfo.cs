#pragma warning disable

[assembly: System.Reflection.AssemblyVersion(ZenbeFen.SetupTooling.VersionInfo.ModuleVersion)]

namespace ZenbeFen.SetupTooling
{
    /// <summary>
    /// Holds the module version as a compile-time constant readable only within this assembly.
    /// </summary>
    class VersionInfo
    {
        /// <summary>
        /// ModuleVersion is the version of the module SetupTooling.BaseFunctions.
        /// </summary>
        internal const string ModuleVersion = "1.0.14.29679";
    }
}
#pragma warning restore
