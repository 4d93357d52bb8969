// Stand-in for Microsoft.Reporting.WinForms (ReportViewer, LocalReport, ReportDataSource), which
// no registry serves. A report renderer is not rebuilt: ReportViewer keeps the data sources it is
// given (LocalReport.DataSources[i].Name / .Value) and RefreshReport shows each one's rows in a
// grid, one column per public property of the rows, so the data the program computed can be seen.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue) {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>The rows: an IEnumerable of objects.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        public LocalReport() { DataSources = new ReportDataSourceCollection(); }

        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly TabControl pages = new TabControl();
        private PageSettings pageSettings;

        public ReportViewer() {
            LocalReport = new LocalReport();
            pages.Dock = DockStyle.Fill;
            Controls.Add(pages);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>Shows the rows of every data source, one page each, named after the source.</summary>
        public void RefreshReport() {
            pages.TabPages.Clear();
            foreach (ReportDataSource source in LocalReport.DataSources) {
                TabPage page = new TabPage(source.Name);
                DataGridView grid = new DataGridView {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
                };
                FillGrid(grid, source.Value as IEnumerable);
                page.Controls.Add(grid);
                pages.TabPages.Add(page);
            }
        }

        private static void FillGrid(DataGridView grid, IEnumerable rows) {
            if (rows == null)
                return;
            PropertyDescriptorCollection properties = null;
            foreach (object row in rows) {
                // Columns come from the first row's own type: lists may be typed by an abstract
                // base class whose subclasses carry the values.
                if (properties == null) {
                    properties = TypeDescriptor.GetProperties(row);
                    foreach (PropertyDescriptor property in properties)
                        grid.Columns.Add(property.Name, property.DisplayName);
                }
                if (properties.Count == 0)
                    return;
                object[] values = new object[properties.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = properties[i].GetValue(row);
                grid.Rows.Add(values);
            }
        }

        /// <summary>
        /// Nothing renders in the background here: the grid is filled at once by RefreshReport, so
        /// there is no rendering to stop. Returns true, as when rendering stopped in time.
        /// </summary>
        public bool CancelRendering(int millisecondsTimeout) {
            return true;
        }

        /// <summary>The page settings of this viewer, made on first use from the default printer's.</summary>
        public PageSettings GetPageSettings() {
            if (pageSettings == null)
                pageSettings = new PageSettings();
            return pageSettings;
        }
    }
}
