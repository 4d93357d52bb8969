// Stand-in for the namespace DevExpress.XtraEditors.Filtering, which no registry serves.
// The program imports it (MainForm.2.cs) but uses nothing from it; this one internal type only
// lets that import resolve. Drop this file together with that using line.
namespace DevExpress.XtraEditors.Filtering
{
    internal static class NamespaceImportedOnly { }
}
