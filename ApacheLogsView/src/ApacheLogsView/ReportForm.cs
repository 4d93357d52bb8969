/*
 * Shows a local report from ReportLibrary bound to one of four kinds of rows, and can re-read
 * those rows on a timer while the caller keeps adding to them. Before the form loads, the caller
 * passes the data through one SetDataSource overload and sets the report file and class name. Each
 * overload stores a snapshot copy for binding plus a reference to the live collection it came
 * from. Load binds the first snapshot that is set and restores saved page settings, and each timer
 * tick re-copies the live list under its lock and refreshes. Closing writes the window size into
 * the shared prefs and saves the page settings to a data file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Drawing.Printing;
using GARVEDEX.Parser;
using GARVEDEX.Common;

namespace ApacheLogsView
{
    /// <summary>
    /// Report Viewer UI
    /// </summary>
    /// 
    public sealed class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Leading string of the page setup file. FormClosed writes it first, and Load applies the
        /// saved settings only when the file starts with this tag.
        /// </summary>
        private const string PageSetupFormatTag = "PGS1";

        /// <summary>
        /// Snapshot lists that are actually bound to the viewer. If more than one is set, Load and
        /// timer_Tick use only the first in the order logs, criteria, hour counts, X criteria.
        /// </summary>
        private List<LogLine> _rdateslogsSource;
        private List<ReportCriteria> _rdatesSource;
        private List<ReportXCriteria> _rxdatesSource;
        private List<ReportCount> _rDayHourBarSource;

        /// <summary>
        /// Live collections from the caller. Timer ticks lock each one while copying it, so the
        /// copy never overlaps other code that locks the same list.
        /// </summary>
        private List<LogLine> _rdateslogsListAsyn;
        private List<ReportCriteria> _rdatesListAsyn;
        private List<ReportXCriteria> _rxdatesAsyn;
        private List<ReportCount> _rDayHourBarSourceAsyn;

        private string _dataSourceName;
        private GARVEDEX.Parser.Prefs _prefs;

        private string _sReportClassName;
        public string _sReportFile;

        /// <summary>
        /// Counts completed refreshes so that every third one frees memory again.
        /// </summary>
        private long _updateIteration;
        /// <summary>
        /// Set while a timer refresh runs. It is volatile so the early check outside the lock reads
        /// the latest value.
        /// </summary>
        private volatile bool _RandomBusy;

        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBox1;
        private Timer timer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLbLastUpdate;
        private ReportViewer reportViewer1;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportForm(bool boolSetDefaultInterval, GARVEDEX.Parser.Prefs prefs)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            _prefs = prefs;

            // Without the default interval option, the refresh toolbar is hidden and the timer
            // stays off, so the report shows only the data copied at SetDataSource time.
            if (!boolSetDefaultInterval)
            {
                toolStrip1.Visible = false;
                timer.Enabled = false;
            }

            //set report viewer to fill area
            toolStripContainer1.ContentPanel.Controls.Add(reportViewer1);
            reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Log Lines
        /// </summary>
        public void SetDataSource(string dataSourceName, List<LogLine> list)
        {
            _dataSourceName = dataSourceName;
            // Locks the caller's list while copying it so the snapshot is not taken mid-update.
            // The copy is what gets bound, and the list itself is kept for later refreshes.
            lock (list)
            {
                _rdateslogsSource = new List<LogLine>(list.ToArray());
                _rdateslogsListAsyn = list;
            }
        }
        /// <summary>
        /// Report Criteria
        /// </summary>
        public void SetDataSource(string dataSourceName, List<ReportCriteria> list)
        {
            _dataSourceName = dataSourceName;
            lock (list)
            {
                _rdatesSource = new List<ReportCriteria>(list.ToArray());
                _rdatesListAsyn = list;
            }
        }
        /// <summary>
        /// Report X Criteria
        /// </summary>
        public void SetDataSource(string dataSourceName, List<ReportXCriteria> list)
        {
            _dataSourceName = dataSourceName;
            lock (list)
            {
                _rxdatesSource = new List<ReportXCriteria>(list.ToArray());
                _rxdatesAsyn = list;
            }
        }
        /// <summary>
        /// Report Count
        /// </summary>
        public void SetDataSource(string dataSourceName, Dictionary<DateTime, ReportCount> dictionary)
        {
            _dataSourceName = dataSourceName;
            lock (dictionary)
            {
                // Only the dictionary values are kept, and the live reference points at this same
                // copy, so timer refreshes re-copy it rather than reading the dictionary again.
                _rDayHourBarSource = new List<ReportCount>(dictionary.Values);
                _rDayHourBarSourceAsyn = _rDayHourBarSource;
            }
        }
        /// <summary>
        /// Class Name for Report
        /// </summary>
        public string GetReportClassName()
        {
            return _sReportClassName;
        }
        public void SetReportClassName(string s)
        {
            _sReportClassName = s;
        }
        public string GetReportFile()
        {
            return _sReportFile;
        }
        public void SetReportFile(string s)
        {
            _sReportFile = s;
        }

        private void ReportForm_Load(object sender, System.EventArgs e)
        {
            // SetReportFile must have been called before the form loads. The definition is read
            // from the stream inside the using block, before the stream is disposed.
            using (Stream str = ReportLibrary.GetReport(_sReportFile))
            {
                this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                this.reportViewer1.LocalReport.LoadReportDefinition(str);

            }

            //---------------------------
            // Read Setting for Print Page.
            //---------------------------
            string PageSetupPathAndFile = Path.Combine(Utilities.GetDataFolder(), "alvr_pgsetup.dat");
            // A missing file leaves the viewer's default page settings in place.
            if (File.Exists(PageSetupPathAndFile))
            {
                try
                {
                    using (FileStream fs = new FileStream(PageSetupPathAndFile, FileMode.Open))
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        // Fields are read in the order FormClosed writes them: landscape flag,
                        // then left, right, top and bottom margins, then paper name, width and
                        // height. A different tag skips the file.
                        if (reader.ReadString() == PageSetupFormatTag)
                        {
                            PageSettings _savedPageSettings = new PageSettings();
                            _savedPageSettings.Landscape = reader.ReadBoolean();
                            _savedPageSettings.Margins = new Margins(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
                            _savedPageSettings.PaperSize = new PaperSize(reader.ReadString(), reader.ReadInt32(), reader.ReadInt32());
                            this.reportViewer1.SetPageSettings(_savedPageSettings);
                        }
                    }
                }
                catch (System.Runtime.Serialization.SerializationException se)
                {
                    Trace.WriteLine("SerializationException PGSettings Deserialize " + se.Message);
                }
                catch
                {
                    // Any read failure, such as a truncated file, is only traced, and the default
                    // settings stay.
                    Trace.WriteLine("error:PGSettings");
                }
            }



            this.Text = "Apache Logs Viewer " + Globalization.sApplicationVersion + " :: " + this._sReportClassName;
            this.reportViewer1.LocalReport.DisplayName = _sReportClassName;


            // Binds only the first non-null snapshot, so a form given several kinds of data shows
            // just one. With none set, the report gets no data source.
            if (_rdateslogsSource != null)
            {
                this.reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rdateslogsSource));
            }
            else if (_rdatesSource != null)
            {
                this.reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rdatesSource));
            }
            else if (_rDayHourBarSource != null)
            {
                this.reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rDayHourBarSource));
            }
            else if (_rxdatesSource != null)
            {
                this.reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rxdatesSource));
            }

            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Refreshes the bound snapshot from its live collection. The busy flag is checked once
        /// without the lock as a cheap exit and again inside lock(this), so only one refresh runs
        /// at a time. The finally block clears the flag even when the refresh throws.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (toolStripComboBox1.Text == Globalization.sOff)
            {
                return;
            }
            if (this._RandomBusy)
            {
                return;
            }
            lock (this)
            {
                if (this._RandomBusy)
                {
                    return;
                }
                else
                {
                    try
                    {
                        this._RandomBusy = true;

                        // Stops any render still in progress before its data source is removed.
                        reportViewer1.CancelRendering(50);

                        this.reportViewer1.LocalReport.DataSources.Clear();

                        Utilities.FreeMem(false);

                        if (_rdateslogsSource != null)
                        {
                            lock (_rdateslogsListAsyn)
                            {
                                // Takes a fresh copy under the live list's lock and binds the
                                // copy, so the report never reads a list that is changing. The
                                // same pattern repeats for each kind of data.
                                _rdateslogsSource = new List<LogLine>(_rdateslogsListAsyn.ToArray());
                                this.reportViewer1.LocalReport.DataSources.Add(
                                    new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rdateslogsSource));
                            }
                        }
                        else if (_rdatesSource != null)
                        {
                            lock (_rdatesListAsyn)
                            {
                                _rdatesSource = new List<ReportCriteria>(_rdatesListAsyn.ToArray());
                                this.reportViewer1.LocalReport.DataSources.Add(
                                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rdatesSource));
                            }
                        }
                        else if (_rDayHourBarSource != null)
                        {
                            lock (_rDayHourBarSourceAsyn)
                            {
                                // After the first tick, this field holds a newer copy while the
                                // live reference still points at the list made in SetDataSource.
                                _rDayHourBarSource = new List<ReportCount>(_rDayHourBarSourceAsyn.ToArray());
                                this.reportViewer1.LocalReport.DataSources.Add(
                                new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rDayHourBarSource));
                            }
                        }
                        else if (_rxdatesSource != null)
                        {
                            lock (_rxdatesAsyn)
                            {
                                _rxdatesSource = new List<ReportXCriteria>(_rxdatesAsyn.ToArray());
                                this.reportViewer1.LocalReport.DataSources.Add(
                                    new Microsoft.Reporting.WinForms.ReportDataSource(_dataSourceName, _rxdatesSource));
                            }
                        }

                        // Stamped before RefreshReport, so the label shows the moment the data was
                        // copied.
                        this.toolStripLbLastUpdate.Text = Globalization.sLastUpdated + " " + DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss");

                        this.reportViewer1.RefreshReport();

                        // The counter rises only after a refresh got this far, so memory is freed
                        // again on the third, sixth, ninth and later refreshes.
                        if (++_updateIteration % 3 == 0)
                        {
                            Utilities.FreeMem(false);
                        }


                    }
                    catch (Exception)
                    {
                        // Any failure is logged, and the next tick tries again with the flag
                        // cleared.
                        GARVEDEX.Common.Debug.Error("Failed to Refresh Report");
                    }
                    finally
                    {
                        this._RandomBusy = false;
                    }
                }
            }
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sInterval = toolStripComboBox1.Text;

            if (sInterval == Globalization.sOff)
            {
                //Off
                timer.Enabled = false;
                return;
            }
            // Every choice other than the off text must be a whole number of seconds, or int.Parse
            // throws. For example, 30 becomes an interval of 30000 ms.
            int nInterval = int.Parse(sInterval) * 1000;

            timer.Interval = nInterval;
            timer.Enabled = true;

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a tick from refreshing the report while the form
            // closes.
            timer.Enabled = false;
            this.Close();


        }

        private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Size is stored only for a normal window and only when each side is above 10 pixels,
            // so minimized or maximized bounds do not overwrite the saved graph size.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {

                if (this.Width > 10)
                {
                    _prefs.graphsizex = this.Width;
                }

                if (this.Height > 10)
                {
                    _prefs.graphsizey = this.Height;
                }
            }

            //save last page setup settings
            try
            {
                // Written in the exact order Load reads it. FileMode.Create replaces any older
                // file, and any failure is ignored so closing always completes.
                PageSettings ps = this.reportViewer1.GetPageSettings();

                string PageSetupPathAndFile = Path.Combine(Utilities.GetDataFolder(), "alvr_pgsetup.dat");
                using (FileStream fs = new FileStream(PageSetupPathAndFile, FileMode.Create))
                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    writer.Write(PageSetupFormatTag);
                    writer.Write(ps.Landscape);
                    writer.Write(ps.Margins.Left);
                    writer.Write(ps.Margins.Right);
                    writer.Write(ps.Margins.Top);
                    writer.Write(ps.Margins.Bottom);
                    // BinaryWriter cannot write a null string, so a missing paper name is stored
                    // as empty.
                    writer.Write(ps.PaperSize.PaperName ?? string.Empty);
                    writer.Write(ps.PaperSize.Width);
                    writer.Write(ps.PaperSize.Height);
                }
            }
            catch (SerializationException)
            {
            }
            catch
            {
            }


            Utilities.FreeMem(false);

        }

        private void ReportForm_Shown(object sender, EventArgs e)
        {

            Utilities.FreeMem(false);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLbLastUpdate = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBox1,
            this.toolStripLbLastUpdate,
            this.toolStripSeparator1,
            this.toolStripButton1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            this.toolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox1.Items"),
            resources.GetString("toolStripComboBox1.Items1"),
            resources.GetString("toolStripComboBox1.Items2"),
            resources.GetString("toolStripComboBox1.Items3"),
            resources.GetString("toolStripComboBox1.Items4"),
            resources.GetString("toolStripComboBox1.Items5"),
            resources.GetString("toolStripComboBox1.Items6"),
            resources.GetString("toolStripComboBox1.Items7")});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // toolStripLbLastUpdate
            // 
            this.toolStripLbLastUpdate.Name = "toolStripLbLastUpdate";
            resources.ApplyResources(this.toolStripLbLastUpdate, "toolStripLbLastUpdate");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::ApacheLogsView.Properties.Resources.stop;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            this.reportViewer1.Name = "reportViewer1";
            // 
            // ReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "ReportForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportForm_FormClosed);
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.Shown += new System.EventHandler(this.ReportForm_Shown);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
