/*
 * Main application window that hosts open logs as pages of a DevExpress tab control placed in the
 * content panel of a tool strip container, with a large set of menus, tool strips and status
 * labels around it. The constructor starts a splash thread, builds the controls through
 * InitializeComponent, then creates the tab control in code and wires its page-change and close
 * events. It then loads native dependencies, rebuilds the top tool strip panel at fixed positions
 * and lays any saved tool strip layout over them, and fills the status-code combo box and the
 * drop-down images. A helper starts single-threaded-apartment threads, and one menu handler passes
 * one of two resolved strings to Process.Start depending on the highlight flag.
 */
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
    /// Read by OpenProjectLink to choose which resolved string is started; while it holds its
    /// default of false, the second string is the one used.
    /// </summary>
    private bool hasHighlightsApplied;
    private bool isBusy;
    /// <summary>
    /// Holds the thread that runs SplashForm.ShowSplash; it is started at the very top of the
    /// constructor, so the splash runs alongside the rest of construction on the UI thread.
    /// </summary>
    private Thread workerThread;

    #region Класс обработки строк Apache для расчета геоинформации
    private IP2Country ip2Country;
    private Parser logParser;
    #endregion

    #region Настройки
    private Prefs preferences;

    private PrefsColumns preferenceColumns;
    #endregion

    /// <summary>
    /// Created in the constructor rather than by InitializeComponent, so any code that runs before
    /// that point sees it as null; it fills the tool strip container's content panel and routes
    /// page changes to TabSelectedIndexChanged and close clicks to TabCloseButtonClick.
    /// </summary>
    private XtraTabControl logTabs;
    private bool isLoaded;
    /// <summary>
    /// Marked volatile so a write on one thread becomes visible to reads on another without a lock;
    /// volatile does not make an increment or other read-modify-write atomic.
    /// </summary>
    private volatile uint lastSeenTick;
    private LogSearcher statusModel;
    private System.ComponentModel.IContainer components;
    private MenuStrip mainMenu;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem fileOpenMenuItem;
    private ToolStripSeparator fileSeparator01;
    private ToolStripMenuItem fileExitMenuItem;
    /// <summary>
    /// A Windows Forms timer, so its Tick handlers run on the UI thread and may touch controls
    /// directly.
    /// </summary>
    private System.Windows.Forms.Timer refreshTimer;
    private ToolStripMenuItem viewMenuItem;
    private ToolStripMenuItem viewOptionsMenuItem;
    private StatusStrip mainStatusStrip;
    private ToolStripMenuItem toolsMenuItem01;
    private ToolStripMenuItem startNewSearchMenuItem;
    private ToolStripMenuItem continueSearchMenuItem;
    private ToolStripSeparator toolsSeparator01;
    private ToolStripMenuItem toolsMenuItem04;
    private ToolStripMenuItem findAllMenuItem;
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
    private ToolStripMenuItem trayIconDoubleClickMenuItem;
    private ToolStripMenuItem pageMenuItem02;
    private ToolStripStatusLabel statusLabel;
    private ToolStripMenuItem pageMenuItem03;
    private ToolStripSeparator pageSeparator01;
    private ToolStripMenuItem copyRowReferrerMenuItem;
    private ToolStripMenuItem openLogMenuItem;
    private ToolStripMenuItem pageMenuItem06;
    private ToolStripStatusLabel statusLabel02;
    private ToolStripStatusLabel statusLabel03;
    private ToolStripStatusLabel statusLabel04;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripContainer toolStripContainer;
    private ToolStrip mainToolStrip;
    private ToolStripButton openLogFilesButton;
    private ToolStripMenuItem clearSelectionMenuItem;
    private ToolStripMenuItem columnsMenuItem;
    private ToolStripMenuItem enterRegistrationKeyMenuItem;
    private ToolStripSeparator firstSeparator;
    private ToolStripSeparator mainSeparator02;
    private ToolStripMenuItem reportVisitsForRequestMenuItem;
    private ToolStripMenuItem reportVisitsForIpAddressMenuItem;
    private ToolStripMenuItem mainMenuItem06;
    private ToolStripMenuItem hitsPerDayStatsMenuItem;
    private ToolStripMenuItem showBytesPerDayMenuItem;
    private ToolStripSeparator mainSeparator03;
    private ToolStripMenuItem closeLogMenuItem;
    private ToolStripSeparator mainSeparator04;
    private ToolStripMenuItem viewRowWebReferrerMenuItem;
    private ToolStripSeparator mainSeparator05;
    private ToolStripMenuItem lookupIpLocationMenuItem;
    private ToolStripSeparator mainSeparator06;
    private ToolStripSeparator mainSeparator07;
    private ToolStripMenuItem findRowRequestMenuItem;
    private ToolStripMenuItem findRowIpAndRequestMenuItem;
    private ToolStripMenuItem licencePageMenuItem;
    private ToolStripMenuItem reportVisitsForUserAgentMenuItem;
    private ToolStripMenuItem copyRowUserAgentMenuItem;
    private ToolStripMenuItem reportVisitsForCountryMenuItem;
    private ToolStripMenuItem reportVisitsForReferrerMenuItem;
    private ToolStripMenuItem copySelectedLogLinesMenuItem;
    private ToolStripMenuItem lookupHostNameMenuItem;
    private ToolStripSeparator mainSeparator08;
    private ToolStripMenuItem mainMenuItem21;
    private ToolStripMenuItem trafficSourcesReportMenuItem;
    private ToolStripMenuItem mainMenuItem23;
    private ToolStripMenuItem showSearchTermsMenuItem;
    private ToolStripMenuItem exportMenuItem;
    private ToolStripSeparator mainSeparator09;
    private ToolStripMenuItem mainMenuItem26;
    private ToolStripMenuItem spiderVisitsReportMenuItem;
    private ToolStripMenuItem newsPageMenuItem;
    private ToolStripMenuItem showFileTypesPerDayMenuItem;
    private ToolStripMenuItem showIpsInCountryMenuItem;
    private ToolStripSeparator mainSeparator10;
    private ToolStripSeparator mainSeparator11;
    private ToolStripButton openLogSplitterButton;
    private ToolStripSeparator mainSeparator12;
    private ToolStripButton startOrContinueSearchButton;
    private ToolStripMenuItem lookupRowHostNameMenuItem;
    private ToolStripButton openLogFileButton;
    private ToolStripSeparator mainSeparator13;
    private ToolStripMenuItem showSelectionCountMenuItem;
    private ToolStripMenuItem showVisitsPerIpMenuItem;
    private ToolStripMenuItem clearMenuItem;
    private ToolStripMenuItem reportHitsPerHourFromDateForIpAddressMenuItem;
    private ToolStripMenuItem reportHitsPerHourFromDateForRequestPrefixMenuItem;
    private ToolStripMenuItem reportHitsPerHourFromDateMenuItem;
    private ToolStripMenuItem errorAddressesStatsMenuItem;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForIpAddressMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForRequestMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForReferrerMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForCountryMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForUserAgentMenuItem;
    private ToolStrip secondToolStrip;
    private ToolStripSplitButton secondSplitButton;
    private ToolStripMenuItem secondMenuItem01;
    private ToolStripMenuItem secondMenuItem02;
    private ToolStripMenuItem secondMenuItem03;
    private ToolStripMenuItem secondMenuItem04;
    private ToolStripMenuItem secondMenuItem05;
    private ToolStripMenuItem secondMenuItem06;
    private ToolStripMenuItem toggleMainToolStripMenuItem;
    private ToolStripMenuItem toggleFilterToolStripMenuItem;
    private ToolStripMenuItem toggleColumnSortToolStripMenuItem;
    private ToolStripMenuItem secondMenuItem10;
    private ToolStripMenuItem refreshMenuItem;
    private ToolStripMenuItem ipv6VisitsPerDayReportMenuItem;
    private ToolStripMenuItem ipv6VisitsByAddressReportMenuItem;
    private ToolStripMenuItem toggleAdvancedFilterToolStripMenuItem;
    private ToolStripSeparator secondSeparator01;
    private ToolStripMenuItem operatingSystemsReportMenuItem;
    private ToolStripMenuItem reportHitsPerHourFromDateForRequestSubstringMenuItem;
    private ToolStripMenuItem toggleRefreshToolStripMenuItem;
    private ToolStrip thirdToolStrip;
    private ToolStripButton scrollLastButton;
    private ToolStripButton autoRefreshButton;
    private ToolStripMenuItem thirdMenuItem01;
    private StyleController styleController;
    private ToolStripMenuItem aboutMenuItem;
    private ToolStripMenuItem thirdMenuItem03;
    private ToolStripMenuItem splitByDeviceMenuItem;
    private ToolStripMenuItem filterMobileMenuItem;
    private ToolStripButton thirdToolButton03;
    private ToolStripSeparator thirdSeparator01;
    private ToolStripMenuItem filterRequestTextMenuItem;
    private ToolStripMenuItem filterCountryMatchMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForIpAddressAndRequestMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForRequestAndUserAgentMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForCountryAndRequestMenuItem;
    private ToolStripMenuItem optionsMenuItem;
    private ToolStripMenuItem showIpVersionsPerDayMenuItem;
    private ToolStripMenuItem thirdMenuItem13;
    private ToolStripSeparator thirdSeparator02;
    private ToolStripMenuItem statusClassesReportMenuItem;
    private ToolStripMenuItem statusClassesPerDayReportMenuItem;
    private ToolStripMenuItem exitMenuItem;
    private ToolStripMenuItem showDistinctIpsMenuItem;
    private ToolStripMenuItem showDistinctRequestsMenuItem;
    private ToolStripMenuItem showDistinctReferrersMenuItem;
    private ToolStripMenuItem showDistinctUserAgentsMenuItem;
    private ToolStripMenuItem fileTypeHitsPerDayChartMenuItem;
    private ToolStripMenuItem bandwidthPerDayChartMenuItem;
    private ToolStripMenuItem fileTypeBytesPerDayChartMenuItem;
    private ToolStripMenuItem invertSelectionMenuItem;
    private ToolStripMenuItem referringDomainsPerDayReportMenuItem;
    private ToolStripMenuItem splitLogMenuItem;
    private ToolStripSeparator thirdSeparator03;
    private ToolStripSeparator thirdSeparator04;
    private ToolStripMenuItem showCurrentItemCountMenuItem;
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
    /// <summary>
    /// Filled at construction with StatusToolStripCodes.AccessCodes; the entries are appended, so
    /// any items InitializeComponent added stay ahead of them.
    /// </summary>
    private ToolStripComboBox fourthComboBox;
    private ToolStripSeparator fourthSeparator01;
    private ToolStripLabel fourthToolLabel03;
    private ToolStripDropDownButton fourthDropDown02;
    private ToolStripMenuItem fourthMenuItem04;
    private ToolStripMenuItem fourthMenuItem05;
    private ToolStripMenuItem fourthMenuItem06;
    private ToolStripTextBox fourthTextBox01;
    private ToolStripDropDownButton fourthDropDown03;
    private ToolStripMenuItem fillIpFilterWithRobotsTxtIpsMenuItem;
    private ToolStripMenuItem fillIpFilterWithCountryIpsMenuItem;
    private ToolStripMenuItem fillIpFilterWithTopIpsMenuItem;
    private ToolStripMenuItem fillIpFilterWithErrorIpsMenuItem;
    private ToolStripMenuItem clearIpFilterTextMenuItem;
    private ToolStripSeparator fourthSeparator02;
    private ToolStripDropDownButton fourthDropDown04;
    private ToolStripMenuItem fourthMenuItem12;
    private ToolStripMenuItem fourthMenuItem13;
    private ToolStripMenuItem fourthMenuItem14;
    private ToolStripMenuItem fourthMenuItem15;
    private ToolStripMenuItem fourthMenuItem16;
    private ToolStripMenuItem fourthMenuItem17;
    private ToolStripButton applyFilterButton;
    private ToolStripSeparator fourthSeparator03;
    private ToolStripButton resetAllFiltersButton;
    private ToolStripSeparator fourthSeparator04;
    private ToolStrip fifthToolStrip;
    private ToolStripLabel fifthToolLabel01;
    private ToolStripLabel fifthToolLabel02;
    /// <summary>
    /// One of the eight drop-down buttons that receive the same bitmap at the end of the
    /// constructor.
    /// </summary>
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
    private ToolStripMenuItem importFilterMenuItem;
    private ToolStripMenuItem exportFilterMenuItem;
    private ToolStripSeparator fifthSeparator03;
    private ToolStripMenuItem clearFilterMenuItem;
    private ToolStripMenuItem toggleStatsFullMenuItem;
    private ToolStripSeparator fifthSeparator04;
    private ToolStripMenuItem fifthMenuItem14;
    private ToolStripSeparator fifthSeparator05;
    private ToolStripMenuItem searchEngineVisitsReportMenuItem;
    private ToolStripMenuItem searchTermsPerDayReportMenuItem;
    private ToolStripLabel fifthToolLabel05;
    private ToolStripDropDownButton fifthDropDown05;
    private ToolStripMenuItem fifthMenuItem17;
    private ToolStripMenuItem fifthMenuItem18;
    private ToolStripMenuItem fifthMenuItem19;
    private ToolStripSeparator fifthSeparator06;
    private ToolStripMenuItem fifthMenuItem20;
    private ToolStripMenuItem reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem;
    private ToolStripMenuItem fifthMenuItem22;
    private ToolStripSeparator fifthSeparator07;
    private ToolStripMenuItem fifthMenuItem23;
    private ToolStripMenuItem fifthMenuItem24;
    private ToolStripMenuItem fifthMenuItem25;
    private ToolStripMenuItem enteredAddressesChartMenuItem;
    private ToolStripMenuItem openWebsiteMenuItem;
    private ToolStripMenuItem openMultipleLogFilesMenuItem;
    private ToolStripMenuItem fifthMenuItem29;
    private ToolStripMenuItem reportRequestFoldersInDateRangeMenuItem;
    private ToolStripSeparator fifthSeparator08;
    private ToolStripMenuItem sixthMenuItem01;
    private ToolStripMenuItem sixthMenuItem02;
    private ToolStripMenuItem enteredRequestsChartMenuItem;
    private ToolStripMenuItem showAllMenuItem;
    private ToolStripMenuItem showTopClientErrorRequestsMenuItem;
    private ToolStripMenuItem showTopClientErrorIpsMenuItem;
    private ToolStripMenuItem topCountriesStatsMenuItem;
    private ToolStripMenuItem statsIpMenuItem;
    private ToolStripMenuItem topRequestsStatsMenuItem;
    private ToolStripMenuItem topClientErrorRequestsStatsMenuItem;
    private ToolStripMenuItem showTopReferrersMenuItem;
    private ToolStripMenuItem showTopReferrerDomainsMenuItem;
    private ToolStripMenuItem showTopUserAgentsMenuItem;
    private ToolStripMenuItem sixthMenuItem14;
    private ToolStripMenuItem showTimeTakenPerUserMenuItem;
    private ToolStripMenuItem showTimeTakenPerRequestMenuItem;
    private ToolStripSeparator sixthSeparator01;
    private ToolStripLabel sixthToolLabel01;
    private ToolStripDropDownButton sixthDropDown01;
    private ToolStripMenuItem sixthMenuItem17;
    private ToolStripMenuItem sixthMenuItem18;
    private ToolStripMenuItem sixthMenuItem19;
    private ToolStripTextBox sixthTextBox01;
    private ToolStripMenuItem showTopUsersMenuItem;
    private ToolStripMenuItem sixthMenuItem21;
    private ToolStripMenuItem userRequestsPerDayReportMenuItem;
    private ToolStripMenuItem reportVisitsForUserMenuItem;
    private ToolStripMenuItem reportUniqueVisitsForUserMenuItem;
    private ToolStripMenuItem sixthMenuItem25;
    private ToolStripMenuItem sixthMenuItem26;
    private ToolStripMenuItem reportHitsPerHourFromDateForUserMenuItem;
    private ToolStripMenuItem averageTimeTakenPerUserReportMenuItem;
    private ToolStripMenuItem averageTimeTakenPerRequestReportMenuItem;
    private ToolStripSeparator sixthSeparator02;
    private ToolStripMenuItem sixthMenuItem30;
    private ToolStripMenuItem sixthMenuItem31;
    private ToolStripMenuItem visitsByCountryReportMenuItem;
    private ToolStripMenuItem visitsByMainCountriesReportMenuItem;
    private ToolStripMenuItem sixthMenuItem34;
    private ToolStripMenuItem sixthMenuItem35;
    private ToolStripMenuItem reportHitsPerMonthMenuItem;
    private ToolStripMenuItem hitsPerWeekReportMenuItem;
    private ToolStripMenuItem visitsByRegionReportMenuItem;
    private ToolStripSeparator sixthSeparator03;
    private ToolStripMenuItem sixthMenuItem39;
    private ToolStripMenuItem showDistinctCountriesMenuItem;
    private ToolStripMenuItem showDistinctUsersMenuItem;
    private ToolStripMenuItem showHitsPerUrlMenuItem;
    private ToolStripMenuItem openLogFileMenuMenuItem;
    private ToolStripMenuItem bandwidthMenuItem;
    private ToolStripMenuItem showBytesPerUserMenuItem;
    private ToolStripMenuItem showBytesPerRequestMenuItem;
    private ToolStripButton sixthToolButton01;
    private ToolStripButton sixthToolButton02;
    private ToolStripMenuItem statusClassesPerHourReportMenuItem;
    private ToolStripMenuItem timeTakenPerHourReportMenuItem;
    private ToolStripMenuItem browsersMenuItem;
    private ToolStripMenuItem showRobotsTxtIpsMenuItem;
    private ToolStripMenuItem showRobotsTxtIpsAlternateTitleMenuItem;
    private ToolStripMenuItem fillIpFilterWithBotIpsMenuItem;
    private ToolStripSeparator seventhSeparator01;
    private ToolStripMenuItem operatingSystemsMenuItem;
    private ToolStripMenuItem reportVisitsFromRobotsTxtAddressesMenuItem;
    private ToolStripMenuItem reportVisitsFromBotAddressesMenuItem;
    private ToolStripMenuItem reportRequestPagesInDateRangeMenuItem;
    private ToolStripMenuItem errorsMenuItem;
    private ToolStripMenuItem showTopRequestsWithoutParametersMenuItem;
    private ToolStripMenuItem showTopDirectoriesMenuItem;
    private ToolStripMenuItem analyseByHitsMenuItem;
    private ToolStripMenuItem seventhMenuItem15;
    private ToolStripSeparator seventhSeparator02;
    private ToolStripMenuItem filterMobileBrowsersMenuItem;
    private ToolStripSeparator seventhSeparator03;
    private ToolStripMenuItem filterRequestContainsMenuItem;
    private ToolStripMenuItem filterByCountryMenuItem;
    private ToolStripMenuItem seventhMenuItem19;
    private ToolStripMenuItem seventhMenuItem20;
    private ToolStripMenuItem seventhMenuItem21;
    private ToolStripMenuItem seventhMenuItem22;
    private ToolStripMenuItem seventhMenuItem23;
    private ToolStripMenuItem seventhMenuItem24;
    private ToolStripMenuItem seventhMenuItem25;
    private ToolStripMenuItem seventhMenuItem26;
    private ToolStripMenuItem visitsByTopCountriesReportMenuItem;
    private ToolStripSeparator seventhSeparator04;
    private ToolStripMenuItem seventhMenuItem28;
    private ToolStripMenuItem reportUniqueVisitsPerMonthMenuItem;
    private ToolStripSeparator seventhSeparator05;
    private ToolStripMenuItem openRemoteLogMenuItem;
    private ToolStripMenuItem seventhMenuItem31;
    private ToolStripMenuItem showExternalReferrersMenuItem;
    private ToolStripMenuItem showReferringSitesMenuItem;
    private ToolStripMenuItem showHotlinkingReferrersMenuItem;
    private ToolStripMenuItem addRemoteLogMenuItem;
    private ToolStripSeparator seventhSeparator06;
    private ToolStripMenuItem countHitsPerHourMenuItem;
    private ToolStripMenuItem countHitsPerHourForIpAddressMenuItem;
    private ToolStripMenuItem countHitsPerHourForUserMenuItem;
    private ToolStripMenuItem countHitsPerHourForRequestPrefixMenuItem;
    private ToolStripMenuItem countHitsPerHourForRequestSubstringMenuItem;
    private ToolStripMenuItem showHitsPerIpMenuItem;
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
    private ToolStripMenuItem showRemoteMessageLogMenuItem;
    private ToolStripMenuItem showHitsPerDirectoryAndIpMenuItem;
    private ToolStripMenuItem showHitsPerRequestAndIpMenuItem;
    private ToolStripSeparator seventhSeparator09;
    private ToolStripMenuItem showRequestsFromExternalReferrersMenuItem;
    private ToolStripSeparator seventhSeparator10;
    private ToolStripMenuItem externallyReferredRequestsPerDayReportMenuItem;
    private ToolStripMenuItem eighthMenuItem02;
    private ToolStripMenuItem eighthMenuItem03;
    private ToolStripMenuItem bandwidthStatsMenuItem;
    private ToolStripMenuItem reportHitsPerMinuteFromDateMenuItem;
    private ToolStripMenuItem reportHitsPerMinuteFromDateForIpAddressMenuItem;
    private ToolStripMenuItem reportHitsPerMinuteFromDateForUserMenuItem;
    private ToolStripMenuItem reportHitsPerMinuteFromDateForRequestPrefixMenuItem;
    private ToolStripMenuItem reportHitsPerMinuteFromDateForRequestSubstringMenuItem;
    private ToolStripMenuItem showTopBrowsersMenuItem;
    private ToolStripMenuItem eighthMenuItem11;
    private ToolStripMenuItem statusClassesPerDayStatsMenuItem;
    private ToolStripMenuItem showStatusCodesPerDayMenuItem;
    private ToolStripMenuItem eighthMenuItem14;
    private ToolStripMenuItem reportUniqueVisitsPerHourFromDateMenuItem;
    private ToolStripMenuItem reportUniqueVisitsPerHourFromDateForIpAddressMenuItem;
    private ToolStripMenuItem reportUniqueVisitsPerHourFromDateForUserMenuItem;
    private ToolStripMenuItem reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem;
    private ToolStripMenuItem reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem;
    private ToolStripStatusLabel eighthStatusLabel01;
    private ToolStripMenuItem eighthMenuItem20;
    private ToolStripMenuItem bandwidthPerHourChartMenuItem;
    private ToolStripMenuItem showRobotsTxtUserAgentsMenuItem;
    private ToolStripMenuItem showBotUserAgentsMenuItem;
    private ToolStripMenuItem showHitsPerBotMenuItem;
    private ToolStripSeparator eighthSeparator01;
    private ToolStripSeparator eighthSeparator02;
    private ToolStripSeparator eighthSeparator03;
    private ToolStripMenuItem eighthMenuItem25;
    private ToolStripMenuItem eighthMenuItem26;
    private ToolStripMenuItem clearHighlightsMenuItem;
    private ToolStripSeparator eighthSeparator04;
    private ToolStripButton eighthToolButton01;
    private ToolStripMenuItem showIpHostNamesMenuItem;
    private ToolStripMenuItem daysMenuItem;
    private ToolStripMenuItem eighthMenuItem30;
    private ToolStripMenuItem eighthMenuItem31;
    private ToolStripMenuItem eighthMenuItem32;
    private ToolStripMenuItem toggleGraphFullMenuItem;
    private ToolStripSeparator eighthSeparator05;
    private ToolStripMenuItem eighthMenuItem34;
    private ToolStripMenuItem eighthMenuItem35;
    private ToolStripMenuItem eighthMenuItem36;
    private ToolStripMenuItem eighthMenuItem37;
    private ToolStripMenuItem showIpsInCityMenuItem;
    private ToolStripMenuItem statusCodesReportMenuItem;
    private ToolStripMenuItem statusCodesPerDayReportMenuItem;
    private ToolStripMenuItem statusCodesPerHourReportMenuItem;
    private ToolStripMenuItem eighthMenuItem42;
    private ToolStripMenuItem showHitsPerVirtualHostMenuItem;
    private ToolStripMenuItem showVisitsPerVirtualHostMenuItem;
    private ToolStripMenuItem showBytesPerVirtualHostMenuItem;
    private ToolStripMenuItem vhostBytesPerDayChartMenuItem;
    /// <summary>
    /// Starts as an empty list rather than null, so code can enumerate or add to it right after
    /// construction without a null check.
    /// </summary>
    private List<LoggerInfo> loggerInfos = new List<LoggerInfo>();
    /// <summary>
    /// IP is the default line criterion until the user picks another.
    /// </summary>
    private LogLineCriteria logLineCriteria = LogLineCriteria.IP;
    /// <summary>
    /// Starts as true and is marked volatile, so a change made on one thread is seen by any other
    /// thread that reads it.
    /// </summary>
    private volatile bool isShuttingDown = true;

    /// <summary>
    /// Order matters here: the splash thread starts first, InitializeComponent must run before any
    /// control field is touched, and the tab control must exist before it is added to the content
    /// panel.
    /// </summary>
    public MainForm()
    {
        // The thread is started before InitializeComponent so the splash can appear while the rest
        // of the window is being built.
        workerThread = new Thread(new ThreadStart(SplashForm.ShowSplash));
        workerThread.Start();
        // Creates every control assigned to the fields above; toolStripContainer, the tool strips
        // and the drop-down buttons used further down would all be null without this call and
        // would throw a NullReferenceException.
        InitializeComponent();

        // The window title comes from a resolved resource string rather than from
        // InitializeComponent, so it replaces whatever text that call set.
        this.Text = ResourceStrings.ResolveString(-1626720142);
        logTabs = new DevExpress.XtraTab.XtraTabControl();
        // The resource manager reads the MainForm resources, so the values it applies to the tab
        // control are the localized ones for the current UI culture.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        // The same resolved key is used here and for Name two lines down, so the resource entries
        // applied to the control and the control's name stay in step.
        resources.ApplyResources(logTabs, ResourceStrings.ResolveString(-1626726489));
        // Sets the DevExpress skin only for this tab control's look and feel, through its own
        // LookAndFeel object.
        logTabs.LookAndFeel.SkinName = ResourceStrings.ResolveString(-1626726475);
        logTabs.Name = ResourceStrings.ResolveString(-1626726489);
        // Each time the selected page changes, TabSelectedIndexChanged runs, so it must cope with
        // whichever page is newly selected.
        logTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabSelectedIndexChanged);
        // Raised when the close button on a page header is clicked; whether the page is actually
        // removed depends on TabCloseButtonClick.
        logTabs.CloseButtonClick += new System.EventHandler(this.TabCloseButtonClick);
        ((System.ComponentModel.ISupportInitialize)(this.logTabs)).BeginInit();
        // Adding, docking and setting the close-button mode all happen between BeginInit and
        // EndInit, which lets the control put off its own setup until EndInit instead of redoing
        // it after each change.
        toolStripContainer.ContentPanel.Controls.Add(this.logTabs);
        // Fill docking makes the tab control take the whole content panel and resize with the
        // window.
        this.logTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        // Shows a close button on every page header, which is what makes CloseButtonClick
        // reachable for any open log.
        this.logTabs.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
        ((System.ComponentModel.ISupportInitialize)(this.logTabs)).EndInit();

        // Passes the application's base directory, so the lookup is tied to where the executable
        // sits and not to the current working directory.
        AppDataPaths.LoadNativeDependencies(AppDomain.CurrentDomain.BaseDirectory);


        #region LoadTollSettnge
        // Any failure while rebuilding or restoring the tool strips is caught and logged, so the
        // window still opens, keeping whatever layout had been applied when the exception was
        // thrown.
        try
        {
            // Layout is suspended while strips are cleared and added back, so the container lays
            // itself out once at ResumeLayout instead of after every change; the finally block
            // makes sure the pair is always closed.
            toolStripContainer.SuspendLayout();

            // Removes the strips InitializeComponent placed in the top panel so they can be added
            // back in a known order at known positions.
            toolStripContainer.TopToolStripPanel.Controls.Clear();

            // Default positions: the main, fourth, third and second strips share the top row at x
            // = 3, 136, 800 and 887, and the fifth strip starts a second row at x = 3, y = 25.
            mainToolStrip.Location = new System.Drawing.Point(3, 0);
            fourthToolStrip.Location = new System.Drawing.Point(136, 0);
            thirdToolStrip.Location = new System.Drawing.Point(800, 0);
            secondToolStrip.Location = new System.Drawing.Point(887, 0);
            fifthToolStrip.Location = new System.Drawing.Point(3, 25);

            // Strips are added in left-to-right order of their x positions, so the panel's row
            // contents match the locations set just above.
            toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.fourthToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.thirdToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.secondToolStrip);
            toolStripContainer.TopToolStripPanel.Controls.Add(this.fifthToolStrip);

            // Runs after the default positions are set, so saved tool strip settings stored under
            // the resolved key override those defaults; an exception from here falls into the
            // catch below.
            ToolStripManager.LoadSettings(this, ResourceStrings.ResolveString(-1626726585));
        }

        catch (Exception e)
        {
            // The error text is a resolved prefix followed by the exception message; the exception
            // is not rethrown, so construction goes on.
            GARVEDEX.Common.Debug.Error(ResourceStrings.ResolveString(-1626726575) + e.Message);
        }
        finally
        {
            // Runs on both the normal and the exception path, so layout is never left suspended.
            this.toolStripContainer.ResumeLayout();
        }
        #endregion

        // Called with false during every construction, before the combo box and images are set up.
        SetRegisteredState(false);
        
        // Appends the status codes to the combo box once per construction; building a second
        // MainForm fills its own combo box and does not touch this one.
        this.fourthComboBox.Items.AddRange(GARVEDEX.Parser.StatusToolStripCodes.AccessCodes);

        // The same resource bitmap is assigned to eight drop-down buttons in turn, from here to
        // the end of the constructor.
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
    /// Creates a thread for the given delegate, puts it in a single-threaded apartment and starts
    /// it, then returns the running thread so the caller can join or track it.
    /// </summary>
    private static Thread StartStaThread(ThreadStart nt)
    {
        Thread newthread = new Thread(nt);
        // The apartment state has to be set before Start; setting it on a thread that is already
        // running throws instead of changing the state.
        newthread.SetApartmentState(ApartmentState.STA);
        // The thread starts right away, so the delegate may already be running by the time the
        // caller receives the Thread object.
        newthread.Start();
        return newthread;
    }

    #endregion

    #region Диалоги

    #region Меню "Справка"

    /// <summary>
    /// Exactly one of the two resolved strings is handed to Process.Start for each call, chosen by
    /// hasHighlightsApplied; any exception from Process.Start is not caught here.
    /// </summary>
    private void OpenProjectLink(object sender, EventArgs e)
    {
        if (hasHighlightsApplied)
        {
            Process.Start(ResourceStrings.ResolveString(-1626719591));
            // The early return keeps the second Process.Start from running when the first string
            // was used, so a single click never starts two processes.
            return;
        }
        // Reached only when hasHighlightsApplied is false, which includes the default state before
        // it is ever set.
        Process.Start(ResourceStrings.ResolveString(-1626719512));
    }

    #endregion

    #endregion

   
}
