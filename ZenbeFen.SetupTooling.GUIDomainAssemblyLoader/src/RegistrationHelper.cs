using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Services;
using System.Security;
using System.Security.Permissions;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// All members are static except the lifetime override; each call builds and disposes its own
    /// isolated loader.
    /// </summary>
    public class RegistrationHelper : MarshalByRefObject
    {
        public const string PathEnvironmentVariable = "PATH";

        /// <summary>
        /// wrapper for RegistrationServices.RegisterAssembly()
        /// </summary>
        /// <param name="assemblyFilename"></param>
        /// <param name="inGAC"></param>
        /// <param name="loaderAssemblyFilename"></param>
        /// <returns></returns>
        public static bool RegisterInteropAssembly(string assemblyFilename, bool inGAC, string loaderAssemblyFilename)
        {
            // Trace.Assert shows a failure dialog or writes to listeners but does not stop
            // execution, so later lines can still run with bad input.
            Trace.Assert(!string.IsNullOrWhiteSpace(assemblyFilename), $"'{nameof(assemblyFilename)}' cannot be null or empty");
            Trace.Assert(File.Exists(assemblyFilename), $"File '{assemblyFilename}' not found");
            // A constructor never returns null, so this check always passes.
            Trace.Assert(new RegistrationServices() != null, "Cannot instantiate RegistrationServices");
            bool result = false;

            // The using block unloads the loader domain even when registration throws.
            using (RegistrableAssemblyLoader loader = new RegistrableAssemblyLoader())
            {
                RegistrableAssembly registrableAssembly = loader.CreateRegistrableAssembly(loaderAssemblyFilename);
                if (registrableAssembly == null)
                {
                    throw new Exception("Cannot create RegistrableAssembly:" + loader.ErrorMessage);
                }

                // inGAC chooses GAC registration instead of plain registration by path.
                if (inGAC)
                {
                    result = registrableAssembly.GACRegister(assemblyFilename);
                }
                else
                {
                    result = registrableAssembly.Register(assemblyFilename);
                }
            }

            return result;
        }

        /// <summary>
        /// wrapper for RegistrationServices.UnregisterAssembly()
        /// </summary>
        /// <param name="assemblyFilename"></param>
        /// <param name="inGAC"></param>
        /// <param name="loaderAssemblyFilename"></param>
        /// <returns></returns>
        public static bool UnregisterInteropAssembly(string assemblyFilename, bool inGAC, string loaderAssemblyFilename)
        {
            // Same preconditions as registration, so the file must still exist in order to
            // unregister.
            Trace.Assert(!string.IsNullOrWhiteSpace(assemblyFilename), $"'{nameof(assemblyFilename)}' cannot be null or empty");
            Trace.Assert(File.Exists(assemblyFilename), $"File '{assemblyFilename}' not found");
            Trace.Assert(new RegistrationServices() != null, "Cannot instantiate RegistrationServices");
            bool result = false;

            // Disposal tears down the isolated domain even when unregistration throws.
            using (RegistrableAssemblyLoader loader = new RegistrableAssemblyLoader())
            {
                RegistrableAssembly registrableAssembly = loader.CreateRegistrableAssembly(loaderAssemblyFilename);
                if (registrableAssembly == null)
                {
                    throw new Exception("Cannot create RegistrableAssembly:" + loader.ErrorMessage);
                }

                if (inGAC)
                {
                    result = registrableAssembly.GACUnregister(assemblyFilename);
                }
                else
                {
                    result = registrableAssembly.Unregister(assemblyFilename);
                }
            }

            return result;
        }

        /// <summary>
        /// executes the specified exported function of the specified dll via PInvoke
        /// </summary>
        /// <param name="libraryFilename">The name of the DLL containing an exported function to be executed</param>
        /// <param name="FunctionName">The name of the exported function to be executed</param>
        /// <returns>the return code of the executed function</returns>
        static uint ExecuteUnmanagedFunction(string libraryFilename, string FunctionName)
        {
            // Throws on load failure, on a missing export, or when the export throws; otherwise
            // returns the export's own return code.
            Trace.Assert(!string.IsNullOrWhiteSpace(libraryFilename), $"'{nameof(libraryFilename)}' cannot be null or empty");
            Trace.Assert(File.Exists(libraryFilename), $"File '{libraryFilename}' not found");
            IntPtr hInst = IntPtr.Zero;

            // add this library's folder to the PATH. Otherwise the LoadLibrary will not be able locate dependent assemblies 
            string oldPath = Environment.GetEnvironmentVariable(PathEnvironmentVariable);
            string newFolder = Path.GetDirectoryName(libraryFilename);
            Trace.Assert(oldPath != null, "Cannot access environment variable 'PATH'");
            Trace.Assert(newFolder != null);
            // Entries are compared trimmed, without a trailing backslash and ignoring case. For
            // example, "C:\Lib\ " matches "c:\lib", so the folder is not appended twice.
            if (!Array.Exists(oldPath.Split(';'), folder => string.Equals(folder.Trim().TrimEnd('\\'), newFolder.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase)))
            {
                oldPath += ";" + Path.GetDirectoryName(libraryFilename);
                Environment.SetEnvironmentVariable(PathEnvironmentVariable, oldPath);
            }

            // Stops Windows showing critical-error dialogs during the load, so an unattended setup
            // does not block; the previous mode is not restored.
            Win32API.SetErrorMode(Win32API.ErrorModes.SEM_FAILCRITICALERRORS);
            hInst = Win32API.LoadLibrary(libraryFilename);

            if (hInst == IntPtr.Zero)
            {
                // handle the failure of LoadLibrary
                uint lastError = (uint)Marshal.GetLastWin32Error();
                // Nothing needs freeing here because no module was loaded.
                throw new Exception($"Cannot load library {libraryFilename}. Received error code {lastError}.");
            }

            IntPtr libraryFunction = IntPtr.Zero;
            try
            {
                libraryFunction = Win32API.GetProcAddress(hInst, FunctionName);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // A missing export frees the library before it throws.
            if (libraryFunction == IntPtr.Zero)
            {
                _ = Win32API.FreeLibrary(hInst);
                throw new Exception($"Cannot find entry point for function '{FunctionName}' in the library '{libraryFilename}'");
            }

            // The export is called as a parameterless stdcall function returning uint, matching
            // the COM self-registration exports.
            Win32API.DllRegUnRegAPI exportedFunction = (Win32API.DllRegUnRegAPI)Marshal.GetDelegateForFunctionPointer(libraryFunction, typeof(Win32API.DllRegUnRegAPI));
            // Placeholder value, overwritten whenever the call returns.
            uint returnCode = 0xFFFF;

            try
            {
                returnCode = exportedFunction();
            }
            catch (Exception ex)
            {
                // handle exception within "{FunctionName}"
                _ = Win32API.FreeLibrary(hInst);
                throw new Exception($"Exception in the function '{FunctionName}' execution", ex);
            }

            // handle exceptions within FreeLibrary and GCHandle
            try
            {
                // Runs only when the export returns normally; failures of the free are ignored.
                _ = Win32API.FreeLibrary(hInst);
            }
            catch (Exception)
            {
            }
            hInst = IntPtr.Zero;

            return returnCode;
        }

        /// <summary>
        /// executes "DllRegisterServer" in the specified DLL file
        /// </summary>
        /// <param name="libraryFilename">The path and filename of the DLL file to register</param>
        /// <returns>True upon successful completion, False otherwise</returns>
        public static bool RegisterUnmanagedLibrary(string libraryFilename)
        {
            Trace.WriteLine($"RegisterUnmanagedLibrary: '{libraryFilename}'");
            // Zero means success, as with S_OK; any other code, including failure HRESULTs, gives
            // false.
            return ExecuteUnmanagedFunction(libraryFilename, RegistrationFunction.DllRegisterServer) == Win32API.HRESULT_SUCCESS;
        }

        /// <summary>
        /// executes "DllUnregisterServer" in the specified DLL file
        /// </summary>
        /// <param name="libraryFilename">The path and filename of the DLL file to unregister</param>
        /// <returns>True upon successful completion, False otherwise</returns>
        public static bool UnregisterUnmanagedLibrary(string libraryFilename)
        {
            Trace.WriteLine($"UnregisterUnmanagedLibrary: '{libraryFilename}'");
            // Zero means success; any other return code gives false.
            return ExecuteUnmanagedFunction(libraryFilename, RegistrationFunction.DllUnregisterServer) == Win32API.HRESULT_SUCCESS;
        }
        /// <summary>
        /// A null lease means instances never expire while remoted.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
