namespace ApacheLogsView
{
	using System.Windows.Forms;

	public sealed partial class MainForm : Form
	{
		#region Windows Form Designer generated code

		private bool flagPrimary;

		private bool flagSecondary;

		private global::System.Threading.Thread workerThread;

		private global::GARVEDEX.Parser.IP2Country ip2Country;

		private global::GARVEDEX.Parser.Parser parser;

		private global::GARVEDEX.Parser.Prefs prefs;

		private global::GARVEDEX.Parser.PrefsColumns prefsColumns;

		private global::DevExpress.XtraTab.XtraTabControl tabControl1;

		private bool flagTertiary;

		private volatile uint counter;

		private global::ApacheLogsView.GClass3 logState;

		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.MenuStrip menuStrip1;

		private global::System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem addLogToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

		private global::System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

		private global::System.Windows.Forms.Timer refreshTimer;

		private global::System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

		private global::System.Windows.Forms.StatusStrip statusStrip;

		private global::System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem findAllToolStripMenuItem;
		private global::System.Windows.Forms.ContextMenuStrip contextMenuStripItems;
		private global::System.Windows.Forms.ToolStripMenuItem copyIPToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem copyRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem exportSelectedToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem donateUsingPayPalToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripMenuItem minimiseToTrayToolStripMenuItem;
		private global::System.Windows.Forms.NotifyIcon notifyIcon;
		private global::System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
		private global::System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripStatusLabel lbStatusStripNotify;
		private global::System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private global::System.Windows.Forms.ToolStripMenuItem copyReferrerToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem userAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusSpace;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusDonate;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private global::System.Windows.Forms.ToolStripMenuItem visitMonthToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripContainer GARVEDEXToolStripContainer500;
		private global::System.Windows.Forms.ToolStrip toolStripMain;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnAddL;
		private global::System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem unlockCodeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByIPToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem howToUnlockToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem hitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem bandwidthToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private global::System.Windows.Forms.ToolStripMenuItem closeLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private global::System.Windows.Forms.ToolStripMenuItem openReferrerToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private global::System.Windows.Forms.ToolStripMenuItem iPAddressToCountryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private global::System.Windows.Forms.ToolStripMenuItem findSimilarToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem findSimilarwithHostToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem garveDexHomepageToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem vistsByUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem copyUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsFromCountryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByReferrerToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPAddressToHostToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private global::System.Windows.Forms.ToolStripMenuItem worldToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem traficSourcesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visualCountryVisitsstartDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem searchTermsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
		private global::System.Windows.Forms.ToolStripMenuItem searchVisitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem spiderVisitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem leaveFeedbackToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem fileTypesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem countryIPAddressesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnSplitLog;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnFind;
		private global::System.Windows.Forms.ToolStripMenuItem iPAddressToHostToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnAddErrLog;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
		private global::System.Windows.Forms.ToolStripMenuItem countSelectionToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsCountToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem hitsPerHourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem fromIPToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem anyToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topErrorIPAddressesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsUniqueHitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByIPToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByRequestToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByRefererToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByCountryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByUserAgentToolStripMenuItem;

		private global::System.Windows.Forms.ToolStrip toolStripSort;
		private global::System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSort;
		private global::System.Windows.Forms.ToolStripMenuItem sizeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem refererToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem countryToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem userAgentToolStripMenuItem1;

		private global::System.Windows.Forms.ToolStripMenuItem toolbarToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem showHideGeneralToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem showHideFilterToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem showHideSortToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPV6ToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPv6VisitsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPv6VisitsPerDayuniqueToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem showHideAdvancedFilterToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
		private global::System.Windows.Forms.ToolStripMenuItem operatingSystemToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestsubstringToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem showHideFunctionsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStrip toolStripRefresh;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnScroll;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnRefresh;
		private global::System.Windows.Forms.ToolStripMenuItem dateToolStripMenuItem;
		private global::DevExpress.XtraEditors.StyleController styleController;

		private global::System.Windows.Forms.ToolStripMenuItem browsersToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem desktopBrowsersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem mobileVsDesktopToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem mobileBrowsersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripButton toolStripRefreshNow;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
		private global::System.Windows.Forms.ToolStripMenuItem byRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem byCountryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByIPRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByRequestAndUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByCountryRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem bandwidthToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem iPv6VsIPv4ToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem statusCodesToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodeToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodePerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem distinctToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPAddressesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem referrerToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem userAgentToolStripMenuItem2;

		private global::System.Windows.Forms.ToolStripMenuItem fileTypesPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem bandwidthToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem bandwidthByTypeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem toggleSelectionToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem referersPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem splitLogFileToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
		private global::System.Windows.Forms.ToolStripMenuItem countListToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem reportSourceFilteredDataToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLBFilter;
		private global::System.Windows.Forms.ToolStrip toolStipFilter;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel9;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel10;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddStatus;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripComboBox toolStripComboBox2;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel11;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddIPAddress;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTboxIP2;
		private global::System.Windows.Forms.ToolStripDropDownButton toolSDDBtnGetIPAddrs2;

		private global::System.Windows.Forms.ToolStripMenuItem botsToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem countryToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem topIPAddressesToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem errorIPAddressesToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private global::System.Windows.Forms.ToolStripDropDownButton toolStripDDBtnRequestType;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnApplyFilter2;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private global::System.Windows.Forms.ToolStripButton toolStripButton2;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private global::System.Windows.Forms.ToolStrip toolStripAFilter;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel12;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel13;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddRequest;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTBoxRequest2;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel14;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddUserAgent;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTBoxUserAgent2;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel15;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddReferer;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem5;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem5;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTBoxReferer2;
		private global::System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private global::System.Windows.Forms.ToolStripMenuItem loadFilterToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem saveFilterToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripBtnAFEnabled2;
		private global::System.Windows.Forms.ToolStripMenuItem statisticsSourceFilteredDataToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
		private global::System.Windows.Forms.ToolStripMenuItem resetListToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
		private global::System.Windows.Forms.ToolStripMenuItem searchVisitsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem searchVisitsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddDate;
		private global::System.Windows.Forms.ToolStripMenuItem includeDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem excludeDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private global::System.Windows.Forms.ToolStripMenuItem uniqueHitsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem uniqueHitsbotsExcludedToolStripMenuItem1;

		private global::System.Windows.Forms.ToolStripMenuItem uniqueHitsstartDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
		private global::System.Windows.Forms.ToolStripMenuItem iPToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topIPVisitsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topErrorIPVisitsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem iPVistsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem appendLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
		private global::System.Windows.Forms.ToolStripMenuItem topRequestsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topErrorRequestsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestsPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem top4xxRequestsURLsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topErrorIPAddresses4xxToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem topCountriesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topIPAddressesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topRequetsToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem topErrorRequestsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem topReferersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topReferersDomainsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem topUserAgentsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem timeTakenToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem timeTakenForUserToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem timeTakenForRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparatorUser;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabelUser;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddUser;
		private global::System.Windows.Forms.ToolStripMenuItem includeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem5;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTBoxUser2;
		private global::System.Windows.Forms.ToolStripMenuItem topUsersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem usersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem usersPerDayToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem vistsByUserToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByUserToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem timeTakenToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem fromUserToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem usersTimeTakenToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestsTimeTakenToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem34;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByCountryToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByCountryToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByCountryReducedToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem enableAllReportsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem hitsEachToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem hitsEachMonthToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem hitsEachWeekToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsPerRegionToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem35;
		private global::System.Windows.Forms.ToolStripMenuItem iPAddressToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem countryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem pagesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem addErrorLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem sizeToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem sizePerUserToolStripMenuItem;

		private global::System.Windows.Forms.ToolStripMenuItem sizePerRequestToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripButton tsBtnSortAsc;
		private global::System.Windows.Forms.ToolStripButton tsBtnSortDsc;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodePerHourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem timeTakenToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem botsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem botIPAddressesToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem botIPAddressesusingUserAgentHeaderToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem botsbyUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem36;
		private global::System.Windows.Forms.ToolStripMenuItem botsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem botHitsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem botHitsbyUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisbyPageToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisbyPageToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisbyPathToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem userAgentToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem desktopBrowserToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem37;
		private global::System.Windows.Forms.ToolStripMenuItem mobileBrowserhitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem38;

		private global::System.Windows.Forms.ToolStripMenuItem byRequestToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem byCountryhitsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem includeRegexToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem excludeRegexToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem includeRegexToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem excludeRegexToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem includeRegexToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem excludeRegexToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem includeRegexToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem excludeRegexToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem visitsByTopCountriesToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem39;
		private global::System.Windows.Forms.ToolStripMenuItem uniqueIPsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem uniqueHitsbyMonthToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem40;
		private global::System.Windows.Forms.ToolStripMenuItem addRemoteLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem referrerToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem externalReferrersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem referrerVisitsToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem referrerHotlinkingToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem addRemoteErrorLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem41;
		private global::System.Windows.Forms.ToolStripMenuItem anyallLogToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem fromIPnoDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem fromUsernoDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestnoDateToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestnoDatesubstringToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem hitsCountToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private global::System.Windows.Forms.ToolStripLabel toolStripLabelVHost;
		private global::System.Windows.Forms.ToolStripDropDownButton tsddVHost;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
		private global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem46;
		private global::System.Windows.Forms.ToolStripTextBox toolStripTBoxVHost2;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparatorVHost;
		private global::System.Windows.Forms.ToolStripMenuItem virtualHostToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem viewFTPMessageToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisbyPathIPToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem requestAnalysisbyPageHostToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem47;
		private global::System.Windows.Forms.ToolStripMenuItem requestsLinkedFromExternalReferrersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem48;
		private global::System.Windows.Forms.ToolStripMenuItem requestsLinkedByExternalURLToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem includeRegexToolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripMenuItem excludeRegexToolStripMenuItem4;
		private global::System.Windows.Forms.ToolStripMenuItem hitsPerMinuteToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem anyToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem fromIPToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem fromUserToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestsubstringToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem topBrowsersToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodesToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodesToolStripMenuItem3;
		private global::System.Windows.Forms.ToolStripMenuItem statusCodesDetailedToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem visitsPerHourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem anyToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem fromIPToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem fromUserToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripMenuItem forRequestsubstringToolStripMenuItem2;
		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusCount;
		private global::System.Windows.Forms.ToolStripMenuItem enableAllStatisticsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem bandwidthPerHourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem botUserAgentToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem botUserAgentusingUserAgentHeaderToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem botNameusingUserAgentHeaderToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem49;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem50;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem51;
		private global::System.Windows.Forms.ToolStripMenuItem logLineHighlightToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem applyLogLineHighlightToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem clearLogLineHighlightToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private global::System.Windows.Forms.ToolStripButton toolStripBtnHighlt;
		private global::System.Windows.Forms.ToolStripMenuItem iPToolStripMenuItem1;
		private global::System.Windows.Forms.ToolStripMenuItem behaviourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topBehaviourToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem drawGraphToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem graphSourceFilteredDataToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem52;
		private global::System.Windows.Forms.ToolStripMenuItem enableGraphToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem graphExcludingBotsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem topBehaviourBotsIncludedToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem cityToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem cityIPAddressesToolStripMenuItem;

		#endregion
	}
}
