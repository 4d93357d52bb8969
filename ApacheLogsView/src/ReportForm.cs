/*
 * Shows one data set in a local ReportViewer report and can refresh it on a timer. A SetData
 * overload stores a snapshot plus its source, Load binds the first non-null snapshot under
 * dataSourceName, and each tick re-copies the source under its lock and re-renders. The interval
 * combo box sets the period in seconds or stops the timer. Closing saves the window size to Prefs
 * and the page settings to a file.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using ApacheLogsView;

public sealed partial class ReportForm : Form {
    /// <summary>
    /// Load and the timer use only the first non-null snapshot, in the order log lines, criteria,
    /// counts, cross criteria.
    /// </summary>
    private List<LogLine> logLines;
    private List<ReportCriteria> criteria;
    private List<ReportXCriteria> xCriteria;
    private List<ReportCount> counts;
    /// <summary>
    /// The caller's lists; each tick locks one while copying it, so writers should lock the same
    /// object.
    /// </summary>
    private List<LogLine> sourceLogLines;
    private List<ReportCriteria> sourceCriteria;
    private List<ReportXCriteria> sourceXCriteria;
    private List<ReportCount> sourceCounts;
    private string dataSourceName;
    private Prefs prefs;
    private string header;
    public string Subtitle;
    private long refreshCount;
    private volatile bool refreshing;
    private IContainer components;
    private ToolStripContainer toolStripContainer;
    private ToolStrip toolStrip;
    private ToolStripLabel intervalLabel;
    private ToolStripComboBox intervalComboBox;
    private Timer refreshTimer;
    private ToolStripSeparator separator;
    private ToolStripButton closeButton;
    private ToolStripLabel lastUpdateLabel;
    private ReportViewer reportViewer;

    /// <summary>
    /// When e is false, the tool strip is hidden and the timer disabled, which leaves a static
    /// report.
    /// </summary>
    public ReportForm(bool e, Prefs f) {
        InitializeComponent();
        prefs = f;
        if (!e) {
            toolStrip.Visible = false;
            refreshTimer.Enabled = false;
        }
        toolStripContainer.ContentPanel.Controls.Add(reportViewer);
        reportViewer.Dock = DockStyle.Fill;
    }

    public void SetData(string e, List<LogLine> f) {
        dataSourceName = e;
        lock (f) {
            // Copying under the caller's lock gives the report a stable list while the source can
            // keep growing.
            logLines = new List<LogLine>(f.ToArray());
            sourceLogLines = f;
        }
    }

    public void SetData(string e, List<ReportCriteria> f) {
        dataSourceName = e;
        lock (f) {
            criteria = new List<ReportCriteria>(f.ToArray());
            sourceCriteria = f;
        }
    }

    public void SetData(string e, List<ReportXCriteria> f) {
        dataSourceName = e;
        lock (f) {
            xCriteria = new List<ReportXCriteria>(f.ToArray());
            sourceXCriteria = f;
        }
    }

    public void SetData(string e, Dictionary<DateTime, ReportCount> f) {
        dataSourceName = e;
        lock (f) {
            counts = new List<ReportCount>(f.Values);
            sourceCounts = counts;
        }
    }

    public string GetHeader() {
        return header;
    }

    public void SetHeader(string e) {
        header = e;
    }

    public string GetSubtitle() {
        return Subtitle;
    }

    public void SetSubtitle(string e) {
        Subtitle = e;
    }

    private void RefreshTimer_Tick(object sender, EventArgs e) {
        // A tick does nothing while the combo box shows the ResourceString275 text, the value that
        // also switches the timer off.
        if (intervalComboBox.Text == LocalizedResources.ResourceString275()) {
            return;
        }
        if (refreshing) {
            return;
        }
        lock (this) {
            if (refreshing) {
                return;
            }
            try {
                refreshing = true;
                // Any rendering in progress is cancelled, waiting up to 50 ms, and the old source
                // is removed before the new snapshot is bound.
                reportViewer.CancelRendering(50);
                reportViewer.LocalReport.DataSources.Clear();
                Utilities.FreeMem(false);
                if (logLines != null) {
                    lock (sourceLogLines) {
                        logLines = new List<LogLine>(sourceLogLines.ToArray());
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, logLines));
                    }
                } else if (criteria != null) {
                    lock (sourceCriteria) {
                        criteria = new List<ReportCriteria>(sourceCriteria.ToArray());
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, criteria));
                    }
                } else if (counts != null) {
                    lock (sourceCounts) {
                        counts = new List<ReportCount>(sourceCounts.ToArray());
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, counts));
                    }
                } else if (xCriteria != null) {
                    lock (sourceXCriteria) {
                        xCriteria = new List<ReportXCriteria>(sourceXCriteria.ToArray());
                        reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, xCriteria));
                    }
                }
                lastUpdateLabel.Text = LocalizedResources.ResourceString277() + ResourceStrings.ResolveString(-1626728604) + DateTime.Now.ToString(ResourceStrings.ResolveString(-1626698796));
                reportViewer.RefreshReport();
                refreshCount++;
                // Memory is freed again on every third refresh: when refreshCount is 3, 6, 9 and
                // so on.
                if (refreshCount % 3 == 0) {
                    Utilities.FreeMem(false);
                }
            } catch (Exception) {
                Debug.Error(ResourceStrings.ResolveString(-1626698775));
            } finally {
                refreshing = false;
            }
        }
    }

    private void IntervalComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        string text = intervalComboBox.Text;
        if (text == LocalizedResources.ResourceString275()) {
            refreshTimer.Enabled = false;
            return;
        }
        // The text is read as whole seconds: "30" gives a 30000 ms interval; non-numeric text
        // throws here.
        refreshTimer.Interval = int.Parse(text) * 1000;
        refreshTimer.Enabled = true;
    }

    private void CloseButton_Click(object sender, EventArgs e) {
        refreshTimer.Enabled = false;
        Close();
    }

    private void ReportForm_FormClosed(object sender, FormClosedEventArgs e) {
        // The size is stored only when the window state is Normal, and widths or heights of 10 or
        // less are ignored.
        if (WindowState == FormWindowState.Normal) {
            if (Width > 10) {
                prefs.graphsizex = Width;
            }
            if (Height > 10) {
                prefs.graphsizey = Height;
            }
        }
        // The page settings are serialized to a file in the data folder, replacing any earlier
        // copy; every failure is swallowed so that closing still completes.
        try {
            PageSettings pageSettings = reportViewer.GetPageSettings();
            using (FileStream stream = new FileStream(Path.Combine(Utilities.GetDataFolder(), ResourceStrings.ResolveString(-1626699166)), FileMode.Create)) {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, pageSettings);
            }
        } catch (SerializationException) {
        } catch {
        }
        Utilities.FreeMem(false);
    }

    /// <summary>
    /// Titles the window with the header (and subtitle), then shows the data given to SetData:
    /// the first non-null set, in the order the timer refreshes them.
    /// </summary>
    private void ReportForm_Load(object sender, EventArgs e) {
        Text = string.IsNullOrEmpty(Subtitle) ? header : header + " :: " + Subtitle;
        if (logLines != null) {
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, logLines));
        } else if (criteria != null) {
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, criteria));
        } else if (counts != null) {
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, counts));
        } else if (xCriteria != null) {
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, xCriteria));
        }
        reportViewer.RefreshReport();
    }

    private void ReportForm_Shown(object sender, EventArgs e) {
        Utilities.FreeMem(false);
    }

    protected override void Dispose(bool e) {
        if (e && components != null) {
            components.Dispose();
        }
        base.Dispose(e);
    }

    /// <summary>
    /// Applies resources to every control, fills the interval list from the resource file, and
    /// wires the tick, selection, close and form events. The timer is added to components, so
    /// Dispose releases it.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm));
        toolStripContainer = new ToolStripContainer();
        toolStrip = new ToolStrip();
        intervalLabel = new ToolStripLabel();
        intervalComboBox = new ToolStripComboBox();
        lastUpdateLabel = new ToolStripLabel();
        separator = new ToolStripSeparator();
        closeButton = new ToolStripButton();
        refreshTimer = new Timer(components);
        reportViewer = new ReportViewer();
        toolStripContainer.TopToolStripPanel.SuspendLayout();
        toolStripContainer.SuspendLayout();
        toolStrip.SuspendLayout();
        SuspendLayout();

        resources.ApplyResources(toolStripContainer.ContentPanel, ResourceStrings.ResolveString(-1626698870));
        string containerName = ResourceStrings.ResolveString(-1626698829);
        resources.ApplyResources(toolStripContainer, containerName);
        toolStripContainer.Name = containerName;
        toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);

        string toolStripName = ResourceStrings.ResolveString(-1626723304);
        resources.ApplyResources(toolStrip, toolStripName);
        toolStrip.Items.AddRange(new ToolStripItem[] { intervalLabel, intervalComboBox, lastUpdateLabel, separator, closeButton });
        toolStrip.Name = toolStripName;

        string intervalLabelName = ResourceStrings.ResolveString(-1626704707);
        intervalLabel.Name = intervalLabelName;
        resources.ApplyResources(intervalLabel, intervalLabelName);

        string intervalComboBoxName = ResourceStrings.ResolveString(-1626698935);
        intervalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        resources.ApplyResources(intervalComboBox, intervalComboBoxName);
        intervalComboBox.Items.AddRange(new object[] {
            resources.GetString(ResourceStrings.ResolveString(-1626698912)),
            resources.GetString(ResourceStrings.ResolveString(-1626699007)),
            resources.GetString(ResourceStrings.ResolveString(-1626698975)),
            resources.GetString(ResourceStrings.ResolveString(-1626699583)),
            resources.GetString(ResourceStrings.ResolveString(-1626699551)),
            resources.GetString(ResourceStrings.ResolveString(-1626699647)),
            resources.GetString(ResourceStrings.ResolveString(-1626699615)),
            resources.GetString(ResourceStrings.ResolveString(-1626699711))
        });
        intervalComboBox.Name = intervalComboBoxName;
        intervalComboBox.SelectedIndexChanged += IntervalComboBox_SelectedIndexChanged;

        string lastUpdateLabelName = ResourceStrings.ResolveString(-1626699679);
        lastUpdateLabel.Name = lastUpdateLabelName;
        resources.ApplyResources(lastUpdateLabel, lastUpdateLabelName);

        string separatorName = ResourceStrings.ResolveString(-1626725638);
        separator.Name = separatorName;
        resources.ApplyResources(separator, separatorName);

        string closeButtonName = ResourceStrings.ResolveString(-1626699771);
        closeButton.Image = LocalizedResources.ResourceBitmap004();
        resources.ApplyResources(closeButton, closeButtonName);
        closeButton.Name = closeButtonName;
        closeButton.Click += CloseButton_Click;

        refreshTimer.Tick += RefreshTimer_Tick;

        string reportViewerName = ResourceStrings.ResolveString(-1626699746);
        resources.ApplyResources(reportViewer, reportViewerName);
        reportViewer.Name = reportViewerName;

        resources.ApplyResources(this, ResourceStrings.ResolveString(-1626719300));
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(toolStripContainer);
        Name = ResourceStrings.ResolveString(-1626699734);
        FormClosed += ReportForm_FormClosed;
        Load += ReportForm_Load;
        Shown += ReportForm_Shown;
        toolStripContainer.TopToolStripPanel.ResumeLayout(false);
        toolStripContainer.TopToolStripPanel.PerformLayout();
        toolStripContainer.ResumeLayout(false);
        toolStripContainer.PerformLayout();
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        ResumeLayout(false);
    }
}
