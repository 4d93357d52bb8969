/*
 * Runs a modal settings dialog that copies a Prefs object into tabbed controls on Load, lets the
 * user edit them, and writes them back into that Prefs only when Save is pressed. The static Edit
 * method creates the form, sets unlocked mode before showing it, and returns the edited prefs on
 * OK or the passed settings otherwise. Until Save, colors live in button BackColor values, the
 * chosen font lives in a private converter string, and log columns live in a checked ListView
 * whose item tags point back to prefs.logColumns. On Shown the form requests the GeoIP database
 * version from the web, and the callback reports whether it differs from the local one.
 */
using GARVEDEX.Parser;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Settings form
/// </summary>
public sealed class OptionsForm : Form
{
    // шрифт
    private string fontString = String.Empty;

    // настройки программы
    private Prefs prefs;

    // режим без проверки ключа и обновлений
    private bool unlocked;

    // Designer
    private IContainer components;
    private CheckBox checkUpdates;
    private Button buttonSave;
    private Button buttonCancel;
    private CheckBox truncateLogs;
    private CheckBox monitorFiles;
    private CheckBox scrollLast;
    /// <summary>
    /// Its text is parsed as an integer on Save, with 30 used when parsing fails and 3 as the
    /// lowest value kept.
    /// </summary>
    private TextBox refreshTimeout;
    private Label label1;
    private Label label2;
    private TabControl tabs;
    private TabPage tabGeneral;
    private TabPage tabColors;
    private Button color1xx;
    private ColorDialog colorDialog;
    private GroupBox httpGroup;
    private Button color5xx;
    private Button color2xx;
    private Button color4xx;
    private Button color3xx;
    private Label label5;
    /// <summary>
    /// Shows the truncate size in units of 1024 bytes; Save multiplies it back into bytes.
    /// </summary>
    private TextBox truncateSize;
    private GroupBox groupRefresh;
    private GroupBox groupBox2;
    private Label label6;
    private Label label7;
    private TabPage tabStatistics;
    /// <summary>
    /// The designer sets a minimum of 5 and an initial value of 10, which Load replaces with
    /// prefs.topNumber.
    /// </summary>
    private NumericUpDown topNumber;
    private Label label8;
    private GroupBox groupBox6;
    private RadioButton radioStatFull;
    private RadioButton radioStatShort;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private GroupBox ecGroup;
    private Button ec5;
    private Button ec8;
    private Button ec6;
    private Button ec7;
    private Button ec4;
    private Button ec3;
    private Button ec2;
    private Button ec1;
    private Label label12;
    private TabPage tabLogFormat;
    private GroupBox columnsGroup;
    /// <summary>
    /// Each item's Tag holds the LogColumnDef of the prefs column it stands for, which Save uses to
    /// match items back to columns.
    /// </summary>
    private ListView columnsList;
    private ColumnHeader columnHeader1;
    private Label label10;
    private CheckBox autoRefresh;
    private TabPage tabReports;
    private GroupBox groupBox7;
    private RadioButton radioRepFull;
    private RadioButton radioRepShort;
    private Label label14;
    private Label label13;
    private Button buttonDefaultCols;
    private CheckBox cbParseCustomCols;
    private TabPage tabFonts;
    private GroupBox groupBox4;
    private Button buttonFont;
    private Label fontLabel;
    private FontDialog fontDialog;
    private Button buttonResetFont;
    private Label label9;
    private TabPage tabGeoIP;
    private Label maxmindLabel;
    private Button buttonMaxmind;
    private RadioButton radioCity;
    private RadioButton radioCountry;
    private Label versionLabel;
    private LinkLabel linkMaxmind;
    private Label label20;
    private Label label17;
    private Label label19;


    #region Construct

    /// <summary>
    /// Gets the settings
    /// </summary>
    public OptionsForm(Prefs settings)
    {
        prefs = settings;
        InitializeComponent();
        // Sets the enabled state for the unchecked designer defaults; Load later changes Checked
        // and raises CheckedChanged only when a value actually changes, so without these calls a
        // false pref would leave the dependent fields enabled.
        TruncateLogsCheckedChanged(null, null);
        AutoRefreshCheckedChanged(null, null);
    }

    #endregion


    #region Events

    /// <summary>
    /// Cancel settings
    /// </summary>
    private void ButtonCancelClick(object sender, EventArgs e)
    {
        // The designer also assigns DialogResult.Cancel to this button and makes it the form's
        // CancelButton, so Escape ends up here too.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Save settings
    /// </summary>
    private void ButtonSaveClick(object sender, EventArgs e)
    {
        prefs.checkupdates = checkUpdates.Checked;
        prefs.trunctateLogs = truncateLogs.Checked;
        prefs.monitorAuto = monitorFiles.Checked;
        prefs.refreshAuto = autoRefresh.Checked;
        prefs.scroll_last = scrollLast.Checked;

        try
        {
            // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, so the catch
            // supplies 30.
            prefs.refreshtimeout = Convert.ToInt32(refreshTimeout.Text);
        }
        catch
        {
            prefs.refreshtimeout = 30;
        }

        // Low and negative values are raised to 3; for example "1" becomes 3, while "abc" first
        // becomes 30 and is kept.
        if (prefs.refreshtimeout < 3)
        {
            prefs.refreshtimeout = 3;
        }

        try
        {
            // Converts the entered amount to bytes; for example "512" is stored as 524288.
            prefs.truncateSize = Convert.ToInt32(truncateSize.Text) * 1024;
        }
        catch
        {
            // Unparsable text falls back to 3048 units, which is 3121152 bytes.
            prefs.truncateSize = 3048 * 1024;
        }

        // NumericUpDown.Value is a decimal, so it is converted to the int that Prefs holds.
        prefs.topNumber = Convert.ToInt32(topNumber.Value);

        prefs.C1xx = color1xx.BackColor;
        prefs.C2xx = color2xx.BackColor;
        prefs.C3xx = color3xx.BackColor;
        prefs.C4xx = color4xx.BackColor;
        prefs.C5xx = color5xx.BackColor;

        prefs.EC1 = ec1.BackColor;
        prefs.EC2 = ec2.BackColor;
        prefs.EC3 = ec3.BackColor;
        prefs.EC4 = ec4.BackColor;
        prefs.EC5 = ec5.BackColor;
        prefs.EC6 = ec6.BackColor;
        prefs.EC7 = ec7.BackColor;
        prefs.EC8 = ec8.BackColor;


        if (radioStatFull.Checked)
        {
            prefs.statFull = true;
        }
        else
        {
            prefs.statFull = false;
        }


        if (radioRepFull.Checked)
        {
            prefs.repFull = true;
        }
        else
        {
            prefs.repFull = false;
        }


        // запоминаем столбцы журнала
        foreach (ListViewItem item in columnsList.Items)
        {
            // The Tag set in FillColumnsList ties each list row to its column, so the order of the
            // list does not matter.
            GARVEDEX.Parser.LogColumnDef def = (GARVEDEX.Parser.LogColumnDef)item.Tag;
            foreach (GARVEDEX.Parser.LogColumn column in prefs.logColumns)
            {
                if (def == column.Column)
                {
                    if (item.Checked)
                    {
                        // A checked item stores 1 and an unchecked one stores -1; because Load
                        // treats any Show of 0 or more as checked, a saved 0 comes back as 1.
                        column.Show = 1;
                    }
                    else
                    {
                        column.Show = -1;
                    }
                }
            }
        }
        // Runs on the whole column list after all visibility flags are set and may replace it
        // through the ref parameter.
        GARVEDEX.Parser.LogColumn.CheckLogColumns(ref prefs.logColumns);

        prefs.parseCustomColumns = cbParseCustomCols.Checked;
        prefs.useCity = radioCity.Checked;
        // An empty fontString is stored as is, and Load skips empty or whitespace values, which
        // keeps the default font.
        prefs.font = fontString;

        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Диалог настроек
    /// </summary>
    public static Prefs Edit(Prefs settings, bool unlockedMode)
    {
        OptionsForm form = new OptionsForm(settings);
        // Must be set before ShowDialog, because the Load handler that reads it runs during
        // ShowDialog.
        form.unlocked = unlockedMode;

        if (form.ShowDialog() == DialogResult.OK)
        {
            // Only reached when ButtonSaveClick has set DialogResult.OK after writing every
            // control back into prefs.
            return form.prefs;
        }
        else
        {
            // Cancel or closing the window returns the settings object that was passed in.
            return settings;
        }
    }

    /// <summary>
    /// Form Load Event
    /// </summary>
    private void OptionsFormLoad(object sender, EventArgs e)
    {
        truncateLogs.Checked = prefs.trunctateLogs;
        checkUpdates.Checked = prefs.checkupdates;
        monitorFiles.Checked = prefs.monitorAuto;
        autoRefresh.Checked = prefs.refreshAuto;
        scrollLast.Checked = prefs.scroll_last;

        // The timeout is shown as plain integer text, which ButtonSaveClick parses again.
        refreshTimeout.Text = prefs.refreshtimeout.ToString();

        try
        {
            // Integer division turns bytes into the units shown; for example 3121152 becomes 3048,
            // and any remainder under 1024 is dropped.
            int size = prefs.truncateSize / 1024;
            truncateSize.Text = size.ToString();
        }
        catch (Exception)
        {
            truncateSize.Text = ResourceStrings.ResolveString(-1626686713);
        }

        color1xx.BackColor = prefs.C1xx;
        color2xx.BackColor = prefs.C2xx;
        color3xx.BackColor = prefs.C3xx;
        color4xx.BackColor = prefs.C4xx;
        color5xx.BackColor = prefs.C5xx;

        ec1.BackColor = prefs.EC1;
        ec2.BackColor = prefs.EC2;
        ec3.BackColor = prefs.EC3;
        ec4.BackColor = prefs.EC4;
        ec5.BackColor = prefs.EC5;
        ec6.BackColor = prefs.EC6;
        ec7.BackColor = prefs.EC7;
        ec8.BackColor = prefs.EC8;

        // Assigning a value outside the control's range makes NumericUpDown throw, so
        // prefs.topNumber must be at least 5.
        topNumber.Value = prefs.topNumber;

        if (prefs.statFull)
        {
            // Only one radio button of each pair is set, and the other in the same group box
            // clears automatically.
            radioStatFull.Checked = true;
        }
        else
        {
            radioStatShort.Checked = true;
        }

        if (prefs.repFull)
        {
            radioRepFull.Checked = true;
        }
        else
        {
            radioRepShort.Checked = true;
        }

        cbParseCustomCols.Checked = prefs.parseCustomColumns;
        // FillColumnsList can also write default columns into prefs when the list is null or
        // empty.
        this.FillColumnsList();

        // Both radio buttons are set explicitly, so exactly one of the pair is checked whatever
        // the prior state.
        radioCountry.Checked = !prefs.useCity;
        radioCity.Checked = prefs.useCity;

        if (!string.IsNullOrWhiteSpace(prefs.font))
        {
            fontString = prefs.font;
            // Parses the string that ButtonFontClick produced with the same Font converter, so the
            // value round-trips.
            System.Drawing.Font font = (System.Drawing.Font)TypeDescriptor.GetConverter(typeof(System.Drawing.Font)).ConvertFromString(fontString);
            fontLabel.Text = font.Name + ResourceStrings.ResolveString(-1626728604) + font.Size;
            fontLabel.Font = font;
        }

        // проверяем активность ключа
        if (String.IsNullOrWhiteSpace(prefs.Key) && !unlocked)
        {
            // The City option is disabled when there is no key and the form is not in unlocked
            // mode; the database check below runs only when a key exists or unlocked mode is on.
            radioCity.Enabled = false;
            maxmindLabel.Text = ResourceStrings.ResolveString(-1626686708);
        }
        else if (!GARVEDEX.Common.GeoIPUpdate.DBExists())
        {
            // With a key or unlocked mode but no local database, City is disabled as well, with a
            // different message.
            maxmindLabel.Text = ResourceStrings.ResolveString(-1626687257);
            radioCity.Enabled = false;
        }

        if (unlocked)
        {
            // Hidden in unlocked mode; its value still comes from prefs, so Save writes the same
            // value back.
            checkUpdates.Visible = false;
        }
    }

    /// <summary>
    /// Form Shown
    /// </summary>
    private void OptionsFormShown(object sender, EventArgs e)
    {
        // Started on Shown rather than Load, so the form appears before the request finishes;
        // WebVersionCompleted handles the result.
        GARVEDEX.Common.GeoIPUpdate.GetWebVersion(WebVersionCompleted);
    }

    /// <summary>
    /// Завершение загрузки версии базы GeoIP
    /// </summary>
    private void WebVersionCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
    {
        try
        {
            // A failed download leaves the version label blank instead of showing an error.
            if (e.Error != null)
            {
                versionLabel.Text = String.Empty;
                return;
            }

            string version = e.Result;
            // Compares the downloaded text with the local version string exactly; any difference
            // shows the web version next to a resolved prefix.
            if (GARVEDEX.Common.GeoIPUpdate.GetCurrentVersion() != version)
            {
                versionLabel.Text = ResourceStrings.ResolveString(-1626687343) + version;
            }
            else
            {
                versionLabel.Text = ResourceStrings.ResolveString(-1626687319);
            }
        }
        catch (Exception)
        {
            // Any exception while reading the result or the local version also blanks the label.
            versionLabel.Text = String.Empty;
        }
    }

    /// <summary>
    /// Заполняет список столбцов в окне настроек из класса столбцов настроек
    /// </summary>
    private void FillColumnsList()
    {
        // A null or empty column list is replaced with defaults, and the replacement is written
        // into prefs itself.
        if (prefs.logColumns == null || prefs.logColumns.Count <= 0)
        {
            // значения по умолчанию
            prefs.logColumns = GARVEDEX.Parser.LogColumn.ResetLogColumns();
        }

        foreach (GARVEDEX.Parser.LogColumn column in prefs.logColumns)
        {
            string name = GARVEDEX.Parser.LogColumn.GetColumnName(column.Column);
            ListViewItem item = new ListViewItem(new string[] { name });
            // Show values of 0 or more count as visible, and negative values count as hidden.
            item.Checked = (column.Show >= 0 ? true : false);
            item.Tag = column.Column;

            columnsList.Items.Add(item);
        }
    }

    /// <summary>
    /// Выбор цвета
    /// </summary>
    private void ColorButtonClick(object sender, EventArgs e)
    {
        // Shared by all thirteen color buttons, five for HTTP classes and eight under ecGroup, so
        // the sender tells which color to edit.
        Button button = (Button)sender;
        colorDialog.Color = button.BackColor;

        // Cancelling the dialog leaves the button's color unchanged; a chosen color reaches prefs
        // only on Save.
        if (colorDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        button.BackColor = colorDialog.Color;
    }

    /// <summary>
    /// Доступность полей обрезки
    /// </summary>
    private void TruncateLogsCheckedChanged(object sender, EventArgs e)
    {
        // The size box and its two labels follow the truncate checkbox.
        bool enabled = truncateLogs.Checked;
        truncateSize.Enabled = enabled;
        label6.Enabled = enabled;
        label5.Enabled = enabled;
    }

    /// <summary>
    /// Доступность полей обновления
    /// </summary>
    private void AutoRefreshCheckedChanged(object sender, EventArgs e)
    {
        // Scroll-to-last and the timeout only apply when auto refresh is on.
        scrollLast.Enabled = autoRefresh.Checked;
        refreshTimeout.Enabled = autoRefresh.Checked;
    }

    /// <summary>
    /// Клик на сброс колонок
    /// </summary>
    private void ButtonDefaultColsClick(object sender, EventArgs e)
    {
        // Only Yes resets; No and Cancel leave everything as it was.
        DialogResult answer = MessageBox.Show(this, LocalizedResources.ResourceString269(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (answer == DialogResult.Yes)
        {
            // сбрасываем колонки в журнале и колонки вывода в список
            prefs.logColumns = null;
            // The list is cleared before refilling so rows are not doubled; FillColumnsList sees
            // the null list and rebuilds defaults.
            columnsList.Items.Clear();
            this.FillColumnsList();

            // запрещаем разбор нестандартных колонок
            cbParseCustomCols.Checked = false;

            // пишем сразу
            PrefsColumns columns = new PrefsColumns();
            // Writes a new column file at once, so this part of the reset stays even if the dialog
            // is then cancelled.
            PrefsColumns.Save(PrefsColumns.Filename, columns);

            MessageBox.Show(this, LocalizedResources.ResourceString270(), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Shows the Font dialog window
    /// </summary>
    private void ButtonFontClick(object sender, EventArgs e)
    {
        // With no saved font, the dialog starts from the form's own font.
        if (string.IsNullOrWhiteSpace(fontString))
        {
            fontDialog.Font = this.Font;
        }
        else
        {
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            fontDialog.Font = (System.Drawing.Font)converter.ConvertFromString(fontString);
        }

        if (fontDialog.ShowDialog() == DialogResult.OK)
        {
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            // The font is kept as a converter string and reaches prefs.font only on Save.
            fontString = converter.ConvertToString(fontDialog.Font);
            fontLabel.Text = fontDialog.Font.Name + ResourceStrings.ResolveString(-1626728604) + fontDialog.Font.Size;
            fontLabel.Font = fontDialog.Font;
        }
    }

    /// <summary>
    /// Сброс шрифта
    /// </summary>
    private void ButtonResetFontClick(object sender, EventArgs e)
    {
        // An empty string means the default font, matching the empty check in Load and
        // ButtonFontClick.
        fontString = String.Empty;
        fontLabel.Text = ResourceStrings.ResolveString(-1626687409);
        fontLabel.Font = this.Font;
    }

    /// <summary>
    /// Starts the database tool next to the program
    /// </summary>
    private void ButtonMaxmindClick(object sender, EventArgs e)
    {
        MessageBox.Show(this, ResourceStrings.ResolveString(-1626687391), ResourceStrings.ResolveString(-1626720142), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        // Starts a program from the directory of the running executable, using a name from the
        // resource strings.
        Process.Start(Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), ResourceStrings.ResolveString(-1626687447)));
    }

    /// <summary>
    /// Go to MaxMind
    /// </summary>
    private void LinkMaxmindClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Passes a resolved string to Process.Start, which hands it to the shell to open.
        Process.Start(ResourceStrings.ResolveString(-1626687040));
    }

    #endregion

    /// <summary>
    /// Unmanaged resources to be released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Releases the designer's component container only during an explicit dispose, before the
        // base Form cleanup.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer support
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
        checkUpdates = new CheckBox();
        buttonSave = new Button();
        buttonCancel = new Button();
        truncateLogs = new CheckBox();
        monitorFiles = new CheckBox();
        scrollLast = new CheckBox();
        refreshTimeout = new TextBox();
        label1 = new Label();
        label2 = new Label();
        tabs = new TabControl();
        tabGeneral = new TabPage();
        groupBox2 = new GroupBox();
        label6 = new Label();
        label5 = new Label();
        truncateSize = new TextBox();
        groupRefresh = new GroupBox();
        autoRefresh = new CheckBox();
        tabFonts = new TabPage();
        groupBox4 = new GroupBox();
        label9 = new Label();
        buttonResetFont = new Button();
        buttonFont = new Button();
        fontLabel = new Label();
        tabReports = new TabPage();
        groupBox7 = new GroupBox();
        label14 = new Label();
        radioRepFull = new RadioButton();
        radioRepShort = new RadioButton();
        tabStatistics = new TabPage();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        groupBox6 = new GroupBox();
        label13 = new Label();
        radioStatFull = new RadioButton();
        radioStatShort = new RadioButton();
        topNumber = new NumericUpDown();
        label8 = new Label();
        tabColors = new TabPage();
        ecGroup = new GroupBox();
        label12 = new Label();
        ec5 = new Button();
        ec8 = new Button();
        ec6 = new Button();
        ec7 = new Button();
        ec4 = new Button();
        ec3 = new Button();
        ec2 = new Button();
        ec1 = new Button();
        httpGroup = new GroupBox();
        label7 = new Label();
        color5xx = new Button();
        color2xx = new Button();
        color4xx = new Button();
        color3xx = new Button();
        color1xx = new Button();
        tabLogFormat = new TabPage();
        columnsGroup = new GroupBox();
        cbParseCustomCols = new CheckBox();
        buttonDefaultCols = new Button();
        label10 = new Label();
        columnsList = new ListView();
        columnHeader1 = new ColumnHeader();
        tabGeoIP = new TabPage();
        label19 = new Label();
        label17 = new Label();
        linkMaxmind = new LinkLabel();
        label20 = new Label();
        versionLabel = new Label();
        maxmindLabel = new Label();
        buttonMaxmind = new Button();
        radioCity = new RadioButton();
        radioCountry = new RadioButton();
        colorDialog = new ColorDialog();
        fontDialog = new FontDialog();
        this.tabs.SuspendLayout();
        this.tabGeneral.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupRefresh.SuspendLayout();
        this.tabFonts.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.tabReports.SuspendLayout();
        this.groupBox7.SuspendLayout();
        this.tabStatistics.SuspendLayout();
        this.groupBox6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.topNumber)).BeginInit();
        this.tabColors.SuspendLayout();
        this.ecGroup.SuspendLayout();
        this.httpGroup.SuspendLayout();
        this.tabLogFormat.SuspendLayout();
        this.columnsGroup.SuspendLayout();
        this.tabGeoIP.SuspendLayout();
        this.SuspendLayout();
        // 
        // checkUpdates
        // 
        resources.ApplyResources(this.checkUpdates, ResourceStrings.ResolveString(-1626687005));
        this.checkUpdates.Name = ResourceStrings.ResolveString(-1626687005);
        this.checkUpdates.UseVisualStyleBackColor = true;
        // 
        // buttonSave
        // 
        resources.ApplyResources(this.buttonSave, ResourceStrings.ResolveString(-1626686991));
        this.buttonSave.Name = ResourceStrings.ResolveString(-1626686991);
        this.buttonSave.UseVisualStyleBackColor = true;
        this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
        // 
        // buttonCancel
        // 
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.buttonCancel, ResourceStrings.ResolveString(-1626719747));
        this.buttonCancel.Name = ResourceStrings.ResolveString(-1626719747);
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
        // 
        // truncateLogs
        // 
        resources.ApplyResources(this.truncateLogs, ResourceStrings.ResolveString(-1626687099));
        this.truncateLogs.Name = ResourceStrings.ResolveString(-1626687099);
        this.truncateLogs.UseVisualStyleBackColor = true;
        this.truncateLogs.CheckedChanged += new System.EventHandler(this.TruncateLogsCheckedChanged);
        // 
        // monitorFiles
        // 
        resources.ApplyResources(this.monitorFiles, ResourceStrings.ResolveString(-1626687086));
        this.monitorFiles.Name = ResourceStrings.ResolveString(-1626687086);
        this.monitorFiles.UseVisualStyleBackColor = true;
        // 
        // scrollLast
        // 
        resources.ApplyResources(this.scrollLast, ResourceStrings.ResolveString(-1626687072));
        this.scrollLast.Name = ResourceStrings.ResolveString(-1626687072);
        this.scrollLast.UseVisualStyleBackColor = true;
        // 
        // refreshTimeout
        // 
        resources.ApplyResources(this.refreshTimeout, ResourceStrings.ResolveString(-1626687045));
        this.refreshTimeout.Name = ResourceStrings.ResolveString(-1626687045);
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, ResourceStrings.ResolveString(-1626719622));
        this.label1.Name = ResourceStrings.ResolveString(-1626719622);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, ResourceStrings.ResolveString(-1626719731));
        this.label2.Name = ResourceStrings.ResolveString(-1626719731);
        // 
        // tabs
        // 
        this.tabs.Controls.Add(this.tabGeneral);
        this.tabs.Controls.Add(this.tabFonts);
        this.tabs.Controls.Add(this.tabReports);
        this.tabs.Controls.Add(this.tabStatistics);
        this.tabs.Controls.Add(this.tabColors);
        this.tabs.Controls.Add(this.tabLogFormat);
        this.tabs.Controls.Add(this.tabGeoIP);
        resources.ApplyResources(this.tabs, ResourceStrings.ResolveString(-1626726489));
        this.tabs.Name = ResourceStrings.ResolveString(-1626726489);
        this.tabs.SelectedIndex = 0;
        // 
        // tabGeneral
        // 
        this.tabGeneral.Controls.Add(this.groupBox2);
        this.tabGeneral.Controls.Add(this.groupRefresh);
        this.tabGeneral.Controls.Add(this.checkUpdates);
        resources.ApplyResources(this.tabGeneral, ResourceStrings.ResolveString(-1626687157));
        this.tabGeneral.Name = ResourceStrings.ResolveString(-1626687157);
        this.tabGeneral.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.label6);
        this.groupBox2.Controls.Add(this.monitorFiles);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.truncateSize);
        this.groupBox2.Controls.Add(this.truncateLogs);
        resources.ApplyResources(this.groupBox2, ResourceStrings.ResolveString(-1626687140));
        this.groupBox2.Name = ResourceStrings.ResolveString(-1626687140);
        this.groupBox2.TabStop = false;
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, ResourceStrings.ResolveString(-1626687124));
        this.label6.Name = ResourceStrings.ResolveString(-1626687124);
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, ResourceStrings.ResolveString(-1626687112));
        this.label5.Name = ResourceStrings.ResolveString(-1626687112);
        // 
        // truncateSize
        // 
        resources.ApplyResources(this.truncateSize, ResourceStrings.ResolveString(-1626687213));
        this.truncateSize.Name = ResourceStrings.ResolveString(-1626687213);
        // 
        // groupRefresh
        // 
        this.groupRefresh.Controls.Add(this.autoRefresh);
        this.groupRefresh.Controls.Add(this.scrollLast);
        this.groupRefresh.Controls.Add(this.refreshTimeout);
        this.groupRefresh.Controls.Add(this.label1);
        resources.ApplyResources(this.groupRefresh, ResourceStrings.ResolveString(-1626687186));
        this.groupRefresh.Name = ResourceStrings.ResolveString(-1626687186);
        this.groupRefresh.TabStop = false;
        // 
        // autoRefresh
        // 
        resources.ApplyResources(this.autoRefresh, ResourceStrings.ResolveString(-1626687170));
        this.autoRefresh.Name = ResourceStrings.ResolveString(-1626687170);
        this.autoRefresh.UseVisualStyleBackColor = true;
        this.autoRefresh.CheckedChanged += new System.EventHandler(this.AutoRefreshCheckedChanged);
        // 
        // tabFonts
        // 
        this.tabFonts.Controls.Add(this.groupBox4);
        resources.ApplyResources(this.tabFonts, ResourceStrings.ResolveString(-1626685752));
        this.tabFonts.Name = ResourceStrings.ResolveString(-1626685752);
        this.tabFonts.UseVisualStyleBackColor = true;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.label9);
        this.groupBox4.Controls.Add(this.buttonResetFont);
        this.groupBox4.Controls.Add(this.buttonFont);
        this.groupBox4.Controls.Add(this.fontLabel);
        resources.ApplyResources(this.groupBox4, ResourceStrings.ResolveString(-1626685735));
        this.groupBox4.Name = ResourceStrings.ResolveString(-1626685735);
        this.groupBox4.TabStop = false;
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, ResourceStrings.ResolveString(-1626685719));
        this.label9.Name = ResourceStrings.ResolveString(-1626685719);
        // 
        // buttonResetFont
        // 
        resources.ApplyResources(this.buttonResetFont, ResourceStrings.ResolveString(-1626685700));
        this.buttonResetFont.Name = ResourceStrings.ResolveString(-1626685700);
        this.buttonResetFont.UseVisualStyleBackColor = true;
        this.buttonResetFont.Click += new System.EventHandler(this.ButtonResetFontClick);
        // 
        // buttonFont
        // 
        resources.ApplyResources(this.buttonFont, ResourceStrings.ResolveString(-1626685815));
        this.buttonFont.Name = ResourceStrings.ResolveString(-1626685815);
        this.buttonFont.UseVisualStyleBackColor = true;
        this.buttonFont.Click += new System.EventHandler(this.ButtonFontClick);
        // 
        // fontLabel
        // 
        resources.ApplyResources(this.fontLabel, ResourceStrings.ResolveString(-1626685787));
        this.fontLabel.Name = ResourceStrings.ResolveString(-1626685787);
        // 
        // tabReports
        // 
        this.tabReports.Controls.Add(this.groupBox7);
        resources.ApplyResources(this.tabReports, ResourceStrings.ResolveString(-1626685784));
        this.tabReports.Name = ResourceStrings.ResolveString(-1626685784);
        this.tabReports.UseVisualStyleBackColor = true;
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.label14);
        this.groupBox7.Controls.Add(this.radioRepFull);
        this.groupBox7.Controls.Add(this.radioRepShort);
        resources.ApplyResources(this.groupBox7, ResourceStrings.ResolveString(-1626685767));
        this.groupBox7.Name = ResourceStrings.ResolveString(-1626685767);
        this.groupBox7.TabStop = false;
        // 
        // label14
        // 
        resources.ApplyResources(this.label14, ResourceStrings.ResolveString(-1626719319));
        this.label14.Name = ResourceStrings.ResolveString(-1626719319);
        // 
        // radioRepFull
        // 
        resources.ApplyResources(this.radioRepFull, ResourceStrings.ResolveString(-1626685879));
        this.radioRepFull.Name = ResourceStrings.ResolveString(-1626685879);
        this.radioRepFull.TabStop = true;
        this.radioRepFull.UseVisualStyleBackColor = true;
        // 
        // radioRepShort
        // 
        resources.ApplyResources(this.radioRepShort, ResourceStrings.ResolveString(-1626685863));
        this.radioRepShort.Name = ResourceStrings.ResolveString(-1626685863);
        this.radioRepShort.TabStop = true;
        this.radioRepShort.UseVisualStyleBackColor = true;
        // 
        // tabStatistics
        // 
        this.tabStatistics.Controls.Add(this.labelControl1);
        this.tabStatistics.Controls.Add(this.groupBox6);
        this.tabStatistics.Controls.Add(this.topNumber);
        this.tabStatistics.Controls.Add(this.label8);
        resources.ApplyResources(this.tabStatistics, ResourceStrings.ResolveString(-1626685834));
        this.tabStatistics.Name = ResourceStrings.ResolveString(-1626685834);
        this.tabStatistics.UseVisualStyleBackColor = true;
        // 
        // labelControl1
        // 
        resources.ApplyResources(this.labelControl1, ResourceStrings.ResolveString(-1626721942));
        this.labelControl1.Name = ResourceStrings.ResolveString(-1626721942);
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.label13);
        this.groupBox6.Controls.Add(this.radioStatFull);
        this.groupBox6.Controls.Add(this.radioStatShort);
        resources.ApplyResources(this.groupBox6, ResourceStrings.ResolveString(-1626685945));
        this.groupBox6.Name = ResourceStrings.ResolveString(-1626685945);
        this.groupBox6.TabStop = false;
        // 
        // label13
        // 
        resources.ApplyResources(this.label13, ResourceStrings.ResolveString(-1626685929));
        this.label13.Name = ResourceStrings.ResolveString(-1626685929);
        // 
        // radioStatFull
        // 
        resources.ApplyResources(this.radioStatFull, ResourceStrings.ResolveString(-1626685926));
        this.radioStatFull.Name = ResourceStrings.ResolveString(-1626685926);
        this.radioStatFull.TabStop = true;
        this.radioStatFull.UseVisualStyleBackColor = true;
        // 
        // radioStatShort
        // 
        resources.ApplyResources(this.radioStatShort, ResourceStrings.ResolveString(-1626685911));
        this.radioStatShort.Name = ResourceStrings.ResolveString(-1626685911);
        this.radioStatShort.TabStop = true;
        this.radioStatShort.UseVisualStyleBackColor = true;
        // 
        // topNumber
        // 
        resources.ApplyResources(this.topNumber, ResourceStrings.ResolveString(-1626685499));
        this.topNumber.Minimum = new decimal(new int[] {
        5,
        0,
        0,
        0});
        this.topNumber.Name = ResourceStrings.ResolveString(-1626685499);
        this.topNumber.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        // 
        // label8
        // 
        resources.ApplyResources(this.label8, ResourceStrings.ResolveString(-1626719265));
        this.label8.Name = ResourceStrings.ResolveString(-1626719265);
        // 
        // tabColors
        // 
        this.tabColors.Controls.Add(this.ecGroup);
        this.tabColors.Controls.Add(this.httpGroup);
        resources.ApplyResources(this.tabColors, ResourceStrings.ResolveString(-1626685473));
        this.tabColors.Name = ResourceStrings.ResolveString(-1626685473);
        this.tabColors.UseVisualStyleBackColor = true;
        // 
        // ecGroup
        // 
        this.ecGroup.Controls.Add(this.label12);
        this.ecGroup.Controls.Add(this.ec5);
        this.ecGroup.Controls.Add(this.ec8);
        this.ecGroup.Controls.Add(this.ec6);
        this.ecGroup.Controls.Add(this.ec7);
        this.ecGroup.Controls.Add(this.ec4);
        this.ecGroup.Controls.Add(this.ec3);
        this.ecGroup.Controls.Add(this.ec2);
        this.ecGroup.Controls.Add(this.ec1);
        resources.ApplyResources(this.ecGroup, ResourceStrings.ResolveString(-1626685472));
        this.ecGroup.Name = ResourceStrings.ResolveString(-1626685472);
        this.ecGroup.TabStop = false;
        // 
        // label12
        // 
        resources.ApplyResources(this.label12, ResourceStrings.ResolveString(-1626719247));
        this.label12.Name = ResourceStrings.ResolveString(-1626719247);
        // 
        // ec5
        // 
        resources.ApplyResources(this.ec5, ResourceStrings.ResolveString(-1626685456));
        this.ec5.Name = ResourceStrings.ResolveString(-1626685456);
        this.ec5.UseVisualStyleBackColor = true;
        this.ec5.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec8
        // 
        resources.ApplyResources(this.ec8, ResourceStrings.ResolveString(-1626685555));
        this.ec8.Name = ResourceStrings.ResolveString(-1626685555);
        this.ec8.UseVisualStyleBackColor = true;
        this.ec8.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec6
        // 
        resources.ApplyResources(this.ec6, ResourceStrings.ResolveString(-1626685543));
        this.ec6.Name = ResourceStrings.ResolveString(-1626685543);
        this.ec6.UseVisualStyleBackColor = true;
        this.ec6.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec7
        // 
        resources.ApplyResources(this.ec7, ResourceStrings.ResolveString(-1626685516));
        this.ec7.Name = ResourceStrings.ResolveString(-1626685516);
        this.ec7.UseVisualStyleBackColor = true;
        this.ec7.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec4
        // 
        resources.ApplyResources(this.ec4, ResourceStrings.ResolveString(-1626685631));
        this.ec4.Name = ResourceStrings.ResolveString(-1626685631);
        this.ec4.UseVisualStyleBackColor = true;
        this.ec4.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec3
        // 
        resources.ApplyResources(this.ec3, ResourceStrings.ResolveString(-1626685603));
        this.ec3.Name = ResourceStrings.ResolveString(-1626685603);
        this.ec3.UseVisualStyleBackColor = true;
        this.ec3.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec2
        // 
        resources.ApplyResources(this.ec2, ResourceStrings.ResolveString(-1626685590));
        this.ec2.Name = ResourceStrings.ResolveString(-1626685590);
        this.ec2.UseVisualStyleBackColor = true;
        this.ec2.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // ec1
        // 
        resources.ApplyResources(this.ec1, ResourceStrings.ResolveString(-1626685690));
        this.ec1.Name = ResourceStrings.ResolveString(-1626685690);
        this.ec1.UseVisualStyleBackColor = true;
        this.ec1.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // httpGroup
        // 
        this.httpGroup.Controls.Add(this.label7);
        this.httpGroup.Controls.Add(this.color5xx);
        this.httpGroup.Controls.Add(this.color2xx);
        this.httpGroup.Controls.Add(this.color4xx);
        this.httpGroup.Controls.Add(this.color3xx);
        this.httpGroup.Controls.Add(this.color1xx);
        resources.ApplyResources(this.httpGroup, ResourceStrings.ResolveString(-1626718468));
        this.httpGroup.Name = ResourceStrings.ResolveString(-1626718468);
        this.httpGroup.TabStop = false;
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, ResourceStrings.ResolveString(-1626719341));
        this.label7.Name = ResourceStrings.ResolveString(-1626719341);
        // 
        // color5xx
        // 
        resources.ApplyResources(this.color5xx, ResourceStrings.ResolveString(-1626685678));
        this.color5xx.Name = ResourceStrings.ResolveString(-1626685678);
        this.color5xx.UseVisualStyleBackColor = true;
        this.color5xx.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // color2xx
        // 
        resources.ApplyResources(this.color2xx, ResourceStrings.ResolveString(-1626685663));
        this.color2xx.Name = ResourceStrings.ResolveString(-1626685663);
        this.color2xx.UseVisualStyleBackColor = true;
        this.color2xx.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // color4xx
        // 
        resources.ApplyResources(this.color4xx, ResourceStrings.ResolveString(-1626685648));
        this.color4xx.Name = ResourceStrings.ResolveString(-1626685648);
        this.color4xx.UseVisualStyleBackColor = true;
        this.color4xx.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // color3xx
        // 
        resources.ApplyResources(this.color3xx, ResourceStrings.ResolveString(-1626686257));
        this.color3xx.Name = ResourceStrings.ResolveString(-1626686257);
        this.color3xx.UseVisualStyleBackColor = true;
        this.color3xx.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // color1xx
        // 
        resources.ApplyResources(this.color1xx, ResourceStrings.ResolveString(-1626686242));
        this.color1xx.Name = ResourceStrings.ResolveString(-1626686242);
        this.color1xx.UseVisualStyleBackColor = true;
        this.color1xx.Click += new System.EventHandler(this.ColorButtonClick);
        // 
        // tabLogFormat
        // 
        this.tabLogFormat.Controls.Add(this.columnsGroup);
        resources.ApplyResources(this.tabLogFormat, ResourceStrings.ResolveString(-1626686227));
        this.tabLogFormat.Name = ResourceStrings.ResolveString(-1626686227);
        this.tabLogFormat.UseVisualStyleBackColor = true;
        // 
        // columnsGroup
        // 
        this.columnsGroup.Controls.Add(this.cbParseCustomCols);
        this.columnsGroup.Controls.Add(this.buttonDefaultCols);
        this.columnsGroup.Controls.Add(this.label10);
        this.columnsGroup.Controls.Add(this.columnsList);
        resources.ApplyResources(this.columnsGroup, ResourceStrings.ResolveString(-1626686210));
        this.columnsGroup.Name = ResourceStrings.ResolveString(-1626686210);
        this.columnsGroup.TabStop = false;
        // 
        // cbParseCustomCols
        // 
        resources.ApplyResources(this.cbParseCustomCols, ResourceStrings.ResolveString(-1626686322));
        this.cbParseCustomCols.Name = ResourceStrings.ResolveString(-1626686322);
        this.cbParseCustomCols.UseVisualStyleBackColor = true;
        // 
        // buttonDefaultCols
        // 
        resources.ApplyResources(this.buttonDefaultCols, ResourceStrings.ResolveString(-1626686298));
        this.buttonDefaultCols.Name = ResourceStrings.ResolveString(-1626686298);
        this.buttonDefaultCols.UseVisualStyleBackColor = true;
        this.buttonDefaultCols.Click += new System.EventHandler(this.ButtonDefaultColsClick);
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, ResourceStrings.ResolveString(-1626722038));
        this.label10.Name = ResourceStrings.ResolveString(-1626722038);
        // 
        // columnsList
        // 
        this.columnsList.CheckBoxes = true;
        this.columnsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1});
        this.columnsList.FullRowSelect = true;
        resources.ApplyResources(this.columnsList, ResourceStrings.ResolveString(-1626686288));
        this.columnsList.MultiSelect = false;
        this.columnsList.Name = ResourceStrings.ResolveString(-1626686288);
        this.columnsList.UseCompatibleStateImageBehavior = false;
        this.columnsList.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        resources.ApplyResources(this.columnHeader1, ResourceStrings.ResolveString(-1626686386));
        // 
        // tabGeoIP
        // 
        this.tabGeoIP.Controls.Add(this.label19);
        this.tabGeoIP.Controls.Add(this.label17);
        this.tabGeoIP.Controls.Add(this.linkMaxmind);
        this.tabGeoIP.Controls.Add(this.label20);
        this.tabGeoIP.Controls.Add(this.versionLabel);
        this.tabGeoIP.Controls.Add(this.maxmindLabel);
        this.tabGeoIP.Controls.Add(this.buttonMaxmind);
        this.tabGeoIP.Controls.Add(this.radioCity);
        this.tabGeoIP.Controls.Add(this.radioCountry);
        resources.ApplyResources(this.tabGeoIP, ResourceStrings.ResolveString(-1626686374));
        this.tabGeoIP.Name = ResourceStrings.ResolveString(-1626686374);
        this.tabGeoIP.UseVisualStyleBackColor = true;
        // 
        // label19
        // 
        resources.ApplyResources(this.label19, ResourceStrings.ResolveString(-1626686357));
        this.label19.Name = ResourceStrings.ResolveString(-1626686357);
        // 
        // label17
        // 
        resources.ApplyResources(this.label17, ResourceStrings.ResolveString(-1626686339));
        this.label17.Name = ResourceStrings.ResolveString(-1626686339);
        // 
        // linkMaxmind
        // 
        resources.ApplyResources(this.linkMaxmind, ResourceStrings.ResolveString(-1626719728));
        this.linkMaxmind.Name = ResourceStrings.ResolveString(-1626719728);
        this.linkMaxmind.TabStop = true;
        this.linkMaxmind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMaxmindClicked);
        // 
        // label20
        // 
        resources.ApplyResources(this.label20, ResourceStrings.ResolveString(-1626686449));
        this.label20.Name = ResourceStrings.ResolveString(-1626686449);
        // 
        // versionLabel
        // 
        resources.ApplyResources(this.versionLabel, ResourceStrings.ResolveString(-1626686447));
        this.versionLabel.Name = ResourceStrings.ResolveString(-1626686447);
        // 
        // maxmindLabel
        // 
        resources.ApplyResources(this.maxmindLabel, ResourceStrings.ResolveString(-1626686422));
        this.maxmindLabel.Name = ResourceStrings.ResolveString(-1626686422);
        // 
        // buttonMaxmind
        // 
        resources.ApplyResources(this.buttonMaxmind, ResourceStrings.ResolveString(-1626686009));
        this.buttonMaxmind.Name = ResourceStrings.ResolveString(-1626686009);
        this.buttonMaxmind.UseVisualStyleBackColor = true;
        this.buttonMaxmind.Click += new System.EventHandler(this.ButtonMaxmindClick);
        // 
        // radioCity
        // 
        resources.ApplyResources(this.radioCity, ResourceStrings.ResolveString(-1626686000));
        this.radioCity.Name = ResourceStrings.ResolveString(-1626686000);
        this.radioCity.TabStop = true;
        this.radioCity.UseVisualStyleBackColor = true;
        // 
        // radioCountry
        // 
        resources.ApplyResources(this.radioCountry, ResourceStrings.ResolveString(-1626685972));
        this.radioCountry.Name = ResourceStrings.ResolveString(-1626685972);
        this.radioCountry.TabStop = true;
        this.radioCountry.UseVisualStyleBackColor = true;
        // 
        // OptionsForm
        // 
        this.AcceptButton = this.buttonSave;
        resources.ApplyResources(this, ResourceStrings.ResolveString(-1626719300));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.Controls.Add(this.tabs);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.buttonSave);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = ResourceStrings.ResolveString(-1626685956);
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.OptionsFormLoad);
        this.Shown += new System.EventHandler(this.OptionsFormShown);
        this.tabs.ResumeLayout(false);
        this.tabGeneral.ResumeLayout(false);
        this.tabGeneral.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupRefresh.ResumeLayout(false);
        this.groupRefresh.PerformLayout();
        this.tabFonts.ResumeLayout(false);
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.tabReports.ResumeLayout(false);
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        this.tabStatistics.ResumeLayout(false);
        this.tabStatistics.PerformLayout();
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.topNumber)).EndInit();
        this.tabColors.ResumeLayout(false);
        this.ecGroup.ResumeLayout(false);
        this.ecGroup.PerformLayout();
        this.httpGroup.ResumeLayout(false);
        this.httpGroup.PerformLayout();
        this.tabLogFormat.ResumeLayout(false);
        this.columnsGroup.ResumeLayout(false);
        this.columnsGroup.PerformLayout();
        this.tabGeoIP.ResumeLayout(false);
        this.tabGeoIP.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

}
