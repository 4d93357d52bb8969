/*
 * Loads two native DLLs by full path from an "x64" or "x86" folder under the given application
 * directory. The folder is chosen from the pointer size of the running process. A DLL that fails
 * to load raises an exception carrying its Win32 error code, and that exception reaches the
 * caller. A missing LoadLibrary entry point is ignored.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

internal sealed class AppDataPaths
{
    [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
    static extern IntPtr LoadLibrary(string lpFileName);

    public static void LoadNativeDependencies(string appDir)
    {
        // IntPtr.Size is 8 in a 64-bit process, which gives appDir\x64, and 4 in a 32-bit one,
        // which gives appDir\x86.
        string libDir = IntPtr.Size > 4 ? Path.Combine(appDir, "x64") : Path.Combine(appDir, "x86");

        // Only TypeLoadException is caught here. The Exception thrown by LoadDll on a failed load
        // propagates, and the second DLL is then not attempted.
        try
        {
            LoadDll(libDir, "msvcr90.dll");
            LoadDll(libDir, "gdiplus.dll");
        }
        catch (TypeLoadException)
        {
            // Mono has no kernel32 LoadLibrary (DllNotFound/EntryPointNotFound): its own
            // libgdiplus stands in for these DLLs.
        }
    }

    static void LoadDll(string dllDir, string dllName)
    {
        // A zero handle means the load failed. GetLastWin32Error is meaningful here because the
        // import sets SetLastError.
        if (LoadLibrary(Path.Combine(dllDir, dllName)) == IntPtr.Zero)
        {
            throw new Exception(string.Format("Failed to load {0}: {1}", dllName,
                Marshal.GetLastWin32Error()));
        }
    }
}
