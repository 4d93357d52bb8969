using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// File > Export / Export selected (the view to CSV, Excel XML or raw log lines).
public class ExportTests
{
    [Fact]
    public void ExportWarnsWithNothingSelectedAndStopsAtTheHiddenFileTypeList()
    {
        MainForm form = ViewJobs.Start();
        try
        {
            Assert.Single(ViewJobs.Click(form, "trayMenuItem04")); // Export selected, nothing selected
            // The save dialog's file-type list is the hidden string -1626731897; its placeholder is
            // no "description|pattern" list, so the dialog refuses it and no file is written.
            form.GetCurrentListView().SelectedIndices.Add(1);
            foreach (string item in new[] { "trayMenuItem03", "trayMenuItem04" })
            {
                var e = Assert.Throws<ArgumentException>(() => ViewJobs.Get<ToolStripItem>(form, item).PerformClick());
                Assert.Contains("SaveCurrentViewToFile", e.StackTrace);
            }
            Assert.Null(Application.OpenForms["DialogForm"]);
        }
        finally { ViewJobs.Close(form); }
    }
}
