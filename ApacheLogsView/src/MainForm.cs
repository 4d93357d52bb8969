#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Security;
using System.Threading;
using System.Windows.Forms;
using GARVEDEX.Common;
using GARVEDEX.Parser;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

using Renci.SshNet;

using File = System.IO.File;
using Microsoft.Win32;

#endregion

/// <summary>
/// Главное окно
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// False until something sets it. OpenProjectLink reads it to choose which link to open.
    /// </summary>
    private bool hasHighlightsApplied;
    private bool isBusy;
    /// <summary>
    /// Holds the splash thread started in the constructor.
    /// </summary>
    private Thread workerThread;

    #region Класс обработки строк Apache для расчета геоинформации
    /// <summary>
    /// Used to map addresses to countries for the geo reports and country filters.
    /// </summary>
    private IP2Country ip2Country;
    private Parser logParser;
    #endregion

    #region Настройки
    /// <summary>
    /// Loaded user preferences. preferenceColumns holds the column part of those settings.
    /// </summary>
    private Prefs preferences;

    private PrefsColumns preferenceColumns;
    #endregion

    private XtraTabControl logTabs;
    private bool isLoaded;
    /// <summary>
    /// Volatile because it is read and written from more than one thread without a lock. Each read
    /// sees the latest write, but a read-modify-write on it is not atomic.
    /// </summary>
    private volatile uint lastSeenTick;
    private LogSearcher statusModel;
    private System.ComponentModel.IContainer components;
    private MenuStrip mainMenu;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem fileOpenMenuItem;
    private ToolStripSeparator fileSeparator01;
    private ToolStripMenuItem fileExitMenuItem;
    private System.Windows.Forms.Timer refreshTimer;
    private ToolStripMenuItem viewMenuItem;
    private ToolStripMenuItem viewOptionsMenuItem;
    private StatusStrip mainStatusStrip;
    private ToolStripMenuItem toolsMenuItem01;
    private ToolStripMenuItem toolsMenuItem02;
    private ToolStripMenuItem toolsMenuItem03;
    private ToolStripSeparator toolsSeparator01;
    private ToolStripMenuItem toolsMenuItem04;
    private ToolStripMenuItem toolsMenuItem05;
    private ContextMenuStrip trayContextMenu;
    private ToolStripMenuItem trayMenuItem01;
    private ToolStripMenuItem trayMenuItem02;
    private ToolStripMenuItem trayMenuItem03;
    private ToolStripMenuItem trayMenuItem04;
    private ToolStripMenuItem trayMenuItem05;
    private ToolStripMenuItem helpMenuItem;
    private ToolStripSeparator traySeparator01;
    private ToolStripSeparator traySeparator02;
    private ToolStripMenuItem trayMenuItem07;
    private NotifyIcon trayNotifyIcon;
    private ContextMenuStrip pageContextMenu;
    private ToolStripMenuItem pageMenuItem01;
    private ToolStripMenuItem pageMenuItem02;
    private ToolStripStatusLabel statusLabel;
    private ToolStripMenuItem pageMenuItem03;
    private ToolStripSeparator pageSeparator01;
    private ToolStripMenuItem pageMenuItem04;
    private ToolStripMenuItem openLogMenuItem;
    private ToolStripMenuItem pageMenuItem06;
    private ToolStripStatusLabel statusLabel02;
    private ToolStripStatusLabel statusLabel03;
    private ToolStripStatusLabel statusLabel04;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripContainer toolStripContainer;
    private ToolStrip mainToolStrip;
    private ToolStripButton mainToolButton01;
    private ToolStripMenuItem mainMenuItem01;
    private ToolStripMenuItem columnsMenuItem;
    private ToolStripMenuItem fileOpenMenuItem2;
    private ToolStripSeparator firstSeparator;
    private ToolStripSeparator mainSeparator02;
    private ToolStripMenuItem mainMenuItem04;
    private ToolStripMenuItem mainMenuItem05;
    private ToolStripMenuItem mainMenuItem06;
    private ToolStripMenuItem mainMenuItem07;
    private ToolStripMenuItem mainMenuItem08;
    private ToolStripSeparator mainSeparator03;
    private ToolStripMenuItem mainMenuItem09;
    private ToolStripSeparator mainSeparator04;
    private ToolStripMenuItem mainMenuItem10;
    private ToolStripSeparator mainSeparator05;
    private ToolStripMenuItem mainMenuItem11;
    private ToolStripSeparator mainSeparator06;
    private ToolStripSeparator mainSeparator07;
    private ToolStripMenuItem mainMenuItem12;
    private ToolStripMenuItem mainMenuItem13;
    private ToolStripMenuItem mainMenuItem14;
    private ToolStripMenuItem mainMenuItem15;
    private ToolStripMenuItem mainMenuItem16;
    private ToolStripMenuItem mainMenuItem17;
    private ToolStripMenuItem mainMenuItem18;
    private ToolStripMenuItem mainMenuItem19;
    private ToolStripMenuItem mainMenuItem20;
    private ToolStripSeparator mainSeparator08;
    private ToolStripMenuItem mainMenuItem21;
    private ToolStripMenuItem mainMenuItem22;
    private ToolStripMenuItem mainMenuItem23;
    private ToolStripMenuItem mainMenuItem24;
    private ToolStripMenuItem exportMenuItem;
    private ToolStripSeparator mainSeparator09;
    private ToolStripMenuItem mainMenuItem26;
    private ToolStripMenuItem mainMenuItem27;
    private ToolStripMenuItem mainMenuItem28;
    private ToolStripMenuItem mainMenuItem29;
    private ToolStripMenuItem mainMenuItem30;
    private ToolStripSeparator mainSeparator10;
    private ToolStripSeparator mainSeparator11;
    private ToolStripButton mainToolButton02;
    private ToolStripSeparator mainSeparator12;
    private ToolStripButton mainToolButton03;
    private ToolStripMenuItem mainMenuItem31;
    private ToolStripButton mainToolButton04;
    private ToolStripSeparator mainSeparator13;
    private ToolStripMenuItem mainMenuItem32;
    private ToolStripMenuItem mainMenuItem33;
    private ToolStripMenuItem clearMenuItem;
    private ToolStripMenuItem mainMenuItem35;
    private ToolStripMenuItem mainMenuItem36;
    private ToolStripMenuItem mainMenuItem37;
    private ToolStripMenuItem mainMenuItem38;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem mainMenuItem40;
    private ToolStripMenuItem mainMenuItem41;
    private ToolStripMenuItem mainMenuItem42;
    private ToolStripMenuItem mainMenuItem43;
    private ToolStripMenuItem mainMenuItem44;
    private ToolStrip secondToolStrip;
    private ToolStripSplitButton secondSplitButton;
    private ToolStripMenuItem secondMenuItem01;
    private ToolStripMenuItem secondMenuItem02;
    private ToolStripMenuItem secondMenuItem03;
    private ToolStripMenuItem secondMenuItem04;
    private ToolStripMenuItem secondMenuItem05;
    private ToolStripMenuItem secondMenuItem06;
    private ToolStripMenuItem secondMenuItem07;
    private ToolStripMenuItem secondMenuItem08;
    private ToolStripMenuItem secondMenuItem09;
    private ToolStripMenuItem secondMenuItem10;
    private ToolStripMenuItem refreshMenuItem;
    private ToolStripMenuItem secondMenuItem12;
    private ToolStripMenuItem secondMenuItem13;
    private ToolStripMenuItem secondMenuItem14;
    private ToolStripSeparator secondSeparator01;
    private ToolStripMenuItem secondMenuItem15;
    private ToolStripMenuItem secondMenuItem16;
    private ToolStripMenuItem secondMenuItem17;
    private ToolStrip thirdToolStrip;
    private ToolStripButton scrollLastButton;
    private ToolStripButton autoRefreshButton;
    private ToolStripMenuItem thirdMenuItem01;
    private StyleController styleController;
    private ToolStripMenuItem aboutMenuItem;
    private ToolStripMenuItem thirdMenuItem03;
    private ToolStripMenuItem thirdMenuItem04;
    private ToolStripMenuItem thirdMenuItem05;
    private ToolStripButton thirdToolButton03;
    private ToolStripSeparator thirdSeparator01;
    private ToolStripMenuItem thirdMenuItem06;
    private ToolStripMenuItem thirdMenuItem07;
    private ToolStripMenuItem thirdMenuItem08;
    private ToolStripMenuItem thirdMenuItem09;
    private ToolStripMenuItem thirdMenuItem10;
    private ToolStripMenuItem optionsMenuItem;
    private ToolStripMenuItem thirdMenuItem12;
    private ToolStripMenuItem thirdMenuItem13;
    private ToolStripSeparator thirdSeparator02;
    private ToolStripMenuItem thirdMenuItem14;
    private ToolStripMenuItem thirdMenuItem15;
    private ToolStripMenuItem exitMenuItem;
    private ToolStripMenuItem thirdMenuItem17;
    private ToolStripMenuItem thirdMenuItem18;
    private ToolStripMenuItem thirdMenuItem19;
    private ToolStripMenuItem thirdMenuItem20;
    private ToolStripMenuItem thirdMenuItem21;
    private ToolStripMenuItem thirdMenuItem22;
    private ToolStripMenuItem thirdMenuItem23;
    private ToolStripMenuItem thirdMenuItem24;
    private ToolStripMenuItem thirdMenuItem25;
    private ToolStripMenuItem thirdMenuItem26;
    private ToolStripSeparator thirdSeparator03;
    private ToolStripSeparator thirdSeparator04;
    private ToolStripMenuItem thirdMenuItem27;
    private ToolStripMenuItem manualMenuItem;
    private ToolStripSeparator thirdSeparator05;
    private ToolStripStatusLabel thirdStatusLabel01;
    private ToolStrip fourthToolStrip;
    private ToolStripLabel fourthToolLabel01;
    private ToolStripLabel fourthToolLabel02;
    private ToolStripDropDownButton fourthDropDown01;
    private ToolStripMenuItem fourthMenuItem01;
    private ToolStripMenuItem fourthMenuItem02;
    private ToolStripMenuItem fourthMenuItem03;
    private ToolStripComboBox fourthComboBox;
    private ToolStripSeparator fourthSeparator01;
    private ToolStripLabel fourthToolLabel03;
    private ToolStripDropDownButton fourthDropDown02;
    private ToolStripMenuItem fourthMenuItem04;
    private ToolStripMenuItem fourthMenuItem05;
    private ToolStripMenuItem fourthMenuItem06;
    private ToolStripTextBox fourthTextBox01;
    private ToolStripDropDownButton fourthDropDown03;
    private ToolStripMenuItem fourthMenuItem07;
    private ToolStripMenuItem fourthMenuItem08;
    private ToolStripMenuItem fourthMenuItem09;
    private ToolStripMenuItem fourthMenuItem10;
    private ToolStripMenuItem fourthMenuItem11;
    private ToolStripSeparator fourthSeparator02;
    private ToolStripDropDownButton fourthDropDown04;
    private ToolStripMenuItem fourthMenuItem12;
    private ToolStripMenuItem fourthMenuItem13;
    private ToolStripMenuItem fourthMenuItem14;
    private ToolStripMenuItem fourthMenuItem15;
    private ToolStripMenuItem fourthMenuItem16;
    private ToolStripMenuItem fourthMenuItem17;
    private ToolStripButton fourthToolButton01;
    private ToolStripSeparator fourthSeparator03;
    private ToolStripButton fourthToolButton02;
    private ToolStripSeparator fourthSeparator04;
    private ToolStrip fifthToolStrip;
    private ToolStripLabel fifthToolLabel01;
    private ToolStripLabel fifthToolLabel02;
    private ToolStripDropDownButton encodingDropDown;
    private ToolStripMenuItem fifthMenuItem01;
    private ToolStripMenuItem fifthMenuItem02;
    private ToolStripMenuItem fifthMenuItem03;
    private ToolStripTextBox fifthTextBox01;
    private ToolStripSeparator fifthSeparator01;
    private ToolStripLabel fifthToolLabel03;
    private ToolStripDropDownButton fifthDropDown02;
    private ToolStripMenuItem fifthMenuItem04;
    private ToolStripMenuItem fifthMenuItem05;
    private ToolStripMenuItem fifthMenuItem06;
    private ToolStripTextBox fifthTextBox02;
    private ToolStripSeparator fifthSeparator02;
    private ToolStripLabel fifthToolLabel04;
    private ToolStripDropDownButton fifthDropDown03;
    private ToolStripMenuItem fifthMenuItem07;
    private ToolStripMenuItem fifthMenuItem08;
    private ToolStripMenuItem fifthMenuItem09;
    private ToolStripTextBox fifthTextBox03;
    private ToolStripDropDownButton fifthDropDown04;
    private ToolStripMenuItem fifthMenuItem10;
    private ToolStripMenuItem fifthMenuItem11;
    private ToolStripSeparator fifthSeparator03;
    private ToolStripMenuItem clearFilterMenuItem;
    private ToolStripMenuItem fifthMenuItem13;
    private ToolStripSeparator fifthSeparator04;
    private ToolStripMenuItem fifthMenuItem14;
    private ToolStripSeparator fifthSeparator05;
    private ToolStripMenuItem fifthMenuItem15;
    private ToolStripMenuItem fifthMenuItem16;
    private ToolStripLabel fifthToolLabel05;
    private ToolStripDropDownButton fifthDropDown05;
    private ToolStripMenuItem fifthMenuItem17;
    private ToolStripMenuItem fifthMenuItem18;
    private ToolStripMenuItem fifthMenuItem19;
    private ToolStripSeparator fifthSeparator06;
    private ToolStripMenuItem fifthMenuItem20;
    private ToolStripMenuItem fifthMenuItem21;
    private ToolStripMenuItem fifthMenuItem22;
    private ToolStripSeparator fifthSeparator07;
    private ToolStripMenuItem fifthMenuItem23;
    private ToolStripMenuItem fifthMenuItem24;
    private ToolStripMenuItem fifthMenuItem25;
    private ToolStripMenuItem fifthMenuItem26;
    private ToolStripMenuItem fifthMenuItem27;
    private ToolStripMenuItem fifthMenuItem28;
    private ToolStripMenuItem fifthMenuItem29;
    private ToolStripMenuItem fifthMenuItem30;
    private ToolStripSeparator fifthSeparator08;
    private ToolStripMenuItem sixthMenuItem01;
    private ToolStripMenuItem sixthMenuItem02;
    private ToolStripMenuItem sixthMenuItem03;
    private ToolStripMenuItem showAllMenuItem;
    private ToolStripMenuItem sixthMenuItem05;
    private ToolStripMenuItem sixthMenuItem06;
    private ToolStripMenuItem sixthMenuItem07;
    private ToolStripMenuItem sixthMenuItem08;
    private ToolStripMenuItem sixthMenuItem09;
    private ToolStripMenuItem sixthMenuItem10;
    private ToolStripMenuItem sixthMenuItem11;
    private ToolStripMenuItem sixthMenuItem12;
    private ToolStripMenuItem sixthMenuItem13;
    private ToolStripMenuItem sixthMenuItem14;
    private ToolStripMenuItem sixthMenuItem15;
    private ToolStripMenuItem sixthMenuItem16;
    private ToolStripSeparator sixthSeparator01;
    private ToolStripLabel sixthToolLabel01;
    private ToolStripDropDownButton sixthDropDown01;
    private ToolStripMenuItem sixthMenuItem17;
    private ToolStripMenuItem sixthMenuItem18;
    private ToolStripMenuItem sixthMenuItem19;
    private ToolStripTextBox sixthTextBox01;
    private ToolStripMenuItem sixthMenuItem20;
    private ToolStripMenuItem sixthMenuItem21;
    private ToolStripMenuItem sixthMenuItem22;
    private ToolStripMenuItem sixthMenuItem23;
    private ToolStripMenuItem sixthMenuItem24;
    private ToolStripMenuItem sixthMenuItem25;
    private ToolStripMenuItem sixthMenuItem26;
    private ToolStripMenuItem sixthMenuItem27;
    private ToolStripMenuItem sixthMenuItem28;
    private ToolStripMenuItem sixthMenuItem29;
    private ToolStripSeparator sixthSeparator02;
    private ToolStripMenuItem sixthMenuItem30;
    private ToolStripMenuItem sixthMenuItem31;
    private ToolStripMenuItem sixthMenuItem32;
    private ToolStripMenuItem sixthMenuItem33;
    private ToolStripMenuItem sixthMenuItem34;
    private ToolStripMenuItem sixthMenuItem35;
    private ToolStripMenuItem sixthMenuItem36;
    private ToolStripMenuItem sixthMenuItem37;
    private ToolStripMenuItem sixthMenuItem38;
    private ToolStripSeparator sixthSeparator03;
    private ToolStripMenuItem sixthMenuItem39;
    private ToolStripMenuItem sixthMenuItem40;
    private ToolStripMenuItem sixthMenuItem41;
    private ToolStripMenuItem sixthMenuItem42;
    private ToolStripMenuItem sixthMenuItem43;
    private ToolStripMenuItem bandwidthMenuItem;
    private ToolStripMenuItem sixthMenuItem45;
    private ToolStripMenuItem sixthMenuItem46;
    private ToolStripButton sixthToolButton01;
    private ToolStripButton sixthToolButton02;
    private ToolStripMenuItem seventhMenuItem01;
    private ToolStripMenuItem seventhMenuItem02;
    private ToolStripMenuItem browsersMenuItem;
    private ToolStripMenuItem seventhMenuItem04;
    private ToolStripMenuItem seventhMenuItem05;
    private ToolStripMenuItem seventhMenuItem06;
    private ToolStripSeparator seventhSeparator01;
    private ToolStripMenuItem operatingSystemsMenuItem;
    private ToolStripMenuItem seventhMenuItem08;
    private ToolStripMenuItem seventhMenuItem09;
    private ToolStripMenuItem seventhMenuItem10;
    private ToolStripMenuItem errorsMenuItem;
    private ToolStripMenuItem seventhMenuItem12;
    private ToolStripMenuItem seventhMenuItem13;
    private ToolStripMenuItem seventhMenuItem14;
    private ToolStripMenuItem seventhMenuItem15;
    private ToolStripSeparator seventhSeparator02;
    private ToolStripMenuItem seventhMenuItem16;
    private ToolStripSeparator seventhSeparator03;
    private ToolStripMenuItem seventhMenuItem17;
    private ToolStripMenuItem seventhMenuItem18;
    private ToolStripMenuItem seventhMenuItem19;
    private ToolStripMenuItem seventhMenuItem20;
    private ToolStripMenuItem seventhMenuItem21;
    private ToolStripMenuItem seventhMenuItem22;
    private ToolStripMenuItem seventhMenuItem23;
    private ToolStripMenuItem seventhMenuItem24;
    private ToolStripMenuItem seventhMenuItem25;
    private ToolStripMenuItem seventhMenuItem26;
    private ToolStripMenuItem seventhMenuItem27;
    private ToolStripSeparator seventhSeparator04;
    private ToolStripMenuItem seventhMenuItem28;
    private ToolStripMenuItem seventhMenuItem29;
    private ToolStripSeparator seventhSeparator05;
    private ToolStripMenuItem seventhMenuItem30;
    private ToolStripMenuItem seventhMenuItem31;
    private ToolStripMenuItem seventhMenuItem32;
    private ToolStripMenuItem seventhMenuItem33;
    private ToolStripMenuItem seventhMenuItem34;
    private ToolStripMenuItem seventhMenuItem35;
    private ToolStripSeparator seventhSeparator06;
    private ToolStripMenuItem seventhMenuItem36;
    private ToolStripMenuItem seventhMenuItem37;
    private ToolStripMenuItem seventhMenuItem38;
    private ToolStripMenuItem seventhMenuItem39;
    private ToolStripMenuItem seventhMenuItem40;
    private ToolStripMenuItem seventhMenuItem41;
    private ToolStripSeparator seventhSeparator07;
    private ToolStripLabel seventhToolLabel01;
    private ToolStripDropDownButton seventhDropDown01;
    private ToolStripMenuItem seventhMenuItem42;
    private ToolStripMenuItem seventhMenuItem43;
    private ToolStripMenuItem seventhMenuItem44;
    private ToolStripMenuItem seventhMenuItem45;
    private ToolStripMenuItem seventhMenuItem46;
    private ToolStripTextBox seventhTextBox01;
    private ToolStripSeparator seventhSeparator08;
    private ToolStripMenuItem seventhMenuItem47;
    private ToolStripMenuItem seventhMenuItem48;
    private ToolStripMenuItem seventhMenuItem49;
    private ToolStripMenuItem seventhMenuItem50;
    private ToolStripSeparator seventhSeparator09;
    private ToolStripMenuItem seventhMenuItem51;
    private ToolStripSeparator seventhSeparator10;
    private ToolStripMenuItem eighthMenuItem01;
    private ToolStripMenuItem eighthMenuItem02;
    private ToolStripMenuItem eighthMenuItem03;
    private ToolStripMenuItem bandwidthStatsMenuItem;
    private ToolStripMenuItem eighthMenuItem05;
    private ToolStripMenuItem eighthMenuItem06;
    private ToolStripMenuItem eighthMenuItem07;
    private ToolStripMenuItem eighthMenuItem08;
    private ToolStripMenuItem eighthMenuItem09;
    private ToolStripMenuItem eighthMenuItem10;
    private ToolStripMenuItem eighthMenuItem11;
    private ToolStripMenuItem eighthMenuItem12;
    private ToolStripMenuItem eighthMenuItem13;
    private ToolStripMenuItem eighthMenuItem14;
    private ToolStripMenuItem eighthMenuItem15;
    private ToolStripMenuItem eighthMenuItem16;
    private ToolStripMenuItem eighthMenuItem17;
    private ToolStripMenuItem eighthMenuItem18;
    private ToolStripMenuItem eighthMenuItem19;
    private ToolStripStatusLabel eighthStatusLabel01;
    private ToolStripMenuItem eighthMenuItem20;
    private ToolStripMenuItem eighthMenuItem21;
    private ToolStripMenuItem eighthMenuItem22;
    private ToolStripMenuItem eighthMenuItem23;
    private ToolStripMenuItem eighthMenuItem24;
    private ToolStripSeparator eighthSeparator01;
    private ToolStripSeparator eighthSeparator02;
    private ToolStripSeparator eighthSeparator03;
    private ToolStripMenuItem eighthMenuItem25;
    private ToolStripMenuItem eighthMenuItem26;
    private ToolStripMenuItem eighthMenuItem27;
    private ToolStripSeparator eighthSeparator04;
    private ToolStripButton eighthToolButton01;
    private ToolStripMenuItem eighthMenuItem28;
    private ToolStripMenuItem daysMenuItem;
    private ToolStripMenuItem eighthMenuItem30;
    private ToolStripMenuItem eighthMenuItem31;
    private ToolStripMenuItem eighthMenuItem32;
    private ToolStripMenuItem eighthMenuItem33;
    private ToolStripSeparator eighthSeparator05;
    private ToolStripMenuItem eighthMenuItem34;
    private ToolStripMenuItem eighthMenuItem35;
    private ToolStripMenuItem eighthMenuItem36;
    private ToolStripMenuItem eighthMenuItem37;
    private ToolStripMenuItem eighthMenuItem38;
    private ToolStripMenuItem eighthMenuItem39;
    private ToolStripMenuItem eighthMenuItem40;
    private ToolStripMenuItem eighthMenuItem41;
    private ToolStripMenuItem eighthMenuItem42;
    private ToolStripMenuItem eighthMenuItem43;
    private ToolStripMenuItem eighthMenuItem44;
    private ToolStripMenuItem eighthMenuItem45;
    private ToolStripMenuItem eighthMenuItem46;
    /// <summary>
    /// Created with the field so the list is never null, even before any log is opened. An empty
    /// list means no loggers.
    /// </summary>
    private List<LoggerInfo> loggerInfos = new List<LoggerInfo>();
    /// <summary>
    /// IP is the default line criterion until the user picks another.
    /// </summary>
    private LogLineCriteria logLineCriteria = LogLineCriteria.IP;
    /// <summary>
    /// Starts as true and is volatile so other threads see changes without locking. Code that waits
    /// on it must allow for the initial true value before the form finishes loading.
    /// </summary>
    private volatile bool isShuttingDown = true;

    public MainForm()
    {
        // The splash runs on its own thread so it can show and repaint while InitializeComponent
        // and the rest of this constructor block the UI thread. It has to start first, or it would
        // appear only after the slow setup is done. The thread is kept in workerThread so other
        // code can reach it later. It is a foreground thread, so it keeps the process alive until
        // ShowSplash returns.
        workerThread = new Thread(new ThreadStart(SplashForm.ShowSplash));
        workerThread.Start();
        InitializeComponent();

        // The window title is resolved at runtime instead of taken from the designer, so any
        // caption set in the designer is replaced here.
        this.Text = ResourceStrings.ResolveString(-1626720142);
        logTabs = new DevExpress.XtraTab.XtraTabControl();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        // The same resource key is used for ApplyResources and for Name below. ApplyResources
        // looks up entries by this name prefix, so changing one without the other stops the stored
        // properties from applying.
        resources.ApplyResources(logTabs, ResourceStrings.ResolveString(-1626726489));
        logTabs.LookAndFeel.SkinName = ResourceStrings.ResolveString(-1626726475);
        logTabs.Name = ResourceStrings.ResolveString(-1626726489);
        // Handlers are wired before the control is added, so no tab change or close event is
        // missed once pages exist.
        logTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabSelectedIndexChanged);
        logTabs.CloseButtonClick += new System.EventHandler(this.TabCloseButtonClick);
        ((System.ComponentModel.ISupportInitialize)(this.logTabs)).BeginInit();
        toolStripContainer.ContentPanel.Controls.Add(this.logTabs);
        // Fill docking makes the tab control take the whole content panel between the tool strip
        // panels.
        this.logTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logTabs.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
        ((System.ComponentModel.ISupportInitialize)(this.logTabs)).EndInit();

        // Data paths are rooted at the application's base directory, not the current working
        // directory. That keeps file locations stable when the program is started from a shortcut
        // or another folder.
        AppDataPaths.LoadNativeDependencies(AppDomain.CurrentDomain.BaseDirectory);


        #region LoadTollSettnge
        // Builds the top tool strip panel from scratch, then lets saved user settings override it.
        // Layout is suspended so the clear, move and add steps cause a single relayout at the end.
        try
        {
            toolStripContainer.SuspendLayout();

            // Clearing first drops the designer's placement, so the strips are added in a known
            // order. Panel rows are filled in the order controls are added.
            toolStripContainer.TopToolStripPanel.Controls.Clear();

            // Default layout has two rows. The first row holds the main, fourth, third and second
            // strips at x = 3, 136, 800 and 887 with y = 0. The fifth strip starts a second row at
            // y = 25.
            mainToolStrip.Location = new System.Drawing.Point(3, 0);
            fourthToolStrip.Location = new System.Drawing.Point(136, 0);
            thirdToolStrip.Location = new System.Drawing.Point(800, 0);
            secondToolStrip.Location = new System.Drawing.Point(887, 0);
            fifthToolStrip.Location = new System.Drawing.Point(3, 25);

            toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.fourthToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.thirdToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.secondToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.fifthToolStrip);

            // Restores positions the user saved earlier. It runs after the defaults so saved
            // values win. If nothing was saved, the defaults above stay in effect.
            ToolStripManager.LoadSettings(this, ResourceStrings.ResolveString(-1626726585));
        }

        catch (Exception e)
        {
            // A failed load is only logged, and the form still opens with the default layout. Any
            // strips added before the exception stay in the panel.
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626726575) + e.Message);
        }
        finally
        {
            // In finally so layout is always resumed, even after an exception. A panel left
            // suspended would stop arranging its strips.
            this.toolStripContainer.ResumeLayout();
        }
        #endregion

        // Called with false during construction, so the form always starts in that state whatever
        // the field defaults are. Anything that changes it has to run later.
        SetRegisteredState(false);
        
        // The status code filter list is filled once here from a fixed set. Anything added later
        // is appended after these entries.
        this.fourthComboBox.Items.AddRange(GARVEDEX.Parser.StatusToolStripCodes.AccessCodes);

        // Each drop-down gets the same bitmap, fetched with a separate call. Whether the calls
        // share one Image instance depends on ResourceBitmap005.
        this.fourthDropDown01.Image = LocalizedResources.ResourceBitmap005();
        this.fourthDropDown02.Image = LocalizedResources.ResourceBitmap005();
        this.fifthDropDown03.Image = LocalizedResources.ResourceBitmap005();
        this.encodingDropDown.Image = LocalizedResources.ResourceBitmap005();
        this.fifthDropDown02.Image = LocalizedResources.ResourceBitmap005();
        this.fifthDropDown05.Image = LocalizedResources.ResourceBitmap005();
        this.sixthDropDown01.Image = LocalizedResources.ResourceBitmap005();
        this.seventhDropDown01.Image = LocalizedResources.ResourceBitmap005();
    }



    #region Старт потоков запуска

    /// <summary>
    /// Starts a thread in a single-threaded apartment. Windows Forms windows, common dialogs and
    /// the clipboard need STA and fail on MTA threads. The caller owns the returned thread. It is a
    /// foreground thread, so the process will not exit while it runs.
    /// </summary>
    private static Thread StartStaThread(ThreadStart nt)
    {
        Thread newthread = new Thread(nt);
        // The apartment state must be set before Start; setting it after the thread starts throws.
        newthread.SetApartmentState(ApartmentState.STA);
        newthread.Start();
        return newthread;
    }

    #endregion

    #region Диалоги

    #region Меню "Справка"

    /// <summary>
    /// Opens one of two links with the shell's default handler. The choice depends on
    /// hasHighlightsApplied. Process.Start throws if no handler is registered for the target, and
    /// this method does not catch that.
    /// </summary>
    private void OpenProjectLink(object sender, EventArgs e)
    {
        // When the flag is set, the first link opens and the method returns, so the second link
        // never opens as well.
        if (hasHighlightsApplied)
        {
            Process.Start(ResourceStrings.ResolveString(-1626719591));
            return;
        }
        Process.Start(ResourceStrings.ResolveString(-1626719512));
    }

    #endregion

    #endregion

   
}
