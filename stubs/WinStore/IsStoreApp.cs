// Stand-in for GARVEDEX.WinStore.IsStoreApp (the app-store build check), which is not available.
// This build is not a store app, so IsWindowsStoreApp answers false. Only a test may set it
// otherwise: the setter is internal and visible to the test assembly alone.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace GARVEDEX.WinStore
{
    public static class IsStoreApp
    {
        /// <summary>False: not a store app. Set only by tests.</summary>
        public static bool IsWindowsStoreApp { get; internal set; }
    }
}
