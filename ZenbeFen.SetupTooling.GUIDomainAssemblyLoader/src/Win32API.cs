using System;
using System.Runtime.InteropServices;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// sets the protoypes of the referenced Win32 APIs. 
    /// </summary>
    class Win32API
    {
        /// <summary>
        /// Zero success code, the same test RegistrationHelper applies to export return codes.
        /// </summary>
        public const int HRESULT_SUCCESS = 0;

        /// <summary>
        /// Returns the previous mode, which callers may use to restore it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = false)]
        public static extern ErrorModes SetErrorMode(ErrorModes uMode);

        /// <summary>
        /// Declarations to call LoadLibrary in kernel32.dll
        /// Loads the specified module into the address space of the calling process.The specified module may 
        /// cause other modules to be loaded. For additional load options, use the LoadLibraryEx function.
        /// </summary>
        /// <returns>
        /// If the function succeeds, the return value is a handle to the module. If the function fails, the return value is NULL. 
        /// To get extended error information, call GetLastError.
        /// </returns>
        [DllImport("Kernel32.dll",
             CharSet = CharSet.Unicode,
             CallingConvention = CallingConvention.StdCall,
             SetLastError = true)]
        public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPWStr)] string strLibraryName);

        /// <summary>
        /// Declarations to call FreeLibrary in kernel32.dll
        /// Frees the loaded DLL.
        /// </summary>
        /// <remarks>
        /// If the function succeeds, the return value is TRUE. If the function fails, it returns FALSE 
        /// and sets a system error code that can be obtained by calling GetLastError.
        /// </remarks>
        [DllImport("Kernel32.dll",
             CharSet = CharSet.Ansi,
             CallingConvention = CallingConvention.StdCall,
             SetLastError = true)]
        public static extern int FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Declarations to call GetProcAddress in kernel32.dll
        /// Returns the function pointer in the loaded module
        /// </summary>
        /// <remarks>
        /// If the function succeeds, the return value is the pointer of the function, 
        /// otherwise the return value is nullptr.
        /// </remarks>
        [DllImport("Kernel32.dll",
         CallingConvention = CallingConvention.StdCall,
         SetLastError = true,
         CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr hModule,
                                   [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        /// <summary>
        /// Marshal.GetLastWin32Error is the dependable way to read this after interop calls, since
        /// the runtime may overwrite the thread error.
        /// </summary>
        [DllImport("Kernel32.dll",
         CallingConvention = CallingConvention.StdCall,
         SetLastError = true,
         CharSet = CharSet.Ansi)]
        public static extern uint GetLastError();

        /// <summary>
        /// Declaration/signature for the registration functions located in the dll
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint DllRegUnRegAPI();

        // further reference:  https://docs.microsoft.com/en-us/windows/win32/api/errhandlingapi/nf-errhandlingapi-seterrormode#:~:text=If%20this%20value%20is%20set,to%20the%20specified%20bit%20signifies.
        [Flags]
        public enum ErrorModes : uint
        {
            SYSTEM_DEFAULT = 0x0,
            /// <summary>
            /// Suppresses the system critical-error message box; failures go back to the caller
            /// instead.
            /// </summary>
            SEM_FAILCRITICALERRORS = 0x0001,
            SEM_NOALIGNMENTFAULTEXCEPT = 0x0004,
            SEM_NOGPFAULTERRORBOX = 0x0002,
            SEM_NOOPENFILEERRORBOX = 0x8000
        }
    }
}
