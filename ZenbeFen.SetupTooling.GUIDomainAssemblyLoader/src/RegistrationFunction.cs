/*
 * Export names RegistrationHelper looks up in a DLL to register or unregister.
 */
namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    class RegistrationFunction
    {
        public const string DllRegisterServer = "DllRegisterServer";
        public const string DllUnregisterServer = "DllUnregisterServer";
    }
}
