using System;
using System.Runtime.InteropServices;

internal static class Win32Util
{
    [DllImport("shell32.dll", SetLastError = true)]
    static extern int SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string AppID);

    /// <summary>
    /// Sets the id Windows uses to group the process's windows on the taskbar. Mono has no
    /// shell32, so there the id stays unset and start-up goes on.
    /// </summary>
    public static void SetAppUserID(string appId)
    {
        try
        {
            SetCurrentProcessExplicitAppUserModelID(appId);
        }
        catch (TypeLoadException) { } // DllNotFound or EntryPointNotFound
    }
}
