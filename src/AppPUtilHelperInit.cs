using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace AppPUtilDotNetHelper
{
    public sealed partial class AppPUtilHelper
    {
        /// <summary>
        /// Loads the AppProtectionUtil DLL from the given path, or from the install folder
        /// when the path is empty, and resolves its native calls.
        /// </summary>
        /// <param name="path">Folder holding the AppProtectionUtil DLL</param>
        /// <returns>True on success, false on failure</returns>
        [SupportedOSPlatform("windows")]
        private bool AppUtilHelperInit(String path)
        {
            // Once loaded, the library and its native calls are kept.
            if (_hAppPUtilHelper != IntPtr.Zero)
                return true;

            if (String.IsNullOrEmpty(path))
                path = GetInstallPath();
            if (path == "")
                return false;

            IntPtr hModule = LoadLibrary(Path.Combine(path, AppProtectionUtilDll));
            if (hModule == IntPtr.Zero)
                return false;

            IntPtr ptrIsAppProtectionRunning = GetProcAddress(hModule, "isAppProtectionRunning");
            IntPtr ptrCommunicateToUpdaterService = GetProcAddress(hModule, "communicateToUpdaterService");
            // A failed Init leaves the helper as it was.
            if (ptrIsAppProtectionRunning == IntPtr.Zero || ptrCommunicateToUpdaterService == IntPtr.Zero)
                return false;

            _ptrIsAppProtectionRunningHandler = Marshal.GetDelegateForFunctionPointer<isAppProtectionRunningHandler>(ptrIsAppProtectionRunning);
            _ptrCommunicateToUpdaterServiceHandler = Marshal.GetDelegateForFunctionPointer<communicateToUpdaterServiceHandler>(ptrCommunicateToUpdaterService);
            _hAppPUtilHelper = hModule;
            return true;
        }
    }
}
