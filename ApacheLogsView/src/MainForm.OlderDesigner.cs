/*
 * Builds the main window's toolbars, menus, status bar and tray icon; many items share one click
 * handler, and sort items are told apart by their Tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Layout is suspended before items are added and resumed at the end, so the form lays out
    /// once.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager manager = new ComponentResourceManager(typeof(MainForm));
        this.GARVEDEXToolStripContainer500 = new ToolStripContainer();
        this.toolStripSort = new System.Windows.Forms.ToolStrip();
        this.toolStripSplitButtonSort = new ToolStripSplitButton();
        this.sizeToolStripMenuItem = new ToolStripMenuItem();
        this.requestToolStripMenuItem = new ToolStripMenuItem();
        this.refererToolStripMenuItem = new ToolStripMenuItem();
        this.countryToolStripMenuItem1 = new ToolStripMenuItem();
        this.cityToolStripMenuItem = new ToolStripMenuItem();
        this.userAgentToolStripMenuItem1 = new ToolStripMenuItem();
        this.dateToolStripMenuItem = new ToolStripMenuItem();
        this.iPAddressToolStripMenuItem = new ToolStripMenuItem();
        this.statusCodeToolStripMenuItem = new ToolStripMenuItem();
        this.userToolStripMenuItem = new ToolStripMenuItem();
        this.timeTakenToolStripMenuItem1 = new ToolStripMenuItem();
        this.virtualHostToolStripMenuItem = new ToolStripMenuItem();
        this.noneToolStripMenuItem = new ToolStripMenuItem();
        this.tsBtnSortAsc = new ToolStripButton();
        this.tsBtnSortDsc = new ToolStripButton();
        this.toolStripAFilter = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel12 = new ToolStripLabel();
        this.toolStripLabel1 = new ToolStripLabel();
        this.tsddDate = new ToolStripDropDownButton();
        this.includeDateToolStripMenuItem = new ToolStripMenuItem();
        this.excludeDateToolStripMenuItem = new ToolStripMenuItem();
        this.ignoreDateToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripLabel13 = new ToolStripLabel();
        this.tsddRequest = new ToolStripDropDownButton();
        this.includeToolStripMenuItem3 = new ToolStripMenuItem();
        this.excludeToolStripMenuItem3 = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem2 = new ToolStripMenuItem();
        this.includeRegexToolStripMenuItem = new ToolStripMenuItem();
        this.excludeRegexToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripTBoxRequest2 = new ToolStripTextBox();
        this.toolStripSeparator15 = new ToolStripSeparator();
        this.toolStripLabel14 = new ToolStripLabel();
        this.tsddUserAgent = new ToolStripDropDownButton();
        this.includeToolStripMenuItem4 = new ToolStripMenuItem();
        this.excludeToolStripMenuItem4 = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem3 = new ToolStripMenuItem();
        this.includeRegexToolStripMenuItem1 = new ToolStripMenuItem();
        this.excludeRegexToolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripTBoxUserAgent2 = new ToolStripTextBox();
        this.toolStripSeparator16 = new ToolStripSeparator();
        this.toolStripLabel15 = new ToolStripLabel();
        this.tsddReferer = new ToolStripDropDownButton();
        this.includeToolStripMenuItem5 = new ToolStripMenuItem();
        this.excludeToolStripMenuItem5 = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem4 = new ToolStripMenuItem();
        this.includeRegexToolStripMenuItem2 = new ToolStripMenuItem();
        this.excludeRegexToolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripTBoxReferer2 = new ToolStripTextBox();
        this.toolStripSeparatorUser = new ToolStripSeparator();
        this.toolStripLabelUser = new ToolStripLabel();
        this.tsddUser = new ToolStripDropDownButton();
        this.includeToolStripMenuItem = new ToolStripMenuItem();
        this.excludeToolStripMenuItem = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem5 = new ToolStripMenuItem();
        this.includeRegexToolStripMenuItem3 = new ToolStripMenuItem();
        this.excludeRegexToolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripTBoxUser2 = new ToolStripTextBox();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.toolStripLabelVHost = new ToolStripLabel();
        this.tsddVHost = new ToolStripDropDownButton();
        this.toolStripMenuItem42 = new ToolStripMenuItem();
        this.toolStripMenuItem43 = new ToolStripMenuItem();
        this.toolStripMenuItem44 = new ToolStripMenuItem();
        this.toolStripMenuItem45 = new ToolStripMenuItem();
        this.toolStripMenuItem46 = new ToolStripMenuItem();
        this.toolStripTBoxVHost2 = new ToolStripTextBox();
        this.toolStripSeparatorVHost = new ToolStripSeparator();
        this.toolStripRefresh = new System.Windows.Forms.ToolStrip();
        this.toolStripBtnRefresh = new ToolStripButton();
        this.toolStripBtnScroll = new ToolStripButton();
        this.toolStripRefreshNow = new ToolStripButton();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.toolStripMain = new System.Windows.Forms.ToolStrip();
        this.toolStripBtnAddL = new ToolStripButton();
        this.toolStripBtnAddErrLog = new ToolStripButton();
        this.toolStripBtnSplitLog = new ToolStripButton();
        this.toolStripSeparator4 = new ToolStripSeparator();
        this.toolStripBtnFind = new ToolStripButton();
        this.toolStripBtnHighlt = new ToolStripButton();
        this.toolStipFilter = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel9 = new ToolStripLabel();
        this.toolStripLabel10 = new ToolStripLabel();
        this.tsddStatus = new ToolStripDropDownButton();
        this.includeToolStripMenuItem1 = new ToolStripMenuItem();
        this.excludeToolStripMenuItem1 = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripComboBox2 = new ToolStripComboBox();
        this.toolStripSeparator11 = new ToolStripSeparator();
        this.toolStripLabel11 = new ToolStripLabel();
        this.tsddIPAddress = new ToolStripDropDownButton();
        this.includeToolStripMenuItem2 = new ToolStripMenuItem();
        this.excludeToolStripMenuItem2 = new ToolStripMenuItem();
        this.ignoreToolStripMenuItem1 = new ToolStripMenuItem();
        this.includeRegexToolStripMenuItem4 = new ToolStripMenuItem();
        this.excludeRegexToolStripMenuItem4 = new ToolStripMenuItem();
        this.toolStripMenuItem39 = new ToolStripSeparator();
        this.uniqueIPsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripTboxIP2 = new ToolStripTextBox();
        this.toolSDDBtnGetIPAddrs2 = new ToolStripDropDownButton();
        this.botsToolStripMenuItem2 = new ToolStripMenuItem();
        this.botsbyUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.countryToolStripMenuItem2 = new ToolStripMenuItem();
        this.topIPAddressesToolStripMenuItem2 = new ToolStripMenuItem();
        this.errorIPAddressesToolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem36 = new ToolStripSeparator();
        this.clearToolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripSeparator12 = new ToolStripSeparator();
        this.toolStripDDBtnRequestType = new ToolStripDropDownButton();
        this.toolStripMenuItem28 = new ToolStripMenuItem();
        this.toolStripMenuItem29 = new ToolStripMenuItem();
        this.toolStripMenuItem30 = new ToolStripMenuItem();
        this.toolStripMenuItem31 = new ToolStripMenuItem();
        this.toolStripMenuItem32 = new ToolStripMenuItem();
        this.toolStripMenuItem33 = new ToolStripMenuItem();
        this.toolStripSeparator13 = new ToolStripSeparator();
        this.toolStripBtnApplyFilter2 = new ToolStripButton();
        this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator14 = new ToolStripSeparator();
        this.toolStripDropDownButton1 = new ToolStripDropDownButton();
        this.loadFilterToolStripMenuItem = new ToolStripMenuItem();
        this.saveFilterToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem23 = new ToolStripSeparator();
        this.resetListToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem25 = new ToolStripSeparator();
        this.toolStripBtnAFEnabled2 = new ToolStripMenuItem();
        this.menuStrip1 = new MenuStrip();
        this.fileToolStripMenuItem = new ToolStripMenuItem();
        this.addLogToolStripMenuItem = new ToolStripMenuItem();
        this.addErrorLogToolStripMenuItem = new ToolStripMenuItem();
        this.appendLogToolStripMenuItem = new ToolStripMenuItem();
        this.addRemoteLogToolStripMenuItem = new ToolStripMenuItem();
        this.addRemoteErrorLogToolStripMenuItem = new ToolStripMenuItem();
        this.closeLogToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem9 = new ToolStripSeparator();
        this.splitLogFileToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem21 = new ToolStripSeparator();
        this.exportToolStripMenuItem = new ToolStripMenuItem();
        this.exportSelectedToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem4 = new ToolStripSeparator();
        this.viewFTPMessageToolStripMenuItem = new ToolStripMenuItem();
        this.minimiseToTrayToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem1 = new ToolStripSeparator();
        this.exitToolStripMenuItem = new ToolStripMenuItem();
        this.editToolStripMenuItem = new ToolStripMenuItem();
        this.copyToolStripMenuItem = new ToolStripMenuItem();
        this.refreshToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem17 = new ToolStripSeparator();
        this.clearSelectionToolStripMenuItem = new ToolStripMenuItem();
        this.countSelectionToolStripMenuItem = new ToolStripMenuItem();
        this.toggleSelectionToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem5 = new ToolStripSeparator();
        this.findToolStripMenuItem = new ToolStripMenuItem();
        this.findNextToolStripMenuItem = new ToolStripMenuItem();
        this.findAllToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem22 = new ToolStripSeparator();
        this.countListToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem12 = new ToolStripSeparator();
        this.iPAddressToCountryToolStripMenuItem = new ToolStripMenuItem();
        this.iPAddressToHostToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem51 = new ToolStripSeparator();
        this.logLineHighlightToolStripMenuItem = new ToolStripMenuItem();
        this.applyLogLineHighlightToolStripMenuItem = new ToolStripMenuItem();
        this.clearLogLineHighlightToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripSeparator();
        this.toolbarToolStripMenuItem = new ToolStripMenuItem();
        this.showHideGeneralToolStripMenuItem = new ToolStripMenuItem();
        this.showHideFilterToolStripMenuItem = new ToolStripMenuItem();
        this.showHideSortToolStripMenuItem = new ToolStripMenuItem();
        this.showHideAdvancedFilterToolStripMenuItem = new ToolStripMenuItem();
        this.showHideFunctionsToolStripMenuItem = new ToolStripMenuItem();
        this.preferencesToolStripMenuItem = new ToolStripMenuItem();
        this.reportsToolStripMenuItem = new ToolStripMenuItem();
        this.enableAllReportsToolStripMenuItem = new ToolStripMenuItem();
        this.reportSourceFilteredDataToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripSeparator10 = new ToolStripSeparator();
        this.userAgentToolStripMenuItem = new ToolStripMenuItem();
        this.userAgentToolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripMenuItem37 = new ToolStripSeparator();
        this.desktopBrowserToolStripMenuItem = new ToolStripMenuItem();
        this.mobileBrowserhitsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem38 = new ToolStripSeparator();
        this.byRequestToolStripMenuItem1 = new ToolStripMenuItem();
        this.byCountryhitsToolStripMenuItem = new ToolStripMenuItem();
        this.visitMonthToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByCountryToolStripMenuItem1 = new ToolStripMenuItem();
        this.visitsByCountryToolStripMenuItem2 = new ToolStripMenuItem();
        this.visitsByCountryReducedToolStripMenuItem1 = new ToolStripMenuItem();
        this.visitsByTopCountriesToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem35 = new ToolStripSeparator();
        this.visitsPerRegionToolStripMenuItem = new ToolStripMenuItem();
        this.browsersToolStripMenuItem1 = new ToolStripMenuItem();
        this.desktopBrowsersToolStripMenuItem = new ToolStripMenuItem();
        this.mobileBrowsersToolStripMenuItem = new ToolStripMenuItem();
        this.mobileVsDesktopToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem18 = new ToolStripSeparator();
        this.byRequestToolStripMenuItem = new ToolStripMenuItem();
        this.byCountryToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem7 = new ToolStripSeparator();
        this.visitsToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByIPToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByReferrerToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByRequestToolStripMenuItem = new ToolStripMenuItem();
        this.visitsFromCountryToolStripMenuItem = new ToolStripMenuItem();
        this.vistsByUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.vistsByUserToolStripMenuItem = new ToolStripMenuItem();
        this.visitsUniqueHitsToolStripMenuItem = new ToolStripMenuItem();
        this.uniqueHitsToolStripMenuItem1 = new ToolStripMenuItem();
        this.uniqueHitsbotsExcludedToolStripMenuItem1 = new ToolStripMenuItem();
        this.uniqueHitsstartDateToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem26 = new ToolStripSeparator();
        this.uniqueHitsbyMonthToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem40 = new ToolStripSeparator();
        this.visitsByIPToolStripMenuItem1 = new ToolStripMenuItem();
        this.visitsByRequestToolStripMenuItem1 = new ToolStripMenuItem();
        this.visitsByRefererToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByCountryToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByIPRequestToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByRequestAndUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByCountryRequestToolStripMenuItem = new ToolStripMenuItem();
        this.visitsByUserToolStripMenuItem = new ToolStripMenuItem();
        this.hitsPerHourToolStripMenuItem = new ToolStripMenuItem();
        this.anyToolStripMenuItem = new ToolStripMenuItem();
        this.fromIPToolStripMenuItem = new ToolStripMenuItem();
        this.fromUserToolStripMenuItem = new ToolStripMenuItem();
        this.forRequestToolStripMenuItem = new ToolStripMenuItem();
        this.forRequestsubstringToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem41 = new ToolStripSeparator();
        this.anyallLogToolStripMenuItem = new ToolStripMenuItem();
        this.fromIPnoDateToolStripMenuItem = new ToolStripMenuItem();
        this.fromUsernoDateToolStripMenuItem = new ToolStripMenuItem();
        this.forRequestnoDateToolStripMenuItem = new ToolStripMenuItem();
        this.forRequestnoDatesubstringToolStripMenuItem = new ToolStripMenuItem();
        this.hitsPerMinuteToolStripMenuItem = new ToolStripMenuItem();
        this.anyToolStripMenuItem1 = new ToolStripMenuItem();
        this.fromIPToolStripMenuItem1 = new ToolStripMenuItem();
        this.fromUserToolStripMenuItem1 = new ToolStripMenuItem();
        this.forRequestToolStripMenuItem1 = new ToolStripMenuItem();
        this.forRequestsubstringToolStripMenuItem1 = new ToolStripMenuItem();
        this.hitsEachToolStripMenuItem = new ToolStripMenuItem();
        this.hitsEachMonthToolStripMenuItem1 = new ToolStripMenuItem();
        this.hitsEachWeekToolStripMenuItem = new ToolStripMenuItem();
        this.visitsPerHourToolStripMenuItem = new ToolStripMenuItem();
        this.anyToolStripMenuItem2 = new ToolStripMenuItem();
        this.fromIPToolStripMenuItem2 = new ToolStripMenuItem();
        this.fromUserToolStripMenuItem2 = new ToolStripMenuItem();
        this.forRequestToolStripMenuItem2 = new ToolStripMenuItem();
        this.forRequestsubstringToolStripMenuItem2 = new ToolStripMenuItem();
        this.botsToolStripMenuItem1 = new ToolStripMenuItem();
        this.botHitsToolStripMenuItem1 = new ToolStripMenuItem();
        this.botHitsbyUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.iPV6ToolStripMenuItem = new ToolStripMenuItem();
        this.iPv6VisitsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.iPv6VisitsPerDayuniqueToolStripMenuItem = new ToolStripMenuItem();
        this.iPToolStripMenuItem = new ToolStripMenuItem();
        this.topIPVisitsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.topErrorIPVisitsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.iPVistsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.requestsToolStripMenuItem = new ToolStripMenuItem();
        this.requestAnalysisToolStripMenuItem = new ToolStripMenuItem();
        this.requestAnalysisbyPageToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem27 = new ToolStripSeparator();
        this.topRequestsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.topErrorRequestsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem34 = new ToolStripSeparator();
        this.requestsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.requestsTimeTakenToolStripMenuItem = new ToolStripMenuItem();
        this.timeTakenToolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem48 = new ToolStripSeparator();
        this.requestsLinkedByExternalURLToolStripMenuItem = new ToolStripMenuItem();
        this.traficSourcesToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem13 = new ToolStripSeparator();
        this.worldToolStripMenuItem = new ToolStripMenuItem();
        this.visualCountryVisitsstartDateToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem14 = new ToolStripSeparator();
        this.searchVisitsToolStripMenuItem = new ToolStripMenuItem();
        this.searchVisitsToolStripMenuItem1 = new ToolStripMenuItem();
        this.searchVisitsPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.spiderVisitsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem19 = new ToolStripSeparator();
        this.statusCodesToolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem20 = new ToolStripSeparator();
        this.statusCodeToolStripMenuItem1 = new ToolStripMenuItem();
        this.statusCodePerDayToolStripMenuItem = new ToolStripMenuItem();
        this.statusCodePerHourToolStripMenuItem = new ToolStripMenuItem();
        this.usersToolStripMenuItem = new ToolStripMenuItem();
        this.usersPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.usersTimeTakenToolStripMenuItem = new ToolStripMenuItem();
        this.operatingSystemToolStripMenuItem = new ToolStripMenuItem();
        this.bandwidthToolStripMenuItem1 = new ToolStripMenuItem();
        this.bandwidthToolStripMenuItem2 = new ToolStripMenuItem();
        this.bandwidthPerHourToolStripMenuItem = new ToolStripMenuItem();
        this.bandwidthByTypeToolStripMenuItem = new ToolStripMenuItem();
        this.fileTypesPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.referersPerDayToolStripMenuItem = new ToolStripMenuItem();
        this.statisticsToolStripMenuItem = new ToolStripMenuItem();
        this.enableAllStatisticsToolStripMenuItem = new ToolStripMenuItem();
        this.statisticsSourceFilteredDataToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem24 = new ToolStripSeparator();
        this.hitsToolStripMenuItem = new ToolStripMenuItem();
        this.bandwidthToolStripMenuItem = new ToolStripMenuItem();
        this.statusCodesToolStripMenuItem2 = new ToolStripMenuItem();
        this.statusCodesToolStripMenuItem3 = new ToolStripMenuItem();
        this.statusCodesDetailedToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem8 = new ToolStripSeparator();
        this.topToolStripMenuItem = new ToolStripMenuItem();
        this.top4xxRequestsURLsToolStripMenuItem = new ToolStripMenuItem();
        this.topErrorIPAddresses4xxToolStripMenuItem1 = new ToolStripMenuItem();
        this.topCountriesToolStripMenuItem = new ToolStripMenuItem();
        this.topIPAddressesToolStripMenuItem = new ToolStripMenuItem();
        this.topRequetsToolStripMenuItem = new ToolStripMenuItem();
        this.topErrorRequestsToolStripMenuItem1 = new ToolStripMenuItem();
        this.topReferersToolStripMenuItem = new ToolStripMenuItem();
        this.topReferersDomainsToolStripMenuItem1 = new ToolStripMenuItem();
        this.topUserAgentsToolStripMenuItem1 = new ToolStripMenuItem();
        this.topBrowsersToolStripMenuItem = new ToolStripMenuItem();
        this.topUsersToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem15 = new ToolStripSeparator();
        this.botsToolStripMenuItem = new ToolStripMenuItem();
        this.botIPAddressesToolStripMenuItem1 = new ToolStripMenuItem();
        this.botIPAddressesusingUserAgentHeaderToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem49 = new ToolStripSeparator();
        this.botUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.botUserAgentusingUserAgentHeaderToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem50 = new ToolStripSeparator();
        this.botNameusingUserAgentHeaderToolStripMenuItem = new ToolStripMenuItem();
        this.countryIPAddressesToolStripMenuItem = new ToolStripMenuItem();
        this.cityIPAddressesToolStripMenuItem = new ToolStripMenuItem();
        this.topErrorIPAddressesToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem16 = new ToolStripSeparator();
        this.behaviourToolStripMenuItem = new ToolStripMenuItem();
        this.topBehaviourToolStripMenuItem = new ToolStripMenuItem();
        this.topBehaviourBotsIncludedToolStripMenuItem = new ToolStripMenuItem();
        this.fileTypesToolStripMenuItem = new ToolStripMenuItem();
        this.hitsCountToolStripMenuItem = new ToolStripMenuItem();
        this.iPv6VsIPv4ToolStripMenuItem = new ToolStripMenuItem();
        this.iPToolStripMenuItem1 = new ToolStripMenuItem();
        this.pagesToolStripMenuItem = new ToolStripMenuItem();
        this.referrerToolStripMenuItem1 = new ToolStripMenuItem();
        this.externalReferrersToolStripMenuItem = new ToolStripMenuItem();
        this.referrerVisitsToolStripMenuItem1 = new ToolStripMenuItem();
        this.referrerHotlinkingToolStripMenuItem = new ToolStripMenuItem();
        this.requestAnalysisToolStripMenuItem1 = new ToolStripMenuItem();
        this.requestAnalysisbyPageToolStripMenuItem1 = new ToolStripMenuItem();
        this.requestAnalysisbyPathToolStripMenuItem = new ToolStripMenuItem();
        this.requestAnalysisbyPageHostToolStripMenuItem = new ToolStripMenuItem();
        this.requestAnalysisbyPathIPToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem47 = new ToolStripSeparator();
        this.requestsLinkedFromExternalReferrersToolStripMenuItem = new ToolStripMenuItem();
        this.searchTermsToolStripMenuItem = new ToolStripMenuItem();
        this.sizeToolStripMenuItem1 = new ToolStripMenuItem();
        this.sizePerUserToolStripMenuItem = new ToolStripMenuItem();
        this.sizePerRequestToolStripMenuItem = new ToolStripMenuItem();
        this.timeTakenToolStripMenuItem = new ToolStripMenuItem();
        this.timeTakenForUserToolStripMenuItem = new ToolStripMenuItem();
        this.timeTakenForRequestToolStripMenuItem = new ToolStripMenuItem();
        this.distinctToolStripMenuItem = new ToolStripMenuItem();
        this.countryToolStripMenuItem = new ToolStripMenuItem();
        this.iPAddressesToolStripMenuItem = new ToolStripMenuItem();
        this.requestToolStripMenuItem1 = new ToolStripMenuItem();
        this.referrerToolStripMenuItem = new ToolStripMenuItem();
        this.userAgentToolStripMenuItem2 = new ToolStripMenuItem();
        this.userToolStripMenuItem1 = new ToolStripMenuItem();
        this.visitsCountToolStripMenuItem = new ToolStripMenuItem();
        this.graphToolStripMenuItem = new ToolStripMenuItem();
        this.enableGraphToolStripMenuItem = new ToolStripMenuItem();
        this.graphSourceFilteredDataToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem52 = new ToolStripSeparator();
        this.drawGraphToolStripMenuItem = new ToolStripMenuItem();
        this.graphExcludingBotsToolStripMenuItem = new ToolStripMenuItem();
        this.helpToolStripMenuItem = new ToolStripMenuItem();
        this.helpToolStripMenuItem1 = new ToolStripMenuItem();
        this.garveDexHomepageToolStripMenuItem = new ToolStripMenuItem();
        this.donateUsingPayPalToolStripMenuItem = new ToolStripMenuItem();
        this.leaveFeedbackToolStripMenuItem = new ToolStripMenuItem();
        this.contactUsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem6 = new ToolStripSeparator();
        this.howToUnlockToolStripMenuItem = new ToolStripMenuItem();
        this.unlockCodeToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripSeparator();
        this.aboutToolStripMenuItem = new ToolStripMenuItem();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.statusStrip = new StatusStrip();
        this.lbStatusStripNotify = new ToolStripStatusLabel();
        this.toolStripStatusSpace = new ToolStripStatusLabel();
        this.toolStripStatusCount = new ToolStripStatusLabel();
        this.toolStripStatusLBFilter = new ToolStripStatusLabel();
        this.toolStripStatusDonate = new ToolStripStatusLabel();
        this.toolStripStatusLabel1 = new ToolStripStatusLabel();
        this.contextMenuStripItems = new ContextMenuStrip(this.components);
        this.openReferrerToolStripMenuItem = new ToolStripMenuItem();
        this.iPAddressToHostToolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem10 = new ToolStripSeparator();
        this.copyIPToolStripMenuItem = new ToolStripMenuItem();
        this.copyReferrerToolStripMenuItem = new ToolStripMenuItem();
        this.copyRequestToolStripMenuItem = new ToolStripMenuItem();
        this.copyUserAgentToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem11 = new ToolStripSeparator();
        this.findSimilarToolStripMenuItem = new ToolStripMenuItem();
        this.findSimilarwithHostToolStripMenuItem = new ToolStripMenuItem();
        this.notifyIcon = new NotifyIcon(this.components);
        this.contextMenuStripNotifyIcon = new ContextMenuStrip(this.components);
        this.showToolStripMenuItem = new ToolStripMenuItem();
        this.exitToolStripMenuItem1 = new ToolStripMenuItem();
        this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.SuspendLayout();
        this.GARVEDEXToolStripContainer500.SuspendLayout();
        this.toolStripSort.SuspendLayout();
        this.toolStripAFilter.SuspendLayout();
        this.toolStripRefresh.SuspendLayout();
        this.toolStripMain.SuspendLayout();
        this.toolStipFilter.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.contextMenuStripItems.SuspendLayout();
        this.contextMenuStripNotifyIcon.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.styleController).BeginInit();
        this.SuspendLayout();

        manager.ApplyResources(this.GARVEDEXToolStripContainer500.ContentPanel, "GARVEDEXToolStripContainer500.ContentPanel");
        manager.ApplyResources(this.GARVEDEXToolStripContainer500, "GARVEDEXToolStripContainer500");
        this.GARVEDEXToolStripContainer500.Name = "GARVEDEXToolStripContainer500";

        this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripSort);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripAFilter);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripRefresh);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStripMain);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.Controls.Add(this.toolStipFilter);

        manager.ApplyResources(this.toolStripSort, "toolStripSort");
        this.toolStripSort.Items.AddRange(new ToolStripItem[] { this.toolStripSplitButtonSort, this.tsBtnSortAsc, this.tsBtnSortDsc });
        this.toolStripSort.Name = "toolStripSort";

        this.toolStripSplitButtonSort.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.toolStripSplitButtonSort.DropDownItems.AddRange(new ToolStripItem[] { this.sizeToolStripMenuItem, this.requestToolStripMenuItem, this.refererToolStripMenuItem, this.countryToolStripMenuItem1, this.cityToolStripMenuItem, this.userAgentToolStripMenuItem1, this.dateToolStripMenuItem, this.iPAddressToolStripMenuItem, this.statusCodeToolStripMenuItem, this.userToolStripMenuItem, this.timeTakenToolStripMenuItem1, this.virtualHostToolStripMenuItem, this.noneToolStripMenuItem });
        manager.ApplyResources(this.toolStripSplitButtonSort, "toolStripSplitButtonSort");
        this.toolStripSplitButtonSort.Name = "toolStripSplitButtonSort";
        this.toolStripSplitButtonSort.ButtonClick += new System.EventHandler(this.toolStripSplitButtonSort_ButtonClick);

        this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
        manager.ApplyResources(this.sizeToolStripMenuItem, "sizeToolStripMenuItem");
        this.sizeToolStripMenuItem.Tag = "1";
        this.sizeToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.requestToolStripMenuItem.Name = "requestToolStripMenuItem";
        manager.ApplyResources(this.requestToolStripMenuItem, "requestToolStripMenuItem");
        this.requestToolStripMenuItem.Tag = "2";
        this.requestToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.refererToolStripMenuItem.Name = "refererToolStripMenuItem";
        manager.ApplyResources(this.refererToolStripMenuItem, "refererToolStripMenuItem");
        this.refererToolStripMenuItem.Tag = "3";
        this.refererToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.countryToolStripMenuItem1.Name = "countryToolStripMenuItem1";
        manager.ApplyResources(this.countryToolStripMenuItem1, "countryToolStripMenuItem1");
        this.countryToolStripMenuItem1.Tag = "4";
        this.countryToolStripMenuItem1.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.cityToolStripMenuItem.Name = "cityToolStripMenuItem";
        manager.ApplyResources(this.cityToolStripMenuItem, "cityToolStripMenuItem");
        this.cityToolStripMenuItem.Tag = "15";
        this.cityToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.userAgentToolStripMenuItem1.Name = "userAgentToolStripMenuItem1";
        manager.ApplyResources(this.userAgentToolStripMenuItem1, "userAgentToolStripMenuItem1");
        this.userAgentToolStripMenuItem1.Tag = "5";
        this.userAgentToolStripMenuItem1.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.dateToolStripMenuItem.Name = "dateToolStripMenuItem";
        manager.ApplyResources(this.dateToolStripMenuItem, "dateToolStripMenuItem");
        this.dateToolStripMenuItem.Tag = "6";
        this.dateToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.iPAddressToolStripMenuItem.Name = "iPAddressToolStripMenuItem";
        manager.ApplyResources(this.iPAddressToolStripMenuItem, "iPAddressToolStripMenuItem");
        this.iPAddressToolStripMenuItem.Tag = "10";
        this.iPAddressToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.statusCodeToolStripMenuItem.Name = "statusCodeToolStripMenuItem";
        manager.ApplyResources(this.statusCodeToolStripMenuItem, "statusCodeToolStripMenuItem");
        this.statusCodeToolStripMenuItem.Tag = "9";
        this.statusCodeToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.userToolStripMenuItem.Name = "userToolStripMenuItem";
        manager.ApplyResources(this.userToolStripMenuItem, "userToolStripMenuItem");
        this.userToolStripMenuItem.Tag = "7";
        this.userToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.timeTakenToolStripMenuItem1.Name = "timeTakenToolStripMenuItem1";
        manager.ApplyResources(this.timeTakenToolStripMenuItem1, "timeTakenToolStripMenuItem1");
        this.timeTakenToolStripMenuItem1.Tag = "8";
        this.timeTakenToolStripMenuItem1.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.virtualHostToolStripMenuItem.Name = "virtualHostToolStripMenuItem";
        manager.ApplyResources(this.virtualHostToolStripMenuItem, "virtualHostToolStripMenuItem");
        this.virtualHostToolStripMenuItem.Tag = "11";
        this.virtualHostToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
        manager.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
        this.noneToolStripMenuItem.Tag = "-1";
        this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);

        this.tsBtnSortAsc.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsBtnSortAsc.Image = ImageResources.SortAscending();
        manager.ApplyResources(this.tsBtnSortAsc, "tsBtnSortAsc");
        this.tsBtnSortAsc.Name = "tsBtnSortAsc";
        this.tsBtnSortAsc.Click += new System.EventHandler(this.tsBtnSortDsc_Click);

        this.tsBtnSortDsc.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsBtnSortDsc.Image = ImageResources.SortDescending();
        manager.ApplyResources(this.tsBtnSortDsc, "tsBtnSortDsc");
        this.tsBtnSortDsc.Name = "tsBtnSortDsc";
        this.tsBtnSortDsc.Click += new System.EventHandler(this.tsBtnSortDsc_Click);

        manager.ApplyResources(this.toolStripAFilter, "toolStripAFilter");
        this.toolStripAFilter.Items.AddRange(new ToolStripItem[] { this.toolStripLabel12, this.toolStripLabel1, this.tsddDate, this.toolStripSeparator1, this.toolStripLabel13, this.tsddRequest, this.toolStripTBoxRequest2, this.toolStripSeparator15, this.toolStripLabel14, this.tsddUserAgent, this.toolStripTBoxUserAgent2, this.toolStripSeparator16, this.toolStripLabel15, this.tsddReferer, this.toolStripTBoxReferer2, this.toolStripSeparatorUser, this.toolStripLabelUser, this.tsddUser, this.toolStripTBoxUser2, this.toolStripSeparator3, this.toolStripLabelVHost, this.tsddVHost, this.toolStripTBoxVHost2, this.toolStripSeparatorVHost });
        this.toolStripAFilter.Name = "toolStripAFilter";

        manager.ApplyResources(this.toolStripLabel12, "toolStripLabel12");
        this.toolStripLabel12.Name = "toolStripLabel12";

        this.toolStripLabel1.Name = "toolStripLabel1";
        manager.ApplyResources(this.toolStripLabel1, "toolStripLabel1");

        this.tsddDate.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddDate.DropDownItems.AddRange(new ToolStripItem[] { this.includeDateToolStripMenuItem, this.excludeDateToolStripMenuItem, this.ignoreDateToolStripMenuItem });
        manager.ApplyResources(this.tsddDate, "tsddDate");
        this.tsddDate.Name = "tsddDate";

        this.includeDateToolStripMenuItem.Image = ImageResources.FilterInclude();
        this.includeDateToolStripMenuItem.Name = "includeDateToolStripMenuItem";
        manager.ApplyResources(this.includeDateToolStripMenuItem, "includeDateToolStripMenuItem");
        this.includeDateToolStripMenuItem.Click += new System.EventHandler(this.ignoreDateToolStripMenuItem_Click);

        this.excludeDateToolStripMenuItem.Image = ImageResources.FilterExclude();
        this.excludeDateToolStripMenuItem.Name = "excludeDateToolStripMenuItem";
        manager.ApplyResources(this.excludeDateToolStripMenuItem, "excludeDateToolStripMenuItem");
        this.excludeDateToolStripMenuItem.Click += new System.EventHandler(this.ignoreDateToolStripMenuItem_Click);

        this.ignoreDateToolStripMenuItem.Image = ImageResources.FilterIgnore();
        this.ignoreDateToolStripMenuItem.Name = "ignoreDateToolStripMenuItem";
        manager.ApplyResources(this.ignoreDateToolStripMenuItem, "ignoreDateToolStripMenuItem");
        this.ignoreDateToolStripMenuItem.Click += new System.EventHandler(this.ignoreDateToolStripMenuItem_Click);

        this.toolStripSeparator1.Name = "toolStripSeparator1";
        manager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

        this.toolStripLabel13.Name = "toolStripLabel13";
        manager.ApplyResources(this.toolStripLabel13, "toolStripLabel13");

        this.tsddRequest.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddRequest.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem3, this.excludeToolStripMenuItem3, this.ignoreToolStripMenuItem2, this.includeRegexToolStripMenuItem, this.excludeRegexToolStripMenuItem });
        manager.ApplyResources(this.tsddRequest, "tsddRequest");
        this.tsddRequest.Name = "tsddRequest";

        this.includeToolStripMenuItem3.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem3.Name = "includeToolStripMenuItem3";
        manager.ApplyResources(this.includeToolStripMenuItem3, "includeToolStripMenuItem3");
        this.includeToolStripMenuItem3.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem3.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem3.Name = "excludeToolStripMenuItem3";
        manager.ApplyResources(this.excludeToolStripMenuItem3, "excludeToolStripMenuItem3");
        this.excludeToolStripMenuItem3.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem2.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem2.Name = "ignoreToolStripMenuItem2";
        manager.ApplyResources(this.ignoreToolStripMenuItem2, "ignoreToolStripMenuItem2");
        this.ignoreToolStripMenuItem2.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.includeRegexToolStripMenuItem.Image = ImageResources.FilterInclude();
        this.includeRegexToolStripMenuItem.Name = "includeRegexToolStripMenuItem";
        manager.ApplyResources(this.includeRegexToolStripMenuItem, "includeRegexToolStripMenuItem");
        this.includeRegexToolStripMenuItem.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeRegexToolStripMenuItem.Image = ImageResources.FilterExclude();
        this.excludeRegexToolStripMenuItem.Name = "excludeRegexToolStripMenuItem";
        manager.ApplyResources(this.excludeRegexToolStripMenuItem, "excludeRegexToolStripMenuItem");
        this.excludeRegexToolStripMenuItem.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripTBoxRequest2.Name = "toolStripTBoxRequest2";
        manager.ApplyResources(this.toolStripTBoxRequest2, "toolStripTBoxRequest2");

        this.toolStripSeparator15.Name = "toolStripSeparator15";
        manager.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");

        this.toolStripLabel14.Name = "toolStripLabel14";
        manager.ApplyResources(this.toolStripLabel14, "toolStripLabel14");

        this.tsddUserAgent.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddUserAgent.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem4, this.excludeToolStripMenuItem4, this.ignoreToolStripMenuItem3, this.includeRegexToolStripMenuItem1, this.excludeRegexToolStripMenuItem1 });
        manager.ApplyResources(this.tsddUserAgent, "tsddUserAgent");
        this.tsddUserAgent.Name = "tsddUserAgent";

        this.includeToolStripMenuItem4.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem4.Name = "includeToolStripMenuItem4";
        manager.ApplyResources(this.includeToolStripMenuItem4, "includeToolStripMenuItem4");
        this.includeToolStripMenuItem4.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem4.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem4.Name = "excludeToolStripMenuItem4";
        manager.ApplyResources(this.excludeToolStripMenuItem4, "excludeToolStripMenuItem4");
        this.excludeToolStripMenuItem4.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem3.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem3.Name = "ignoreToolStripMenuItem3";
        manager.ApplyResources(this.ignoreToolStripMenuItem3, "ignoreToolStripMenuItem3");
        this.ignoreToolStripMenuItem3.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.includeRegexToolStripMenuItem1.Image = ImageResources.FilterInclude();
        this.includeRegexToolStripMenuItem1.Name = "includeRegexToolStripMenuItem1";
        manager.ApplyResources(this.includeRegexToolStripMenuItem1, "includeRegexToolStripMenuItem1");
        this.includeRegexToolStripMenuItem1.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeRegexToolStripMenuItem1.Image = ImageResources.FilterExclude();
        this.excludeRegexToolStripMenuItem1.Name = "excludeRegexToolStripMenuItem1";
        manager.ApplyResources(this.excludeRegexToolStripMenuItem1, "excludeRegexToolStripMenuItem1");
        this.excludeRegexToolStripMenuItem1.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripTBoxUserAgent2.Name = "toolStripTBoxUserAgent2";
        manager.ApplyResources(this.toolStripTBoxUserAgent2, "toolStripTBoxUserAgent2");

        this.toolStripSeparator16.Name = "toolStripSeparator16";
        manager.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");

        this.toolStripLabel15.Name = "toolStripLabel15";
        manager.ApplyResources(this.toolStripLabel15, "toolStripLabel15");

        this.tsddReferer.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddReferer.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem5, this.excludeToolStripMenuItem5, this.ignoreToolStripMenuItem4, this.includeRegexToolStripMenuItem2, this.excludeRegexToolStripMenuItem2 });
        manager.ApplyResources(this.tsddReferer, "tsddReferer");
        this.tsddReferer.Name = "tsddReferer";

        this.includeToolStripMenuItem5.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem5.Name = "includeToolStripMenuItem5";
        manager.ApplyResources(this.includeToolStripMenuItem5, "includeToolStripMenuItem5");
        this.includeToolStripMenuItem5.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem5.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem5.Name = "excludeToolStripMenuItem5";
        manager.ApplyResources(this.excludeToolStripMenuItem5, "excludeToolStripMenuItem5");
        this.excludeToolStripMenuItem5.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem4.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem4.Name = "ignoreToolStripMenuItem4";
        manager.ApplyResources(this.ignoreToolStripMenuItem4, "ignoreToolStripMenuItem4");
        this.ignoreToolStripMenuItem4.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.includeRegexToolStripMenuItem2.Image = ImageResources.FilterInclude();
        this.includeRegexToolStripMenuItem2.Name = "includeRegexToolStripMenuItem2";
        manager.ApplyResources(this.includeRegexToolStripMenuItem2, "includeRegexToolStripMenuItem2");
        this.includeRegexToolStripMenuItem2.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeRegexToolStripMenuItem2.Image = ImageResources.FilterExclude();
        this.excludeRegexToolStripMenuItem2.Name = "excludeRegexToolStripMenuItem2";
        manager.ApplyResources(this.excludeRegexToolStripMenuItem2, "excludeRegexToolStripMenuItem2");
        this.excludeRegexToolStripMenuItem2.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripTBoxReferer2.Name = "toolStripTBoxReferer2";
        manager.ApplyResources(this.toolStripTBoxReferer2, "toolStripTBoxReferer2");

        this.toolStripSeparatorUser.Name = "toolStripSeparatorUser";
        manager.ApplyResources(this.toolStripSeparatorUser, "toolStripSeparatorUser");

        this.toolStripLabelUser.Name = "toolStripLabelUser";
        manager.ApplyResources(this.toolStripLabelUser, "toolStripLabelUser");

        this.tsddUser.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddUser.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem, this.excludeToolStripMenuItem, this.ignoreToolStripMenuItem5, this.includeRegexToolStripMenuItem3, this.excludeRegexToolStripMenuItem3 });
        manager.ApplyResources(this.tsddUser, "tsddUser");
        this.tsddUser.Name = "tsddUser";

        this.includeToolStripMenuItem.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem.Name = "includeToolStripMenuItem";
        manager.ApplyResources(this.includeToolStripMenuItem, "includeToolStripMenuItem");
        this.includeToolStripMenuItem.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem.Name = "excludeToolStripMenuItem";
        manager.ApplyResources(this.excludeToolStripMenuItem, "excludeToolStripMenuItem");
        this.excludeToolStripMenuItem.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem5.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem5.Name = "ignoreToolStripMenuItem5";
        manager.ApplyResources(this.ignoreToolStripMenuItem5, "ignoreToolStripMenuItem5");
        this.ignoreToolStripMenuItem5.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.includeRegexToolStripMenuItem3.Image = ImageResources.FilterInclude();
        this.includeRegexToolStripMenuItem3.Name = "includeRegexToolStripMenuItem3";
        manager.ApplyResources(this.includeRegexToolStripMenuItem3, "includeRegexToolStripMenuItem3");
        this.includeRegexToolStripMenuItem3.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeRegexToolStripMenuItem3.Image = ImageResources.FilterExclude();
        this.excludeRegexToolStripMenuItem3.Name = "excludeRegexToolStripMenuItem3";
        manager.ApplyResources(this.excludeRegexToolStripMenuItem3, "excludeRegexToolStripMenuItem3");
        this.excludeRegexToolStripMenuItem3.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripTBoxUser2.Name = "toolStripTBoxUser2";
        manager.ApplyResources(this.toolStripTBoxUser2, "toolStripTBoxUser2");

        this.toolStripSeparator3.Name = "toolStripSeparator3";
        manager.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");

        this.toolStripLabelVHost.Name = "toolStripLabelVHost";
        manager.ApplyResources(this.toolStripLabelVHost, "toolStripLabelVHost");

        this.tsddVHost.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddVHost.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem42, this.toolStripMenuItem43, this.toolStripMenuItem44, this.toolStripMenuItem45, this.toolStripMenuItem46 });
        manager.ApplyResources(this.tsddVHost, "tsddVHost");
        this.tsddVHost.Name = "tsddVHost";

        this.toolStripMenuItem42.Image = ImageResources.FilterInclude();
        this.toolStripMenuItem42.Name = "toolStripMenuItem42";
        manager.ApplyResources(this.toolStripMenuItem42, "toolStripMenuItem42");
        this.toolStripMenuItem42.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripMenuItem43.Image = ImageResources.FilterExclude();
        this.toolStripMenuItem43.Name = "toolStripMenuItem43";
        manager.ApplyResources(this.toolStripMenuItem43, "toolStripMenuItem43");
        this.toolStripMenuItem43.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripMenuItem44.Image = ImageResources.FilterIgnore();
        this.toolStripMenuItem44.Name = "toolStripMenuItem44";
        manager.ApplyResources(this.toolStripMenuItem44, "toolStripMenuItem44");
        this.toolStripMenuItem44.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripMenuItem45.Image = ImageResources.FilterInclude();
        this.toolStripMenuItem45.Name = "toolStripMenuItem45";
        manager.ApplyResources(this.toolStripMenuItem45, "toolStripMenuItem45");
        this.toolStripMenuItem45.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripMenuItem46.Image = ImageResources.FilterExclude();
        this.toolStripMenuItem46.Name = "toolStripMenuItem46";
        manager.ApplyResources(this.toolStripMenuItem46, "toolStripMenuItem46");
        this.toolStripMenuItem46.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripTBoxVHost2.Name = "toolStripTBoxVHost2";
        manager.ApplyResources(this.toolStripTBoxVHost2, "toolStripTBoxVHost2");

        this.toolStripSeparatorVHost.Name = "toolStripSeparatorVHost";
        manager.ApplyResources(this.toolStripSeparatorVHost, "toolStripSeparatorVHost");

        manager.ApplyResources(this.toolStripRefresh, "toolStripRefresh");
        this.toolStripRefresh.Items.AddRange(new ToolStripItem[] { this.toolStripBtnRefresh, this.toolStripBtnScroll, this.toolStripRefreshNow, this.toolStripSeparator2 });
        this.toolStripRefresh.Name = "toolStripRefresh";

        this.toolStripBtnRefresh.CheckOnClick = true;
        this.toolStripBtnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripBtnRefresh.Image = ImageResources.AutoRefresh();
        manager.ApplyResources(this.toolStripBtnRefresh, "toolStripBtnRefresh");
        this.toolStripBtnRefresh.Name = "toolStripBtnRefresh";
        this.toolStripBtnRefresh.Click += new System.EventHandler(this.toolStripBtnRefresh_Click);

        this.toolStripBtnScroll.CheckOnClick = true;
        this.toolStripBtnScroll.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnScroll, "toolStripBtnScroll");
        this.toolStripBtnScroll.Name = "toolStripBtnScroll";
        this.toolStripBtnScroll.Click += new System.EventHandler(this.toolStripBtnScroll_Click);

        this.toolStripRefreshNow.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripRefreshNow.Image = ImageResources.RefreshNow();
        manager.ApplyResources(this.toolStripRefreshNow, "toolStripRefreshNow");
        this.toolStripRefreshNow.Name = "toolStripRefreshNow";
        this.toolStripRefreshNow.Click += new System.EventHandler(this.toolStripRefreshNow_Click);

        this.toolStripSeparator2.Name = "toolStripSeparator2";
        manager.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
        manager.ApplyResources(this.toolStripMain, "toolStripMain");

        this.toolStripMain.Items.AddRange(new ToolStripItem[] { this.toolStripBtnAddL, this.toolStripBtnAddErrLog, this.toolStripBtnSplitLog, this.toolStripSeparator4, this.toolStripBtnFind, this.toolStripBtnHighlt });
        this.toolStripMain.Name = "toolStripMain";

        this.toolStripBtnAddL.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnAddL, "toolStripBtnAddL");
        this.toolStripBtnAddL.Name = "toolStripBtnAddL";
        this.toolStripBtnAddL.Click += new System.EventHandler(this.addLogToolStripMenuItem_Click);

        this.toolStripBtnAddErrLog.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnAddErrLog, "toolStripBtnAddErrLog");
        this.toolStripBtnAddErrLog.Name = "toolStripBtnAddErrLog";
        this.toolStripBtnAddErrLog.Click += new System.EventHandler(this.toolStripBtnAddErrLog_Click);

        this.toolStripBtnSplitLog.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnSplitLog, "toolStripBtnSplitLog");
        this.toolStripBtnSplitLog.Name = "toolStripBtnSplitLog";
        this.toolStripBtnSplitLog.Click += new System.EventHandler(this.toolStripBtnSplitLog_Click);

        this.toolStripSeparator4.Name = "toolStripSeparator4";
        manager.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");

        this.toolStripBtnFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnFind, "toolStripBtnFind");
        this.toolStripBtnFind.Name = "toolStripBtnFind";
        this.toolStripBtnFind.Click += new System.EventHandler(this.toolStripBtnFind_Click);

        this.toolStripBtnHighlt.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripBtnHighlt, "toolStripBtnHighlt");
        this.toolStripBtnHighlt.Name = "toolStripBtnHighlt";
        this.toolStripBtnHighlt.Click += new System.EventHandler(this.applyLogLineHighlightToolStripMenuItem_Click);

        manager.ApplyResources(this.toolStipFilter, "toolStipFilter");
        this.toolStipFilter.Items.AddRange(new ToolStripItem[] { this.toolStripLabel9, this.toolStripLabel10, this.tsddStatus, this.toolStripComboBox2, this.toolStripSeparator11, this.toolStripLabel11, this.tsddIPAddress, this.toolStripTboxIP2, this.toolSDDBtnGetIPAddrs2, this.toolStripSeparator12, this.toolStripDDBtnRequestType, this.toolStripSeparator13, this.toolStripBtnApplyFilter2, this.toolStripButton2, this.toolStripSeparator14, this.toolStripDropDownButton1 });
        this.toolStipFilter.Name = "toolStipFilter";

        manager.ApplyResources(this.toolStripLabel9, "toolStripLabel9");
        this.toolStripLabel9.Name = "toolStripLabel9";

        this.toolStripLabel10.Name = "toolStripLabel10";
        manager.ApplyResources(this.toolStripLabel10, "toolStripLabel10");

        this.tsddStatus.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddStatus.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem1, this.excludeToolStripMenuItem1, this.ignoreToolStripMenuItem });
        manager.ApplyResources(this.tsddStatus, "tsddStatus");
        this.tsddStatus.Name = "tsddStatus";

        this.includeToolStripMenuItem1.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem1.Name = "includeToolStripMenuItem1";
        manager.ApplyResources(this.includeToolStripMenuItem1, "includeToolStripMenuItem1");
        this.includeToolStripMenuItem1.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem1.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem1.Name = "excludeToolStripMenuItem1";
        manager.ApplyResources(this.excludeToolStripMenuItem1, "excludeToolStripMenuItem1");
        this.excludeToolStripMenuItem1.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem.Name = "ignoreToolStripMenuItem";
        manager.ApplyResources(this.ignoreToolStripMenuItem, "ignoreToolStripMenuItem");
        this.ignoreToolStripMenuItem.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.toolStripComboBox2.Name = "toolStripComboBox2";
        manager.ApplyResources(this.toolStripComboBox2, "toolStripComboBox2");

        this.toolStripSeparator11.Name = "toolStripSeparator11";
        manager.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");

        this.toolStripLabel11.Name = "toolStripLabel11";
        manager.ApplyResources(this.toolStripLabel11, "toolStripLabel11");

        this.tsddIPAddress.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsddIPAddress.DropDownItems.AddRange(new ToolStripItem[] { this.includeToolStripMenuItem2, this.excludeToolStripMenuItem2, this.ignoreToolStripMenuItem1, this.includeRegexToolStripMenuItem4, this.excludeRegexToolStripMenuItem4, this.toolStripMenuItem39, this.uniqueIPsToolStripMenuItem });
        manager.ApplyResources(this.tsddIPAddress, "tsddIPAddress");
        this.tsddIPAddress.Name = "tsddIPAddress";

        this.includeToolStripMenuItem2.Image = ImageResources.FilterInclude();
        this.includeToolStripMenuItem2.Name = "includeToolStripMenuItem2";
        manager.ApplyResources(this.includeToolStripMenuItem2, "includeToolStripMenuItem2");
        this.includeToolStripMenuItem2.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeToolStripMenuItem2.Image = ImageResources.FilterExclude();
        this.excludeToolStripMenuItem2.Name = "excludeToolStripMenuItem2";
        manager.ApplyResources(this.excludeToolStripMenuItem2, "excludeToolStripMenuItem2");
        this.excludeToolStripMenuItem2.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.ignoreToolStripMenuItem1.Image = ImageResources.FilterIgnore();
        this.ignoreToolStripMenuItem1.Name = "ignoreToolStripMenuItem1";
        manager.ApplyResources(this.ignoreToolStripMenuItem1, "ignoreToolStripMenuItem1");
        this.ignoreToolStripMenuItem1.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.includeRegexToolStripMenuItem4.Image = ImageResources.FilterInclude();
        this.includeRegexToolStripMenuItem4.Name = "includeRegexToolStripMenuItem4";
        manager.ApplyResources(this.includeRegexToolStripMenuItem4, "includeRegexToolStripMenuItem4");
        this.includeRegexToolStripMenuItem4.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.excludeRegexToolStripMenuItem4.Image = ImageResources.FilterExclude();
        this.excludeRegexToolStripMenuItem4.Name = "excludeRegexToolStripMenuItem4";
        manager.ApplyResources(this.excludeRegexToolStripMenuItem4, "excludeRegexToolStripMenuItem4");
        this.excludeRegexToolStripMenuItem4.Click += new System.EventHandler(this.excludeRegexToolStripMenuItem4_Click);

        this.toolStripMenuItem39.Name = "toolStripMenuItem39";
        manager.ApplyResources(this.toolStripMenuItem39, "toolStripMenuItem39");

        this.uniqueIPsToolStripMenuItem.CheckOnClick = true;
        this.uniqueIPsToolStripMenuItem.Name = "uniqueIPsToolStripMenuItem";
        manager.ApplyResources(this.uniqueIPsToolStripMenuItem, "uniqueIPsToolStripMenuItem");

        this.toolStripTboxIP2.Name = "toolStripTboxIP2";
        manager.ApplyResources(this.toolStripTboxIP2, "toolStripTboxIP2");

        this.toolSDDBtnGetIPAddrs2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolSDDBtnGetIPAddrs2.DropDownItems.AddRange(new ToolStripItem[] { this.botsToolStripMenuItem2, this.botsbyUserAgentToolStripMenuItem, this.countryToolStripMenuItem2, this.topIPAddressesToolStripMenuItem2, this.errorIPAddressesToolStripMenuItem2, this.toolStripMenuItem36, this.clearToolStripMenuItem2 });
        manager.ApplyResources(this.toolSDDBtnGetIPAddrs2, "toolSDDBtnGetIPAddrs2");
        this.toolSDDBtnGetIPAddrs2.Name = "toolSDDBtnGetIPAddrs2";

        this.botsToolStripMenuItem2.Name = "botsToolStripMenuItem2";
        manager.ApplyResources(this.botsToolStripMenuItem2, "botsToolStripMenuItem2");
        this.botsToolStripMenuItem2.Click += new System.EventHandler(this.botsToolStripMenuItem2_Click);

        this.botsbyUserAgentToolStripMenuItem.Name = "botsbyUserAgentToolStripMenuItem";
        manager.ApplyResources(this.botsbyUserAgentToolStripMenuItem, "botsbyUserAgentToolStripMenuItem");
        this.botsbyUserAgentToolStripMenuItem.Click += new System.EventHandler(this.botsbyUserAgentToolStripMenuItem_Click);

        this.countryToolStripMenuItem2.Name = "countryToolStripMenuItem2";
        manager.ApplyResources(this.countryToolStripMenuItem2, "countryToolStripMenuItem2");
        this.countryToolStripMenuItem2.Click += new System.EventHandler(this.countryToolStripMenuItem2_Click);

        this.topIPAddressesToolStripMenuItem2.Name = "topIPAddressesToolStripMenuItem2";
        manager.ApplyResources(this.topIPAddressesToolStripMenuItem2, "topIPAddressesToolStripMenuItem2");
        this.topIPAddressesToolStripMenuItem2.Click += new System.EventHandler(this.topIPAddressesToolStripMenuItem2_Click);

        this.errorIPAddressesToolStripMenuItem2.Name = "errorIPAddressesToolStripMenuItem2";
        manager.ApplyResources(this.errorIPAddressesToolStripMenuItem2, "errorIPAddressesToolStripMenuItem2");
        this.errorIPAddressesToolStripMenuItem2.Click += new System.EventHandler(this.errorIPAddressesToolStripMenuItem2_Click);

        this.toolStripMenuItem36.Name = "toolStripMenuItem36";
        manager.ApplyResources(this.toolStripMenuItem36, "toolStripMenuItem36");

        this.clearToolStripMenuItem2.Name = "clearToolStripMenuItem2";
        manager.ApplyResources(this.clearToolStripMenuItem2, "clearToolStripMenuItem2");
        this.clearToolStripMenuItem2.Click += new System.EventHandler(this.clearToolStripMenuItem2_Click);

        this.toolStripSeparator12.Name = "toolStripSeparator12";
        manager.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");

        this.toolStripDDBtnRequestType.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.toolStripDDBtnRequestType.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem28, this.toolStripMenuItem29, this.toolStripMenuItem30, this.toolStripMenuItem31, this.toolStripMenuItem32, this.toolStripMenuItem33 });
        manager.ApplyResources(this.toolStripDDBtnRequestType, "toolStripDDBtnRequestType");
        this.toolStripDDBtnRequestType.Name = "toolStripDDBtnRequestType";
        this.toolStripDDBtnRequestType.Tag = "0";

        this.toolStripMenuItem28.Name = "toolStripMenuItem28";
        manager.ApplyResources(this.toolStripMenuItem28, "toolStripMenuItem28");
        this.toolStripMenuItem28.Tag = "0";
        this.toolStripMenuItem28.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripMenuItem29.Name = "toolStripMenuItem29";
        manager.ApplyResources(this.toolStripMenuItem29, "toolStripMenuItem29");
        this.toolStripMenuItem29.Tag = "1";
        this.toolStripMenuItem29.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripMenuItem30.Name = "toolStripMenuItem30";
        manager.ApplyResources(this.toolStripMenuItem30, "toolStripMenuItem30");
        this.toolStripMenuItem30.Tag = "2";
        this.toolStripMenuItem30.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripMenuItem31.Name = "toolStripMenuItem31";
        manager.ApplyResources(this.toolStripMenuItem31, "toolStripMenuItem31");
        this.toolStripMenuItem31.Tag = "3";
        this.toolStripMenuItem31.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripMenuItem32.Name = "toolStripMenuItem32";
        manager.ApplyResources(this.toolStripMenuItem32, "toolStripMenuItem32");
        this.toolStripMenuItem32.Tag = "4";
        this.toolStripMenuItem32.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripMenuItem33.Name = "toolStripMenuItem33";
        manager.ApplyResources(this.toolStripMenuItem33, "toolStripMenuItem33");
        this.toolStripMenuItem33.Tag = "9";
        this.toolStripMenuItem33.Click += new System.EventHandler(this.toolStripMenuItem33_Click);

        this.toolStripSeparator13.Name = "toolStripSeparator13";
        manager.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");

        this.toolStripBtnApplyFilter2.Image = ImageResources.ApplyFilter();
        manager.ApplyResources(this.toolStripBtnApplyFilter2, "toolStripBtnApplyFilter2");
        this.toolStripBtnApplyFilter2.Name = "toolStripBtnApplyFilter2";
        this.toolStripBtnApplyFilter2.Click += new System.EventHandler(this.toolStripBtnApplyFilter2_Click);

        this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        manager.ApplyResources(this.toolStripButton2, "toolStripButton2");
        this.toolStripButton2.Name = "toolStripButton2";
        this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);

        this.toolStripSeparator14.Name = "toolStripSeparator14";
        manager.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");

        this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.loadFilterToolStripMenuItem, this.saveFilterToolStripMenuItem, this.toolStripMenuItem23, this.resetListToolStripMenuItem, this.toolStripMenuItem25, this.toolStripBtnAFEnabled2 });
        this.toolStripDropDownButton1.Image = ImageResources.FilterMenu();
        manager.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
        this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";

        this.loadFilterToolStripMenuItem.Image = ImageResources.LoadFilter();
        this.loadFilterToolStripMenuItem.Name = "loadFilterToolStripMenuItem";
        manager.ApplyResources(this.loadFilterToolStripMenuItem, "loadFilterToolStripMenuItem");
        this.loadFilterToolStripMenuItem.Click += new System.EventHandler(this.loadFilterToolStripMenuItem_Click);

        this.saveFilterToolStripMenuItem.Image = ImageResources.SaveFilter();
        this.saveFilterToolStripMenuItem.Name = "saveFilterToolStripMenuItem";
        manager.ApplyResources(this.saveFilterToolStripMenuItem, "saveFilterToolStripMenuItem");
        this.saveFilterToolStripMenuItem.Click += new System.EventHandler(this.saveFilterToolStripMenuItem_Click);

        this.toolStripMenuItem23.Name = "toolStripMenuItem23";
        manager.ApplyResources(this.toolStripMenuItem23, "toolStripMenuItem23");

        this.resetListToolStripMenuItem.Name = "resetListToolStripMenuItem";
        manager.ApplyResources(this.resetListToolStripMenuItem, "resetListToolStripMenuItem");
        this.resetListToolStripMenuItem.Click += new System.EventHandler(this.resetListToolStripMenuItem_Click);

        this.toolStripMenuItem25.Name = "toolStripMenuItem25";
        manager.ApplyResources(this.toolStripMenuItem25, "toolStripMenuItem25");

        this.toolStripBtnAFEnabled2.Image = ImageResources.FilterEnabled();
        this.toolStripBtnAFEnabled2.Name = "toolStripBtnAFEnabled2";
        manager.ApplyResources(this.toolStripBtnAFEnabled2, "toolStripBtnAFEnabled2");
        this.toolStripBtnAFEnabled2.Click += new System.EventHandler(this.toolStripBtnAFEnabled2_Click);

        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editToolStripMenuItem, this.reportsToolStripMenuItem, this.statisticsToolStripMenuItem, this.graphToolStripMenuItem, this.helpToolStripMenuItem });
        manager.ApplyResources(this.menuStrip1, "menuStrip1");
        this.menuStrip1.Name = "menuStrip1";

        this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.addLogToolStripMenuItem, this.addErrorLogToolStripMenuItem, this.appendLogToolStripMenuItem, this.addRemoteLogToolStripMenuItem, this.addRemoteErrorLogToolStripMenuItem, this.closeLogToolStripMenuItem, this.toolStripMenuItem9, this.splitLogFileToolStripMenuItem, this.toolStripMenuItem21, this.exportToolStripMenuItem, this.exportSelectedToolStripMenuItem, this.toolStripMenuItem4, this.viewFTPMessageToolStripMenuItem, this.minimiseToTrayToolStripMenuItem, this.toolStripMenuItem1, this.exitToolStripMenuItem });
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        manager.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");

        this.addLogToolStripMenuItem.Name = "addLogToolStripMenuItem";
        manager.ApplyResources(this.addLogToolStripMenuItem, "addLogToolStripMenuItem");
        this.addLogToolStripMenuItem.Click += new System.EventHandler(this.addLogToolStripMenuItem_Click);

        this.addErrorLogToolStripMenuItem.Name = "addErrorLogToolStripMenuItem";
        manager.ApplyResources(this.addErrorLogToolStripMenuItem, "addErrorLogToolStripMenuItem");
        this.addErrorLogToolStripMenuItem.Click += new System.EventHandler(this.addErrorLogToolStripMenuItem_Click);

        this.appendLogToolStripMenuItem.Name = "appendLogToolStripMenuItem";
        manager.ApplyResources(this.appendLogToolStripMenuItem, "appendLogToolStripMenuItem");
        this.appendLogToolStripMenuItem.Click += new System.EventHandler(this.appendLogToolStripMenuItem_Click);

        this.addRemoteLogToolStripMenuItem.Name = "addRemoteLogToolStripMenuItem";
        manager.ApplyResources(this.addRemoteLogToolStripMenuItem, "addRemoteLogToolStripMenuItem");
        this.addRemoteLogToolStripMenuItem.Click += new System.EventHandler(this.addRemoteLogToolStripMenuItem_Click);

        this.addRemoteErrorLogToolStripMenuItem.Name = "addRemoteErrorLogToolStripMenuItem";
        manager.ApplyResources(this.addRemoteErrorLogToolStripMenuItem, "addRemoteErrorLogToolStripMenuItem");
        this.addRemoteErrorLogToolStripMenuItem.Click += new System.EventHandler(this.addRemoteErrorLogToolStripMenuItem_Click);

        this.closeLogToolStripMenuItem.Name = "closeLogToolStripMenuItem";
        manager.ApplyResources(this.closeLogToolStripMenuItem, "closeLogToolStripMenuItem");
        this.closeLogToolStripMenuItem.Click += new System.EventHandler(this.closeLogToolStripMenuItem_Click);

        this.toolStripMenuItem9.Name = "toolStripMenuItem9";
        manager.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");

        this.splitLogFileToolStripMenuItem.Name = "splitLogFileToolStripMenuItem";
        manager.ApplyResources(this.splitLogFileToolStripMenuItem, "splitLogFileToolStripMenuItem");
        this.splitLogFileToolStripMenuItem.Click += new System.EventHandler(this.splitLogFileToolStripMenuItem_Click);

        this.toolStripMenuItem21.Name = "toolStripMenuItem21";
        manager.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");

        this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
        manager.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
        this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);

        this.exportSelectedToolStripMenuItem.Name = "exportSelectedToolStripMenuItem";
        manager.ApplyResources(this.exportSelectedToolStripMenuItem, "exportSelectedToolStripMenuItem");
        this.exportSelectedToolStripMenuItem.Click += new System.EventHandler(this.exportSelectedToolStripMenuItem_Click);

        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        manager.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");

        this.viewFTPMessageToolStripMenuItem.Name = "viewFTPMessageToolStripMenuItem";
        manager.ApplyResources(this.viewFTPMessageToolStripMenuItem, "viewFTPMessageToolStripMenuItem");
        this.viewFTPMessageToolStripMenuItem.Click += new System.EventHandler(this.viewFTPMessageToolStripMenuItem_Click);

        this.minimiseToTrayToolStripMenuItem.Name = "minimiseToTrayToolStripMenuItem";
        manager.ApplyResources(this.minimiseToTrayToolStripMenuItem, "minimiseToTrayToolStripMenuItem");
        this.minimiseToTrayToolStripMenuItem.Click += new System.EventHandler(this.minimiseToTrayToolStripMenuItem_Click);

        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        manager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");

        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        manager.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);

        this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.copyToolStripMenuItem, this.refreshToolStripMenuItem, this.toolStripMenuItem17, this.clearSelectionToolStripMenuItem, this.countSelectionToolStripMenuItem, this.toggleSelectionToolStripMenuItem, this.toolStripMenuItem5, this.findToolStripMenuItem, this.findNextToolStripMenuItem, this.findAllToolStripMenuItem, this.toolStripMenuItem22, this.countListToolStripMenuItem, this.toolStripMenuItem12, this.iPAddressToCountryToolStripMenuItem, this.iPAddressToHostToolStripMenuItem, this.toolStripMenuItem51, this.logLineHighlightToolStripMenuItem, this.toolStripMenuItem2, this.toolbarToolStripMenuItem, this.preferencesToolStripMenuItem });
        this.editToolStripMenuItem.Name = "editToolStripMenuItem";
        manager.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");

        this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
        manager.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
        this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);

        this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
        manager.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
        this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);

        this.toolStripMenuItem17.Name = "toolStripMenuItem17";
        manager.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");

        this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
        manager.ApplyResources(this.clearSelectionToolStripMenuItem, "clearSelectionToolStripMenuItem");
        this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.clearSelectionToolStripMenuItem_Click);

        this.countSelectionToolStripMenuItem.Name = "countSelectionToolStripMenuItem";
        manager.ApplyResources(this.countSelectionToolStripMenuItem, "countSelectionToolStripMenuItem");
        this.countSelectionToolStripMenuItem.Click += new System.EventHandler(this.countSelectionToolStripMenuItem_Click);

        this.toggleSelectionToolStripMenuItem.Name = "toggleSelectionToolStripMenuItem";
        manager.ApplyResources(this.toggleSelectionToolStripMenuItem, "toggleSelectionToolStripMenuItem");
        this.toggleSelectionToolStripMenuItem.Click += new System.EventHandler(this.toggleSelectionToolStripMenuItem_Click);

        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        manager.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");

        this.findToolStripMenuItem.Name = "findToolStripMenuItem";
        manager.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
        this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);

        this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
        manager.ApplyResources(this.findNextToolStripMenuItem, "findNextToolStripMenuItem");
        this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);

        this.findAllToolStripMenuItem.Name = "findAllToolStripMenuItem";
        manager.ApplyResources(this.findAllToolStripMenuItem, "findAllToolStripMenuItem");
        this.findAllToolStripMenuItem.Click += new System.EventHandler(this.findAllToolStripMenuItem_Click);

        this.toolStripMenuItem22.Name = "toolStripMenuItem22";
        manager.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");

        this.countListToolStripMenuItem.Name = "countListToolStripMenuItem";
        manager.ApplyResources(this.countListToolStripMenuItem, "countListToolStripMenuItem");
        this.countListToolStripMenuItem.Click += new System.EventHandler(this.countListToolStripMenuItem_Click);

        this.toolStripMenuItem12.Name = "toolStripMenuItem12";
        manager.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");

        this.iPAddressToCountryToolStripMenuItem.Name = "iPAddressToCountryToolStripMenuItem";
        manager.ApplyResources(this.iPAddressToCountryToolStripMenuItem, "iPAddressToCountryToolStripMenuItem");
        this.iPAddressToCountryToolStripMenuItem.Click += new System.EventHandler(this.iPAddressToCountryToolStripMenuItem_Click);

        this.iPAddressToHostToolStripMenuItem.Name = "iPAddressToHostToolStripMenuItem";
        manager.ApplyResources(this.iPAddressToHostToolStripMenuItem, "iPAddressToHostToolStripMenuItem");
        this.iPAddressToHostToolStripMenuItem.Click += new System.EventHandler(this.iPAddressToHostToolStripMenuItem_Click);

        this.toolStripMenuItem51.Name = "toolStripMenuItem51";
        manager.ApplyResources(this.toolStripMenuItem51, "toolStripMenuItem51");

        this.logLineHighlightToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.applyLogLineHighlightToolStripMenuItem, this.clearLogLineHighlightToolStripMenuItem });
        this.logLineHighlightToolStripMenuItem.Name = "logLineHighlightToolStripMenuItem";
        manager.ApplyResources(this.logLineHighlightToolStripMenuItem, "logLineHighlightToolStripMenuItem");

        this.applyLogLineHighlightToolStripMenuItem.Name = "applyLogLineHighlightToolStripMenuItem";
        manager.ApplyResources(this.applyLogLineHighlightToolStripMenuItem, "applyLogLineHighlightToolStripMenuItem");
        this.applyLogLineHighlightToolStripMenuItem.Click += new System.EventHandler(this.applyLogLineHighlightToolStripMenuItem_Click);

        this.clearLogLineHighlightToolStripMenuItem.Name = "clearLogLineHighlightToolStripMenuItem";
        manager.ApplyResources(this.clearLogLineHighlightToolStripMenuItem, "clearLogLineHighlightToolStripMenuItem");
        this.clearLogLineHighlightToolStripMenuItem.Click += new System.EventHandler(this.clearLogLineHighlightToolStripMenuItem_Click);

        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        manager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");

        this.toolbarToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.showHideGeneralToolStripMenuItem, this.showHideFilterToolStripMenuItem, this.showHideSortToolStripMenuItem, this.showHideAdvancedFilterToolStripMenuItem, this.showHideFunctionsToolStripMenuItem });
        this.toolbarToolStripMenuItem.Name = "toolbarToolStripMenuItem";
        manager.ApplyResources(this.toolbarToolStripMenuItem, "toolbarToolStripMenuItem");

        this.showHideGeneralToolStripMenuItem.Name = "showHideGeneralToolStripMenuItem";
        manager.ApplyResources(this.showHideGeneralToolStripMenuItem, "showHideGeneralToolStripMenuItem");
        this.showHideGeneralToolStripMenuItem.Click += new System.EventHandler(this.showHideGeneralToolStripMenuItem_Click);

        this.showHideFilterToolStripMenuItem.Name = "showHideFilterToolStripMenuItem";
        manager.ApplyResources(this.showHideFilterToolStripMenuItem, "showHideFilterToolStripMenuItem");
        this.showHideFilterToolStripMenuItem.Click += new System.EventHandler(this.showHideFilterToolStripMenuItem_Click);

        this.showHideSortToolStripMenuItem.Name = "showHideSortToolStripMenuItem";
        manager.ApplyResources(this.showHideSortToolStripMenuItem, "showHideSortToolStripMenuItem");
        this.showHideSortToolStripMenuItem.Click += new System.EventHandler(this.showHideSortToolStripMenuItem_Click);

        this.showHideAdvancedFilterToolStripMenuItem.Name = "showHideAdvancedFilterToolStripMenuItem";
        manager.ApplyResources(this.showHideAdvancedFilterToolStripMenuItem, "showHideAdvancedFilterToolStripMenuItem");
        this.showHideAdvancedFilterToolStripMenuItem.Click += new System.EventHandler(this.showHideAdvancedFilterToolStripMenuItem_Click);

        this.showHideFunctionsToolStripMenuItem.Name = "showHideFunctionsToolStripMenuItem";
        manager.ApplyResources(this.showHideFunctionsToolStripMenuItem, "showHideFunctionsToolStripMenuItem");
        this.showHideFunctionsToolStripMenuItem.Click += new System.EventHandler(this.showHideFunctionsToolStripMenuItem_Click);

        this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
        manager.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
        this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);

        this.reportsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.enableAllReportsToolStripMenuItem, this.reportSourceFilteredDataToolStripMenuItem, this.toolStripSeparator10, this.userAgentToolStripMenuItem, this.visitMonthToolStripMenuItem, this.visitsByCountryToolStripMenuItem1, this.browsersToolStripMenuItem1, this.toolStripMenuItem7, this.visitsToolStripMenuItem, this.visitsUniqueHitsToolStripMenuItem, this.hitsPerHourToolStripMenuItem, this.hitsPerMinuteToolStripMenuItem, this.hitsEachToolStripMenuItem, this.visitsPerHourToolStripMenuItem, this.botsToolStripMenuItem1, this.iPV6ToolStripMenuItem, this.iPToolStripMenuItem, this.requestsToolStripMenuItem, this.traficSourcesToolStripMenuItem, this.toolStripMenuItem13, this.worldToolStripMenuItem, this.visualCountryVisitsstartDateToolStripMenuItem, this.toolStripMenuItem14, this.searchVisitsToolStripMenuItem, this.spiderVisitsToolStripMenuItem, this.toolStripMenuItem19, this.statusCodesToolStripMenuItem1, this.usersToolStripMenuItem, this.operatingSystemToolStripMenuItem, this.bandwidthToolStripMenuItem1, this.fileTypesPerDayToolStripMenuItem, this.referersPerDayToolStripMenuItem });
        this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
        manager.ApplyResources(this.reportsToolStripMenuItem, "reportsToolStripMenuItem");

        this.enableAllReportsToolStripMenuItem.Name = "enableAllReportsToolStripMenuItem";
        manager.ApplyResources(this.enableAllReportsToolStripMenuItem, "enableAllReportsToolStripMenuItem");
        this.enableAllReportsToolStripMenuItem.Click += new System.EventHandler(this.howToUnlockToolStripMenuItem_Click);

        this.reportSourceFilteredDataToolStripMenuItem.CheckOnClick = true;
        this.reportSourceFilteredDataToolStripMenuItem.Name = "reportSourceFilteredDataToolStripMenuItem";
        manager.ApplyResources(this.reportSourceFilteredDataToolStripMenuItem, "reportSourceFilteredDataToolStripMenuItem");
        this.reportSourceFilteredDataToolStripMenuItem.CheckedChanged += new System.EventHandler(this.reportSourceFilteredDataToolStripMenuItem_CheckedChanged);

        this.toolStripSeparator10.Name = "toolStripSeparator10";
        manager.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");

        this.userAgentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.userAgentToolStripMenuItem3, this.toolStripMenuItem37, this.desktopBrowserToolStripMenuItem, this.mobileBrowserhitsToolStripMenuItem, this.toolStripMenuItem38, this.byRequestToolStripMenuItem1, this.byCountryhitsToolStripMenuItem });
        this.userAgentToolStripMenuItem.Name = "userAgentToolStripMenuItem";
        manager.ApplyResources(this.userAgentToolStripMenuItem, "userAgentToolStripMenuItem");

        this.userAgentToolStripMenuItem3.Name = "userAgentToolStripMenuItem3";
        manager.ApplyResources(this.userAgentToolStripMenuItem3, "userAgentToolStripMenuItem3");
        this.userAgentToolStripMenuItem3.Click += new System.EventHandler(this.userAgentToolStripMenuItem3_Click);

        this.toolStripMenuItem37.Name = "toolStripMenuItem37";
        manager.ApplyResources(this.toolStripMenuItem37, "toolStripMenuItem37");

        this.desktopBrowserToolStripMenuItem.Name = "desktopBrowserToolStripMenuItem";
        manager.ApplyResources(this.desktopBrowserToolStripMenuItem, "desktopBrowserToolStripMenuItem");
        this.desktopBrowserToolStripMenuItem.Click += new System.EventHandler(this.desktopBrowserToolStripMenuItem_Click);

        this.mobileBrowserhitsToolStripMenuItem.Name = "mobileBrowserhitsToolStripMenuItem";
        manager.ApplyResources(this.mobileBrowserhitsToolStripMenuItem, "mobileBrowserhitsToolStripMenuItem");
        this.mobileBrowserhitsToolStripMenuItem.Click += new System.EventHandler(this.mobileBrowserhitsToolStripMenuItem_Click);

        this.toolStripMenuItem38.Name = "toolStripMenuItem38";
        manager.ApplyResources(this.toolStripMenuItem38, "toolStripMenuItem38");

        this.byRequestToolStripMenuItem1.Name = "byRequestToolStripMenuItem1";
        manager.ApplyResources(this.byRequestToolStripMenuItem1, "byRequestToolStripMenuItem1");
        this.byRequestToolStripMenuItem1.Click += new System.EventHandler(this.byRequestToolStripMenuItem1_Click);

        this.byCountryhitsToolStripMenuItem.Name = "byCountryhitsToolStripMenuItem";
        manager.ApplyResources(this.byCountryhitsToolStripMenuItem, "byCountryhitsToolStripMenuItem");
        this.byCountryhitsToolStripMenuItem.Click += new System.EventHandler(this.byCountryhitsToolStripMenuItem_Click);

        this.visitMonthToolStripMenuItem.Name = "visitMonthToolStripMenuItem";
        manager.ApplyResources(this.visitMonthToolStripMenuItem, "visitMonthToolStripMenuItem");
        this.visitMonthToolStripMenuItem.Click += new System.EventHandler(this.visitMonthToolStripMenuItem_Click);

        this.visitsByCountryToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.visitsByCountryToolStripMenuItem2, this.visitsByCountryReducedToolStripMenuItem1, this.visitsByTopCountriesToolStripMenuItem, this.toolStripMenuItem35, this.visitsPerRegionToolStripMenuItem });
        this.visitsByCountryToolStripMenuItem1.Name = "visitsByCountryToolStripMenuItem1";
        manager.ApplyResources(this.visitsByCountryToolStripMenuItem1, "visitsByCountryToolStripMenuItem1");

        this.visitsByCountryToolStripMenuItem2.Name = "visitsByCountryToolStripMenuItem2";
        manager.ApplyResources(this.visitsByCountryToolStripMenuItem2, "visitsByCountryToolStripMenuItem2");
        this.visitsByCountryToolStripMenuItem2.Click += new System.EventHandler(this.visitsByCountryToolStripMenuItem2_Click);

        this.visitsByCountryReducedToolStripMenuItem1.Name = "visitsByCountryReducedToolStripMenuItem1";
        manager.ApplyResources(this.visitsByCountryReducedToolStripMenuItem1, "visitsByCountryReducedToolStripMenuItem1");
        this.visitsByCountryReducedToolStripMenuItem1.Click += new System.EventHandler(this.visitsByCountryReducedToolStripMenuItem1_Click);

        this.visitsByTopCountriesToolStripMenuItem.Name = "visitsByTopCountriesToolStripMenuItem";
        manager.ApplyResources(this.visitsByTopCountriesToolStripMenuItem, "visitsByTopCountriesToolStripMenuItem");
        this.visitsByTopCountriesToolStripMenuItem.Click += new System.EventHandler(this.visitsByTopCountriesToolStripMenuItem_Click);

        this.toolStripMenuItem35.Name = "toolStripMenuItem35";
        manager.ApplyResources(this.toolStripMenuItem35, "toolStripMenuItem35");

        this.visitsPerRegionToolStripMenuItem.Name = "visitsPerRegionToolStripMenuItem";
        manager.ApplyResources(this.visitsPerRegionToolStripMenuItem, "visitsPerRegionToolStripMenuItem");
        this.visitsPerRegionToolStripMenuItem.Click += new System.EventHandler(this.visitsPerRegionToolStripMenuItem_Click);

        this.browsersToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.desktopBrowsersToolStripMenuItem, this.mobileBrowsersToolStripMenuItem, this.mobileVsDesktopToolStripMenuItem, this.toolStripMenuItem18, this.byRequestToolStripMenuItem, this.byCountryToolStripMenuItem });
        this.browsersToolStripMenuItem1.Name = "browsersToolStripMenuItem1";
        manager.ApplyResources(this.browsersToolStripMenuItem1, "browsersToolStripMenuItem1");

        this.desktopBrowsersToolStripMenuItem.Name = "desktopBrowsersToolStripMenuItem";
        manager.ApplyResources(this.desktopBrowsersToolStripMenuItem, "desktopBrowsersToolStripMenuItem");
        this.desktopBrowsersToolStripMenuItem.Click += new System.EventHandler(this.desktopBrowsersToolStripMenuItem_Click);

        this.mobileBrowsersToolStripMenuItem.Name = "mobileBrowsersToolStripMenuItem";
        manager.ApplyResources(this.mobileBrowsersToolStripMenuItem, "mobileBrowsersToolStripMenuItem");
        this.mobileBrowsersToolStripMenuItem.Click += new System.EventHandler(this.mobileBrowsersToolStripMenuItem_Click);

        this.mobileVsDesktopToolStripMenuItem.Name = "mobileVsDesktopToolStripMenuItem";
        manager.ApplyResources(this.mobileVsDesktopToolStripMenuItem, "mobileVsDesktopToolStripMenuItem");
        this.mobileVsDesktopToolStripMenuItem.Click += new System.EventHandler(this.mobileVsDesktopToolStripMenuItem_Click);

        this.toolStripMenuItem18.Name = "toolStripMenuItem18";
        manager.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");

        this.byRequestToolStripMenuItem.Name = "byRequestToolStripMenuItem";
        manager.ApplyResources(this.byRequestToolStripMenuItem, "byRequestToolStripMenuItem");
        this.byRequestToolStripMenuItem.Click += new System.EventHandler(this.byRequestToolStripMenuItem_Click);

        this.byCountryToolStripMenuItem.Name = "byCountryToolStripMenuItem";
        manager.ApplyResources(this.byCountryToolStripMenuItem, "byCountryToolStripMenuItem");
        this.byCountryToolStripMenuItem.Click += new System.EventHandler(this.byCountryToolStripMenuItem_Click);

        this.toolStripMenuItem7.Name = "toolStripMenuItem7";
        manager.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");

        this.visitsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.visitsByIPToolStripMenuItem, this.visitsByReferrerToolStripMenuItem, this.visitsByRequestToolStripMenuItem, this.visitsFromCountryToolStripMenuItem, this.vistsByUserAgentToolStripMenuItem, this.vistsByUserToolStripMenuItem });
        this.visitsToolStripMenuItem.Name = "visitsToolStripMenuItem";
        manager.ApplyResources(this.visitsToolStripMenuItem, "visitsToolStripMenuItem");

        this.visitsByIPToolStripMenuItem.Name = "visitsByIPToolStripMenuItem";
        manager.ApplyResources(this.visitsByIPToolStripMenuItem, "visitsByIPToolStripMenuItem");
        this.visitsByIPToolStripMenuItem.Click += new System.EventHandler(this.visitsByIPToolStripMenuItem_Click);

        this.visitsByReferrerToolStripMenuItem.Name = "visitsByReferrerToolStripMenuItem";
        manager.ApplyResources(this.visitsByReferrerToolStripMenuItem, "visitsByReferrerToolStripMenuItem");
        this.visitsByReferrerToolStripMenuItem.Click += new System.EventHandler(this.visitsByReferrerToolStripMenuItem_Click);

        this.visitsByRequestToolStripMenuItem.Name = "visitsByRequestToolStripMenuItem";
        manager.ApplyResources(this.visitsByRequestToolStripMenuItem, "visitsByRequestToolStripMenuItem");
        this.visitsByRequestToolStripMenuItem.Click += new System.EventHandler(this.visitsByRequestToolStripMenuItem_Click);

        this.visitsFromCountryToolStripMenuItem.Name = "visitsFromCountryToolStripMenuItem";
        manager.ApplyResources(this.visitsFromCountryToolStripMenuItem, "visitsFromCountryToolStripMenuItem");
        this.visitsFromCountryToolStripMenuItem.Click += new System.EventHandler(this.visitsFromCountryToolStripMenuItem_Click);

        this.vistsByUserAgentToolStripMenuItem.Name = "vistsByUserAgentToolStripMenuItem";
        manager.ApplyResources(this.vistsByUserAgentToolStripMenuItem, "vistsByUserAgentToolStripMenuItem");
        this.vistsByUserAgentToolStripMenuItem.Click += new System.EventHandler(this.vistsByUserAgentToolStripMenuItem_Click);

        this.vistsByUserToolStripMenuItem.Name = "vistsByUserToolStripMenuItem";
        manager.ApplyResources(this.vistsByUserToolStripMenuItem, "vistsByUserToolStripMenuItem");
        this.vistsByUserToolStripMenuItem.Click += new System.EventHandler(this.vistsByUserToolStripMenuItem_Click);

        this.visitsUniqueHitsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.uniqueHitsToolStripMenuItem1, this.uniqueHitsbotsExcludedToolStripMenuItem1, this.uniqueHitsstartDateToolStripMenuItem, this.toolStripMenuItem26, this.uniqueHitsbyMonthToolStripMenuItem, this.toolStripMenuItem40, this.visitsByIPToolStripMenuItem1, this.visitsByRequestToolStripMenuItem1, this.visitsByRefererToolStripMenuItem, this.visitsByCountryToolStripMenuItem, this.visitsByUserAgentToolStripMenuItem, this.visitsByIPRequestToolStripMenuItem, this.visitsByRequestAndUserAgentToolStripMenuItem, this.visitsByCountryRequestToolStripMenuItem, this.visitsByUserToolStripMenuItem });
        this.visitsUniqueHitsToolStripMenuItem.Name = "visitsUniqueHitsToolStripMenuItem";
        manager.ApplyResources(this.visitsUniqueHitsToolStripMenuItem, "visitsUniqueHitsToolStripMenuItem");

        this.uniqueHitsToolStripMenuItem1.Name = "uniqueHitsToolStripMenuItem1";
        manager.ApplyResources(this.uniqueHitsToolStripMenuItem1, "uniqueHitsToolStripMenuItem1");
        this.uniqueHitsToolStripMenuItem1.Click += new System.EventHandler(this.uniqueHitsstartDateToolStripMenuItem_Click);

        this.uniqueHitsbotsExcludedToolStripMenuItem1.Name = "uniqueHitsbotsExcludedToolStripMenuItem1";
        manager.ApplyResources(this.uniqueHitsbotsExcludedToolStripMenuItem1, "uniqueHitsbotsExcludedToolStripMenuItem1");
        this.uniqueHitsbotsExcludedToolStripMenuItem1.Click += new System.EventHandler(this.uniqueHitsbotsExcludedToolStripMenuItem1_Click);

        this.uniqueHitsstartDateToolStripMenuItem.Name = "uniqueHitsstartDateToolStripMenuItem";
        manager.ApplyResources(this.uniqueHitsstartDateToolStripMenuItem, "uniqueHitsstartDateToolStripMenuItem");
        this.uniqueHitsstartDateToolStripMenuItem.Click += new System.EventHandler(this.uniqueHitsstartDateToolStripMenuItem_Click);

        this.toolStripMenuItem26.Name = "toolStripMenuItem26";
        manager.ApplyResources(this.toolStripMenuItem26, "toolStripMenuItem26");

        this.uniqueHitsbyMonthToolStripMenuItem.Name = "uniqueHitsbyMonthToolStripMenuItem";
        manager.ApplyResources(this.uniqueHitsbyMonthToolStripMenuItem, "uniqueHitsbyMonthToolStripMenuItem");
        this.uniqueHitsbyMonthToolStripMenuItem.Click += new System.EventHandler(this.uniqueHitsbyMonthToolStripMenuItem_Click);

        this.toolStripMenuItem40.Name = "toolStripMenuItem40";
        manager.ApplyResources(this.toolStripMenuItem40, "toolStripMenuItem40");

        this.visitsByIPToolStripMenuItem1.Name = "visitsByIPToolStripMenuItem1";
        manager.ApplyResources(this.visitsByIPToolStripMenuItem1, "visitsByIPToolStripMenuItem1");
        this.visitsByIPToolStripMenuItem1.Click += new System.EventHandler(this.visitsByIPToolStripMenuItem1_Click);

        this.visitsByRequestToolStripMenuItem1.Name = "visitsByRequestToolStripMenuItem1";
        manager.ApplyResources(this.visitsByRequestToolStripMenuItem1, "visitsByRequestToolStripMenuItem1");
        this.visitsByRequestToolStripMenuItem1.Click += new System.EventHandler(this.visitsByRequestToolStripMenuItem1_Click);

        this.visitsByRefererToolStripMenuItem.Name = "visitsByRefererToolStripMenuItem";
        manager.ApplyResources(this.visitsByRefererToolStripMenuItem, "visitsByRefererToolStripMenuItem");
        this.visitsByRefererToolStripMenuItem.Click += new System.EventHandler(this.visitsByRefererToolStripMenuItem_Click);

        this.visitsByCountryToolStripMenuItem.Name = "visitsByCountryToolStripMenuItem";
        manager.ApplyResources(this.visitsByCountryToolStripMenuItem, "visitsByCountryToolStripMenuItem");
        this.visitsByCountryToolStripMenuItem.Click += new System.EventHandler(this.visitsByCountryToolStripMenuItem_Click);

        this.visitsByUserAgentToolStripMenuItem.Name = "visitsByUserAgentToolStripMenuItem";
        manager.ApplyResources(this.visitsByUserAgentToolStripMenuItem, "visitsByUserAgentToolStripMenuItem");
        this.visitsByUserAgentToolStripMenuItem.Click += new System.EventHandler(this.visitsByUserAgentToolStripMenuItem_Click);

        this.visitsByIPRequestToolStripMenuItem.Name = "visitsByIPRequestToolStripMenuItem";
        manager.ApplyResources(this.visitsByIPRequestToolStripMenuItem, "visitsByIPRequestToolStripMenuItem");
        this.visitsByIPRequestToolStripMenuItem.Click += new System.EventHandler(this.visitsByIPRequestToolStripMenuItem_Click);

        this.visitsByRequestAndUserAgentToolStripMenuItem.Name = "visitsByRequestAndUserAgentToolStripMenuItem";
        manager.ApplyResources(this.visitsByRequestAndUserAgentToolStripMenuItem, "visitsByRequestAndUserAgentToolStripMenuItem");
        this.visitsByRequestAndUserAgentToolStripMenuItem.Click += new System.EventHandler(this.visitsByRequestAndUserAgentToolStripMenuItem_Click);

        this.visitsByCountryRequestToolStripMenuItem.Name = "visitsByCountryRequestToolStripMenuItem";
        manager.ApplyResources(this.visitsByCountryRequestToolStripMenuItem, "visitsByCountryRequestToolStripMenuItem");
        this.visitsByCountryRequestToolStripMenuItem.Click += new System.EventHandler(this.visitsByCountryRequestToolStripMenuItem_Click);

        this.visitsByUserToolStripMenuItem.Name = "visitsByUserToolStripMenuItem";
        manager.ApplyResources(this.visitsByUserToolStripMenuItem, "visitsByUserToolStripMenuItem");
        this.visitsByUserToolStripMenuItem.Click += new System.EventHandler(this.visitsByUserToolStripMenuItem_Click);

        this.hitsPerHourToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.anyToolStripMenuItem, this.fromIPToolStripMenuItem, this.fromUserToolStripMenuItem, this.forRequestToolStripMenuItem, this.forRequestsubstringToolStripMenuItem, this.toolStripMenuItem41, this.anyallLogToolStripMenuItem, this.fromIPnoDateToolStripMenuItem, this.fromUsernoDateToolStripMenuItem, this.forRequestnoDateToolStripMenuItem, this.forRequestnoDatesubstringToolStripMenuItem });
        this.hitsPerHourToolStripMenuItem.Name = "hitsPerHourToolStripMenuItem";
        manager.ApplyResources(this.hitsPerHourToolStripMenuItem, "hitsPerHourToolStripMenuItem");

        this.anyToolStripMenuItem.Name = "anyToolStripMenuItem";
        manager.ApplyResources(this.anyToolStripMenuItem, "anyToolStripMenuItem");
        this.anyToolStripMenuItem.Click += new System.EventHandler(this.anyToolStripMenuItem_Click);

        this.fromIPToolStripMenuItem.Name = "fromIPToolStripMenuItem";
        manager.ApplyResources(this.fromIPToolStripMenuItem, "fromIPToolStripMenuItem");
        this.fromIPToolStripMenuItem.Click += new System.EventHandler(this.fromIPToolStripMenuItem_Click);

        this.fromUserToolStripMenuItem.Name = "fromUserToolStripMenuItem";
        manager.ApplyResources(this.fromUserToolStripMenuItem, "fromUserToolStripMenuItem");
        this.fromUserToolStripMenuItem.Click += new System.EventHandler(this.fromUserToolStripMenuItem_Click);

        this.forRequestToolStripMenuItem.Name = "forRequestToolStripMenuItem";
        manager.ApplyResources(this.forRequestToolStripMenuItem, "forRequestToolStripMenuItem");
        this.forRequestToolStripMenuItem.Click += new System.EventHandler(this.forRequestToolStripMenuItem_Click);

        this.forRequestsubstringToolStripMenuItem.Name = "forRequestsubstringToolStripMenuItem";
        manager.ApplyResources(this.forRequestsubstringToolStripMenuItem, "forRequestsubstringToolStripMenuItem");
        this.forRequestsubstringToolStripMenuItem.Click += new System.EventHandler(this.forRequestsubstringToolStripMenuItem_Click);

        this.toolStripMenuItem41.Name = "toolStripMenuItem41";
        manager.ApplyResources(this.toolStripMenuItem41, "toolStripMenuItem41");

        this.anyallLogToolStripMenuItem.Name = "anyallLogToolStripMenuItem";
        manager.ApplyResources(this.anyallLogToolStripMenuItem, "anyallLogToolStripMenuItem");
        this.anyallLogToolStripMenuItem.Click += new System.EventHandler(this.anyallLogToolStripMenuItem_Click);

        this.fromIPnoDateToolStripMenuItem.Name = "fromIPnoDateToolStripMenuItem";
        manager.ApplyResources(this.fromIPnoDateToolStripMenuItem, "fromIPnoDateToolStripMenuItem");
        this.fromIPnoDateToolStripMenuItem.Click += new System.EventHandler(this.fromIPnoDateToolStripMenuItem_Click);

        this.fromUsernoDateToolStripMenuItem.Name = "fromUsernoDateToolStripMenuItem";
        manager.ApplyResources(this.fromUsernoDateToolStripMenuItem, "fromUsernoDateToolStripMenuItem");
        this.fromUsernoDateToolStripMenuItem.Click += new System.EventHandler(this.fromUsernoDateToolStripMenuItem_Click);

        this.forRequestnoDateToolStripMenuItem.Name = "forRequestnoDateToolStripMenuItem";
        manager.ApplyResources(this.forRequestnoDateToolStripMenuItem, "forRequestnoDateToolStripMenuItem");
        this.forRequestnoDateToolStripMenuItem.Click += new System.EventHandler(this.forRequestnoDateToolStripMenuItem_Click);

        this.forRequestnoDatesubstringToolStripMenuItem.Name = "forRequestnoDatesubstringToolStripMenuItem";
        manager.ApplyResources(this.forRequestnoDatesubstringToolStripMenuItem, "forRequestnoDatesubstringToolStripMenuItem");
        this.forRequestnoDatesubstringToolStripMenuItem.Click += new System.EventHandler(this.forRequestnoDatesubstringToolStripMenuItem_Click);

        this.hitsPerMinuteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.anyToolStripMenuItem1, this.fromIPToolStripMenuItem1, this.fromUserToolStripMenuItem1, this.forRequestToolStripMenuItem1, this.forRequestsubstringToolStripMenuItem1 });
        this.hitsPerMinuteToolStripMenuItem.Name = "hitsPerMinuteToolStripMenuItem";
        manager.ApplyResources(this.hitsPerMinuteToolStripMenuItem, "hitsPerMinuteToolStripMenuItem");

        this.anyToolStripMenuItem1.Name = "anyToolStripMenuItem1";
        manager.ApplyResources(this.anyToolStripMenuItem1, "anyToolStripMenuItem1");
        this.anyToolStripMenuItem1.Click += new System.EventHandler(this.anyToolStripMenuItem1_Click);

        this.fromIPToolStripMenuItem1.Name = "fromIPToolStripMenuItem1";
        manager.ApplyResources(this.fromIPToolStripMenuItem1, "fromIPToolStripMenuItem1");
        this.fromIPToolStripMenuItem1.Click += new System.EventHandler(this.fromIPToolStripMenuItem1_Click);

        this.fromUserToolStripMenuItem1.Name = "fromUserToolStripMenuItem1";
        manager.ApplyResources(this.fromUserToolStripMenuItem1, "fromUserToolStripMenuItem1");
        this.fromUserToolStripMenuItem1.Click += new System.EventHandler(this.fromUserToolStripMenuItem1_Click);

        this.forRequestToolStripMenuItem1.Name = "forRequestToolStripMenuItem1";
        manager.ApplyResources(this.forRequestToolStripMenuItem1, "forRequestToolStripMenuItem1");
        this.forRequestToolStripMenuItem1.Click += new System.EventHandler(this.forRequestToolStripMenuItem1_Click);

        this.forRequestsubstringToolStripMenuItem1.Name = "forRequestsubstringToolStripMenuItem1";
        manager.ApplyResources(this.forRequestsubstringToolStripMenuItem1, "forRequestsubstringToolStripMenuItem1");
        this.forRequestsubstringToolStripMenuItem1.Click += new System.EventHandler(this.forRequestsubstringToolStripMenuItem1_Click);

        this.hitsEachToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.hitsEachMonthToolStripMenuItem1, this.hitsEachWeekToolStripMenuItem });
        this.hitsEachToolStripMenuItem.Name = "hitsEachToolStripMenuItem";
        manager.ApplyResources(this.hitsEachToolStripMenuItem, "hitsEachToolStripMenuItem");

        this.hitsEachMonthToolStripMenuItem1.Name = "hitsEachMonthToolStripMenuItem1";
        manager.ApplyResources(this.hitsEachMonthToolStripMenuItem1, "hitsEachMonthToolStripMenuItem1");
        this.hitsEachMonthToolStripMenuItem1.Click += new System.EventHandler(this.hitsEachMonthToolStripMenuItem1_Click);

        this.hitsEachWeekToolStripMenuItem.Name = "hitsEachWeekToolStripMenuItem";
        manager.ApplyResources(this.hitsEachWeekToolStripMenuItem, "hitsEachWeekToolStripMenuItem");
        this.hitsEachWeekToolStripMenuItem.Click += new System.EventHandler(this.hitsEachWeekToolStripMenuItem_Click);

        this.visitsPerHourToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.anyToolStripMenuItem2, this.fromIPToolStripMenuItem2, this.fromUserToolStripMenuItem2, this.forRequestToolStripMenuItem2, this.forRequestsubstringToolStripMenuItem2 });
        this.visitsPerHourToolStripMenuItem.Name = "visitsPerHourToolStripMenuItem";
        manager.ApplyResources(this.visitsPerHourToolStripMenuItem, "visitsPerHourToolStripMenuItem");

        this.anyToolStripMenuItem2.Name = "anyToolStripMenuItem2";
        manager.ApplyResources(this.anyToolStripMenuItem2, "anyToolStripMenuItem2");
        this.anyToolStripMenuItem2.Click += new System.EventHandler(this.anyToolStripMenuItem2_Click);

        this.fromIPToolStripMenuItem2.Name = "fromIPToolStripMenuItem2";
        manager.ApplyResources(this.fromIPToolStripMenuItem2, "fromIPToolStripMenuItem2");
        this.fromIPToolStripMenuItem2.Click += new System.EventHandler(this.fromIPToolStripMenuItem2_Click);

        this.fromUserToolStripMenuItem2.Name = "fromUserToolStripMenuItem2";
        manager.ApplyResources(this.fromUserToolStripMenuItem2, "fromUserToolStripMenuItem2");
        this.fromUserToolStripMenuItem2.Click += new System.EventHandler(this.fromUserToolStripMenuItem2_Click);

        this.forRequestToolStripMenuItem2.Name = "forRequestToolStripMenuItem2";
        manager.ApplyResources(this.forRequestToolStripMenuItem2, "forRequestToolStripMenuItem2");
        this.forRequestToolStripMenuItem2.Click += new System.EventHandler(this.forRequestToolStripMenuItem2_Click);

        this.forRequestsubstringToolStripMenuItem2.Name = "forRequestsubstringToolStripMenuItem2";
        manager.ApplyResources(this.forRequestsubstringToolStripMenuItem2, "forRequestsubstringToolStripMenuItem2");
        this.forRequestsubstringToolStripMenuItem2.Click += new System.EventHandler(this.forRequestsubstringToolStripMenuItem2_Click);

        this.botsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.botHitsToolStripMenuItem1, this.botHitsbyUserAgentToolStripMenuItem });
        this.botsToolStripMenuItem1.Name = "botsToolStripMenuItem1";
        manager.ApplyResources(this.botsToolStripMenuItem1, "botsToolStripMenuItem1");

        this.botHitsToolStripMenuItem1.Name = "botHitsToolStripMenuItem1";
        manager.ApplyResources(this.botHitsToolStripMenuItem1, "botHitsToolStripMenuItem1");
        this.botHitsToolStripMenuItem1.Click += new System.EventHandler(this.botHitsToolStripMenuItem1_Click);

        this.botHitsbyUserAgentToolStripMenuItem.Name = "botHitsbyUserAgentToolStripMenuItem";
        manager.ApplyResources(this.botHitsbyUserAgentToolStripMenuItem, "botHitsbyUserAgentToolStripMenuItem");
        this.botHitsbyUserAgentToolStripMenuItem.Click += new System.EventHandler(this.botHitsbyUserAgentToolStripMenuItem_Click);

        this.iPV6ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.iPv6VisitsPerDayToolStripMenuItem, this.iPv6VisitsPerDayuniqueToolStripMenuItem });
        this.iPV6ToolStripMenuItem.Name = "iPV6ToolStripMenuItem";
        manager.ApplyResources(this.iPV6ToolStripMenuItem, "iPV6ToolStripMenuItem");

        this.iPv6VisitsPerDayToolStripMenuItem.Name = "iPv6VisitsPerDayToolStripMenuItem";
        manager.ApplyResources(this.iPv6VisitsPerDayToolStripMenuItem, "iPv6VisitsPerDayToolStripMenuItem");
        this.iPv6VisitsPerDayToolStripMenuItem.Click += new System.EventHandler(this.iPv6VisitsPerDayToolStripMenuItem_Click);

        this.iPv6VisitsPerDayuniqueToolStripMenuItem.Name = "iPv6VisitsPerDayuniqueToolStripMenuItem";
        manager.ApplyResources(this.iPv6VisitsPerDayuniqueToolStripMenuItem, "iPv6VisitsPerDayuniqueToolStripMenuItem");
        this.iPv6VisitsPerDayuniqueToolStripMenuItem.Click += new System.EventHandler(this.iPv6VisitsPerDayuniqueToolStripMenuItem_Click);

        this.iPToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.topIPVisitsPerDayToolStripMenuItem, this.topErrorIPVisitsPerDayToolStripMenuItem, this.iPVistsPerDayToolStripMenuItem });
        this.iPToolStripMenuItem.Name = "iPToolStripMenuItem";
        manager.ApplyResources(this.iPToolStripMenuItem, "iPToolStripMenuItem");

        this.topIPVisitsPerDayToolStripMenuItem.Name = "topIPVisitsPerDayToolStripMenuItem";
        manager.ApplyResources(this.topIPVisitsPerDayToolStripMenuItem, "topIPVisitsPerDayToolStripMenuItem");
        this.topIPVisitsPerDayToolStripMenuItem.Click += new System.EventHandler(this.topErrorIPVisitsPerDayToolStripMenuItem_Click);

        this.topErrorIPVisitsPerDayToolStripMenuItem.Name = "topErrorIPVisitsPerDayToolStripMenuItem";
        manager.ApplyResources(this.topErrorIPVisitsPerDayToolStripMenuItem, "topErrorIPVisitsPerDayToolStripMenuItem");
        this.topErrorIPVisitsPerDayToolStripMenuItem.Click += new System.EventHandler(this.topErrorIPVisitsPerDayToolStripMenuItem_Click);

        this.iPVistsPerDayToolStripMenuItem.Name = "iPVistsPerDayToolStripMenuItem";
        manager.ApplyResources(this.iPVistsPerDayToolStripMenuItem, "iPVistsPerDayToolStripMenuItem");
        this.iPVistsPerDayToolStripMenuItem.Click += new System.EventHandler(this.iPVistsPerDayToolStripMenuItem_Click);

        this.requestsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.requestAnalysisToolStripMenuItem, this.requestAnalysisbyPageToolStripMenuItem, this.toolStripMenuItem27, this.topRequestsPerDayToolStripMenuItem, this.topErrorRequestsPerDayToolStripMenuItem, this.toolStripMenuItem34, this.requestsPerDayToolStripMenuItem, this.requestsTimeTakenToolStripMenuItem, this.timeTakenToolStripMenuItem2, this.toolStripMenuItem48, this.requestsLinkedByExternalURLToolStripMenuItem });
        this.requestsToolStripMenuItem.Name = "requestsToolStripMenuItem";
        manager.ApplyResources(this.requestsToolStripMenuItem, "requestsToolStripMenuItem");

        this.requestAnalysisToolStripMenuItem.Name = "requestAnalysisToolStripMenuItem";
        manager.ApplyResources(this.requestAnalysisToolStripMenuItem, "requestAnalysisToolStripMenuItem");
        this.requestAnalysisToolStripMenuItem.Click += new System.EventHandler(this.requestAnalysisToolStripMenuItem_Click);

        this.requestAnalysisbyPageToolStripMenuItem.Name = "requestAnalysisbyPageToolStripMenuItem";
        manager.ApplyResources(this.requestAnalysisbyPageToolStripMenuItem, "requestAnalysisbyPageToolStripMenuItem");
        this.requestAnalysisbyPageToolStripMenuItem.Click += new System.EventHandler(this.requestAnalysisbyPageToolStripMenuItem_Click);

        this.toolStripMenuItem27.Name = "toolStripMenuItem27";
        manager.ApplyResources(this.toolStripMenuItem27, "toolStripMenuItem27");

        this.topRequestsPerDayToolStripMenuItem.Name = "topRequestsPerDayToolStripMenuItem";
        manager.ApplyResources(this.topRequestsPerDayToolStripMenuItem, "topRequestsPerDayToolStripMenuItem");
        this.topRequestsPerDayToolStripMenuItem.Click += new System.EventHandler(this.topErrorRequestsPerDayToolStripMenuItem_Click);

        this.topErrorRequestsPerDayToolStripMenuItem.Name = "topErrorRequestsPerDayToolStripMenuItem";
        manager.ApplyResources(this.topErrorRequestsPerDayToolStripMenuItem, "topErrorRequestsPerDayToolStripMenuItem");
        this.topErrorRequestsPerDayToolStripMenuItem.Click += new System.EventHandler(this.topErrorRequestsPerDayToolStripMenuItem_Click);

        this.toolStripMenuItem34.Name = "toolStripMenuItem34";
        manager.ApplyResources(this.toolStripMenuItem34, "toolStripMenuItem34");

        this.requestsPerDayToolStripMenuItem.Name = "requestsPerDayToolStripMenuItem";
        manager.ApplyResources(this.requestsPerDayToolStripMenuItem, "requestsPerDayToolStripMenuItem");
        this.requestsPerDayToolStripMenuItem.Click += new System.EventHandler(this.requestsPerDayToolStripMenuItem_Click);

        this.requestsTimeTakenToolStripMenuItem.Name = "requestsTimeTakenToolStripMenuItem";
        manager.ApplyResources(this.requestsTimeTakenToolStripMenuItem, "requestsTimeTakenToolStripMenuItem");
        this.requestsTimeTakenToolStripMenuItem.Click += new System.EventHandler(this.requestsTimeTakenToolStripMenuItem_Click);

        this.timeTakenToolStripMenuItem2.Name = "timeTakenToolStripMenuItem2";
        manager.ApplyResources(this.timeTakenToolStripMenuItem2, "timeTakenToolStripMenuItem2");
        this.timeTakenToolStripMenuItem2.Click += new System.EventHandler(this.timeTakenToolStripMenuItem2_Click);

        this.toolStripMenuItem48.Name = "toolStripMenuItem48";
        manager.ApplyResources(this.toolStripMenuItem48, "toolStripMenuItem48");

        this.requestsLinkedByExternalURLToolStripMenuItem.Name = "requestsLinkedByExternalURLToolStripMenuItem";
        manager.ApplyResources(this.requestsLinkedByExternalURLToolStripMenuItem, "requestsLinkedByExternalURLToolStripMenuItem");
        this.requestsLinkedByExternalURLToolStripMenuItem.Click += new System.EventHandler(this.requestsLinkedByExternalURLToolStripMenuItem_Click);

        this.traficSourcesToolStripMenuItem.Name = "traficSourcesToolStripMenuItem";
        manager.ApplyResources(this.traficSourcesToolStripMenuItem, "traficSourcesToolStripMenuItem");
        this.traficSourcesToolStripMenuItem.Click += new System.EventHandler(this.traficSourcesToolStripMenuItem_Click);

        this.toolStripMenuItem13.Name = "toolStripMenuItem13";
        manager.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");

        this.worldToolStripMenuItem.Name = "worldToolStripMenuItem";
        manager.ApplyResources(this.worldToolStripMenuItem, "worldToolStripMenuItem");
        this.worldToolStripMenuItem.Click += new System.EventHandler(this.visualCountryVisitsstartDateToolStripMenuItem_Click);

        this.visualCountryVisitsstartDateToolStripMenuItem.Name = "visualCountryVisitsstartDateToolStripMenuItem";
        manager.ApplyResources(this.visualCountryVisitsstartDateToolStripMenuItem, "visualCountryVisitsstartDateToolStripMenuItem");
        this.visualCountryVisitsstartDateToolStripMenuItem.Click += new System.EventHandler(this.visualCountryVisitsstartDateToolStripMenuItem_Click);

        this.toolStripMenuItem14.Name = "toolStripMenuItem14";
        manager.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");

        this.searchVisitsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.searchVisitsToolStripMenuItem1, this.searchVisitsPerDayToolStripMenuItem });
        this.searchVisitsToolStripMenuItem.Name = "searchVisitsToolStripMenuItem";
        manager.ApplyResources(this.searchVisitsToolStripMenuItem, "searchVisitsToolStripMenuItem");

        this.searchVisitsToolStripMenuItem1.Name = "searchVisitsToolStripMenuItem1";
        manager.ApplyResources(this.searchVisitsToolStripMenuItem1, "searchVisitsToolStripMenuItem1");
        this.searchVisitsToolStripMenuItem1.Click += new System.EventHandler(this.searchVisitsToolStripMenuItem1_Click);

        this.searchVisitsPerDayToolStripMenuItem.Name = "searchVisitsPerDayToolStripMenuItem";
        manager.ApplyResources(this.searchVisitsPerDayToolStripMenuItem, "searchVisitsPerDayToolStripMenuItem");
        this.searchVisitsPerDayToolStripMenuItem.Click += new System.EventHandler(this.searchVisitsPerDayToolStripMenuItem_Click);

        this.spiderVisitsToolStripMenuItem.Name = "spiderVisitsToolStripMenuItem";
        manager.ApplyResources(this.spiderVisitsToolStripMenuItem, "spiderVisitsToolStripMenuItem");
        this.spiderVisitsToolStripMenuItem.Click += new System.EventHandler(this.spiderVisitsToolStripMenuItem_Click);

        this.toolStripMenuItem19.Name = "toolStripMenuItem19";
        manager.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");

        this.statusCodesToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem20, this.statusCodeToolStripMenuItem1, this.statusCodePerDayToolStripMenuItem, this.statusCodePerHourToolStripMenuItem });
        this.statusCodesToolStripMenuItem1.Name = "statusCodesToolStripMenuItem1";
        manager.ApplyResources(this.statusCodesToolStripMenuItem1, "statusCodesToolStripMenuItem1");

        this.toolStripMenuItem20.Name = "toolStripMenuItem20";
        manager.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");

        this.statusCodeToolStripMenuItem1.Name = "statusCodeToolStripMenuItem1";
        manager.ApplyResources(this.statusCodeToolStripMenuItem1, "statusCodeToolStripMenuItem1");
        this.statusCodeToolStripMenuItem1.Click += new System.EventHandler(this.statusCodeToolStripMenuItem1_Click);

        this.statusCodePerDayToolStripMenuItem.Name = "statusCodePerDayToolStripMenuItem";
        manager.ApplyResources(this.statusCodePerDayToolStripMenuItem, "statusCodePerDayToolStripMenuItem");
        this.statusCodePerDayToolStripMenuItem.Click += new System.EventHandler(this.statusCodePerDayToolStripMenuItem_Click);

        this.statusCodePerHourToolStripMenuItem.Name = "statusCodePerHourToolStripMenuItem";
        manager.ApplyResources(this.statusCodePerHourToolStripMenuItem, "statusCodePerHourToolStripMenuItem");
        this.statusCodePerHourToolStripMenuItem.Click += new System.EventHandler(this.statusCodePerHourToolStripMenuItem_Click);

        this.usersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.usersPerDayToolStripMenuItem, this.usersTimeTakenToolStripMenuItem });
        this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
        manager.ApplyResources(this.usersToolStripMenuItem, "usersToolStripMenuItem");

        this.usersPerDayToolStripMenuItem.Name = "usersPerDayToolStripMenuItem";
        manager.ApplyResources(this.usersPerDayToolStripMenuItem, "usersPerDayToolStripMenuItem");
        this.usersPerDayToolStripMenuItem.Click += new System.EventHandler(this.usersPerDayToolStripMenuItem_Click);

        this.usersTimeTakenToolStripMenuItem.Name = "usersTimeTakenToolStripMenuItem";
        manager.ApplyResources(this.usersTimeTakenToolStripMenuItem, "usersTimeTakenToolStripMenuItem");
        this.usersTimeTakenToolStripMenuItem.Click += new System.EventHandler(this.usersTimeTakenToolStripMenuItem_Click);

        this.operatingSystemToolStripMenuItem.Name = "operatingSystemToolStripMenuItem";
        manager.ApplyResources(this.operatingSystemToolStripMenuItem, "operatingSystemToolStripMenuItem");
        this.operatingSystemToolStripMenuItem.Click += new System.EventHandler(this.operatingSystemToolStripMenuItem_Click);

        this.bandwidthToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.bandwidthToolStripMenuItem2, this.bandwidthPerHourToolStripMenuItem, this.bandwidthByTypeToolStripMenuItem });
        this.bandwidthToolStripMenuItem1.Name = "bandwidthToolStripMenuItem1";
        manager.ApplyResources(this.bandwidthToolStripMenuItem1, "bandwidthToolStripMenuItem1");

        this.bandwidthToolStripMenuItem2.Name = "bandwidthToolStripMenuItem2";
        manager.ApplyResources(this.bandwidthToolStripMenuItem2, "bandwidthToolStripMenuItem2");
        this.bandwidthToolStripMenuItem2.Click += new System.EventHandler(this.bandwidthToolStripMenuItem2_Click);

        this.bandwidthPerHourToolStripMenuItem.Name = "bandwidthPerHourToolStripMenuItem";
        manager.ApplyResources(this.bandwidthPerHourToolStripMenuItem, "bandwidthPerHourToolStripMenuItem");
        this.bandwidthPerHourToolStripMenuItem.Click += new System.EventHandler(this.bandwidthPerHourToolStripMenuItem_Click);

        this.bandwidthByTypeToolStripMenuItem.Name = "bandwidthByTypeToolStripMenuItem";
        manager.ApplyResources(this.bandwidthByTypeToolStripMenuItem, "bandwidthByTypeToolStripMenuItem");
        this.bandwidthByTypeToolStripMenuItem.Click += new System.EventHandler(this.bandwidthByTypeToolStripMenuItem_Click);

        this.fileTypesPerDayToolStripMenuItem.Name = "fileTypesPerDayToolStripMenuItem";
        manager.ApplyResources(this.fileTypesPerDayToolStripMenuItem, "fileTypesPerDayToolStripMenuItem");
        this.fileTypesPerDayToolStripMenuItem.Click += new System.EventHandler(this.fileTypesPerDayToolStripMenuItem_Click);

        this.referersPerDayToolStripMenuItem.Name = "referersPerDayToolStripMenuItem";
        manager.ApplyResources(this.referersPerDayToolStripMenuItem, "referersPerDayToolStripMenuItem");
        this.referersPerDayToolStripMenuItem.Click += new System.EventHandler(this.referersPerDayToolStripMenuItem_Click);

        this.statisticsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.enableAllStatisticsToolStripMenuItem, this.statisticsSourceFilteredDataToolStripMenuItem, this.toolStripMenuItem24, this.hitsToolStripMenuItem, this.bandwidthToolStripMenuItem, this.statusCodesToolStripMenuItem2, this.toolStripMenuItem8, this.topToolStripMenuItem, this.toolStripMenuItem15, this.botsToolStripMenuItem, this.countryIPAddressesToolStripMenuItem, this.cityIPAddressesToolStripMenuItem, this.topErrorIPAddressesToolStripMenuItem, this.toolStripMenuItem16, this.behaviourToolStripMenuItem, this.fileTypesToolStripMenuItem, this.hitsCountToolStripMenuItem, this.iPv6VsIPv4ToolStripMenuItem, this.iPToolStripMenuItem1, this.pagesToolStripMenuItem, this.referrerToolStripMenuItem1, this.requestAnalysisToolStripMenuItem1, this.searchTermsToolStripMenuItem, this.sizeToolStripMenuItem1, this.timeTakenToolStripMenuItem, this.distinctToolStripMenuItem, this.visitsCountToolStripMenuItem });
        this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
        manager.ApplyResources(this.statisticsToolStripMenuItem, "statisticsToolStripMenuItem");

        this.enableAllStatisticsToolStripMenuItem.Name = "enableAllStatisticsToolStripMenuItem";
        manager.ApplyResources(this.enableAllStatisticsToolStripMenuItem, "enableAllStatisticsToolStripMenuItem");
        this.enableAllStatisticsToolStripMenuItem.Click += new System.EventHandler(this.howToUnlockToolStripMenuItem_Click);

        this.statisticsSourceFilteredDataToolStripMenuItem.CheckOnClick = true;
        this.statisticsSourceFilteredDataToolStripMenuItem.Name = "statisticsSourceFilteredDataToolStripMenuItem";
        manager.ApplyResources(this.statisticsSourceFilteredDataToolStripMenuItem, "statisticsSourceFilteredDataToolStripMenuItem");
        this.statisticsSourceFilteredDataToolStripMenuItem.CheckedChanged += new System.EventHandler(this.statisticsSourceFilteredDataToolStripMenuItem_CheckedChanged);

        this.toolStripMenuItem24.Name = "toolStripMenuItem24";
        manager.ApplyResources(this.toolStripMenuItem24, "toolStripMenuItem24");

        this.hitsToolStripMenuItem.Name = "hitsToolStripMenuItem";
        manager.ApplyResources(this.hitsToolStripMenuItem, "hitsToolStripMenuItem");
        this.hitsToolStripMenuItem.Click += new System.EventHandler(this.hitsToolStripMenuItem_Click);

        this.bandwidthToolStripMenuItem.Name = "bandwidthToolStripMenuItem";
        manager.ApplyResources(this.bandwidthToolStripMenuItem, "bandwidthToolStripMenuItem");
        this.bandwidthToolStripMenuItem.Click += new System.EventHandler(this.bandwidthToolStripMenuItem_Click);

        this.statusCodesToolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { this.statusCodesToolStripMenuItem3, this.statusCodesDetailedToolStripMenuItem });
        this.statusCodesToolStripMenuItem2.Name = "statusCodesToolStripMenuItem2";
        manager.ApplyResources(this.statusCodesToolStripMenuItem2, "statusCodesToolStripMenuItem2");

        this.statusCodesToolStripMenuItem3.Name = "statusCodesToolStripMenuItem3";
        manager.ApplyResources(this.statusCodesToolStripMenuItem3, "statusCodesToolStripMenuItem3");
        this.statusCodesToolStripMenuItem3.Click += new System.EventHandler(this.statusCodesToolStripMenuItem3_Click);

        this.statusCodesDetailedToolStripMenuItem.Name = "statusCodesDetailedToolStripMenuItem";
        manager.ApplyResources(this.statusCodesDetailedToolStripMenuItem, "statusCodesDetailedToolStripMenuItem");
        this.statusCodesDetailedToolStripMenuItem.Click += new System.EventHandler(this.statusCodesDetailedToolStripMenuItem_Click);

        this.toolStripMenuItem8.Name = "toolStripMenuItem8";
        manager.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");

        this.topToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.top4xxRequestsURLsToolStripMenuItem, this.topErrorIPAddresses4xxToolStripMenuItem1, this.topCountriesToolStripMenuItem, this.topIPAddressesToolStripMenuItem, this.topRequetsToolStripMenuItem, this.topErrorRequestsToolStripMenuItem1, this.topReferersToolStripMenuItem, this.topReferersDomainsToolStripMenuItem1, this.topUserAgentsToolStripMenuItem1, this.topBrowsersToolStripMenuItem, this.topUsersToolStripMenuItem });
        this.topToolStripMenuItem.Name = "topToolStripMenuItem";
        manager.ApplyResources(this.topToolStripMenuItem, "topToolStripMenuItem");

        this.top4xxRequestsURLsToolStripMenuItem.Name = "top4xxRequestsURLsToolStripMenuItem";
        manager.ApplyResources(this.top4xxRequestsURLsToolStripMenuItem, "top4xxRequestsURLsToolStripMenuItem");
        this.top4xxRequestsURLsToolStripMenuItem.Click += new System.EventHandler(this.top4xxRequestsURLsToolStripMenuItem_Click);

        this.topErrorIPAddresses4xxToolStripMenuItem1.Name = "topErrorIPAddresses4xxToolStripMenuItem1";
        manager.ApplyResources(this.topErrorIPAddresses4xxToolStripMenuItem1, "topErrorIPAddresses4xxToolStripMenuItem1");
        this.topErrorIPAddresses4xxToolStripMenuItem1.Click += new System.EventHandler(this.topErrorIPAddresses4xxToolStripMenuItem1_Click);

        this.topCountriesToolStripMenuItem.Name = "topCountriesToolStripMenuItem";
        manager.ApplyResources(this.topCountriesToolStripMenuItem, "topCountriesToolStripMenuItem");
        this.topCountriesToolStripMenuItem.Click += new System.EventHandler(this.topCountriesToolStripMenuItem_Click);

        this.topIPAddressesToolStripMenuItem.Name = "topIPAddressesToolStripMenuItem";
        manager.ApplyResources(this.topIPAddressesToolStripMenuItem, "topIPAddressesToolStripMenuItem");
        this.topIPAddressesToolStripMenuItem.Click += new System.EventHandler(this.topIPAddressesToolStripMenuItem_Click);

        this.topRequetsToolStripMenuItem.Name = "topRequetsToolStripMenuItem";
        manager.ApplyResources(this.topRequetsToolStripMenuItem, "topRequetsToolStripMenuItem");
        this.topRequetsToolStripMenuItem.Click += new System.EventHandler(this.topRequetsToolStripMenuItem_Click);

        this.topErrorRequestsToolStripMenuItem1.Name = "topErrorRequestsToolStripMenuItem1";
        manager.ApplyResources(this.topErrorRequestsToolStripMenuItem1, "topErrorRequestsToolStripMenuItem1");
        this.topErrorRequestsToolStripMenuItem1.Click += new System.EventHandler(this.topErrorRequestsToolStripMenuItem1_Click);

        this.topReferersToolStripMenuItem.Name = "topReferersToolStripMenuItem";
        manager.ApplyResources(this.topReferersToolStripMenuItem, "topReferersToolStripMenuItem");
        this.topReferersToolStripMenuItem.Click += new System.EventHandler(this.topReferersToolStripMenuItem_Click);

        this.topReferersDomainsToolStripMenuItem1.Name = "topReferersDomainsToolStripMenuItem1";
        manager.ApplyResources(this.topReferersDomainsToolStripMenuItem1, "topReferersDomainsToolStripMenuItem1");
        this.topReferersDomainsToolStripMenuItem1.Click += new System.EventHandler(this.topReferersDomainsToolStripMenuItem1_Click);

        this.topUserAgentsToolStripMenuItem1.Name = "topUserAgentsToolStripMenuItem1";
        manager.ApplyResources(this.topUserAgentsToolStripMenuItem1, "topUserAgentsToolStripMenuItem1");
        this.topUserAgentsToolStripMenuItem1.Click += new System.EventHandler(this.topUserAgentsToolStripMenuItem1_Click);

        this.topBrowsersToolStripMenuItem.Name = "topBrowsersToolStripMenuItem";
        manager.ApplyResources(this.topBrowsersToolStripMenuItem, "topBrowsersToolStripMenuItem");
        this.topBrowsersToolStripMenuItem.Click += new System.EventHandler(this.topBrowsersToolStripMenuItem_Click);

        this.topUsersToolStripMenuItem.Name = "topUsersToolStripMenuItem";
        manager.ApplyResources(this.topUsersToolStripMenuItem, "topUsersToolStripMenuItem");
        this.topUsersToolStripMenuItem.Click += new System.EventHandler(this.topUsersToolStripMenuItem_Click);

        this.toolStripMenuItem15.Name = "toolStripMenuItem15";
        manager.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");

        this.botsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.botIPAddressesToolStripMenuItem1, this.botIPAddressesusingUserAgentHeaderToolStripMenuItem, this.toolStripMenuItem49, this.botUserAgentToolStripMenuItem, this.botUserAgentusingUserAgentHeaderToolStripMenuItem, this.toolStripMenuItem50, this.botNameusingUserAgentHeaderToolStripMenuItem });
        this.botsToolStripMenuItem.Name = "botsToolStripMenuItem";
        manager.ApplyResources(this.botsToolStripMenuItem, "botsToolStripMenuItem");

        this.botIPAddressesToolStripMenuItem1.Name = "botIPAddressesToolStripMenuItem1";
        manager.ApplyResources(this.botIPAddressesToolStripMenuItem1, "botIPAddressesToolStripMenuItem1");
        this.botIPAddressesToolStripMenuItem1.Click += new System.EventHandler(this.botIPAddressesToolStripMenuItem1_Click);

        this.botIPAddressesusingUserAgentHeaderToolStripMenuItem.Name = "botIPAddressesusingUserAgentHeaderToolStripMenuItem";
        manager.ApplyResources(this.botIPAddressesusingUserAgentHeaderToolStripMenuItem, "botIPAddressesusingUserAgentHeaderToolStripMenuItem");
        this.botIPAddressesusingUserAgentHeaderToolStripMenuItem.Click += new System.EventHandler(this.botIPAddressesusingUserAgentHeaderToolStripMenuItem_Click);

        this.toolStripMenuItem49.Name = "toolStripMenuItem49";
        manager.ApplyResources(this.toolStripMenuItem49, "toolStripMenuItem49");

        this.botUserAgentToolStripMenuItem.Name = "botUserAgentToolStripMenuItem";
        manager.ApplyResources(this.botUserAgentToolStripMenuItem, "botUserAgentToolStripMenuItem");
        this.botUserAgentToolStripMenuItem.Click += new System.EventHandler(this.botUserAgentToolStripMenuItem_Click);

        this.botUserAgentusingUserAgentHeaderToolStripMenuItem.Name = "botUserAgentusingUserAgentHeaderToolStripMenuItem";
        manager.ApplyResources(this.botUserAgentusingUserAgentHeaderToolStripMenuItem, "botUserAgentusingUserAgentHeaderToolStripMenuItem");
        this.botUserAgentusingUserAgentHeaderToolStripMenuItem.Click += new System.EventHandler(this.botUserAgentusingUserAgentHeaderToolStripMenuItem_Click);

        this.toolStripMenuItem50.Name = "toolStripMenuItem50";
        manager.ApplyResources(this.toolStripMenuItem50, "toolStripMenuItem50");

        this.botNameusingUserAgentHeaderToolStripMenuItem.Name = "botNameusingUserAgentHeaderToolStripMenuItem";
        manager.ApplyResources(this.botNameusingUserAgentHeaderToolStripMenuItem, "botNameusingUserAgentHeaderToolStripMenuItem");
        this.botNameusingUserAgentHeaderToolStripMenuItem.Click += new System.EventHandler(this.botNameusingUserAgentHeaderToolStripMenuItem_Click);

        this.countryIPAddressesToolStripMenuItem.Name = "countryIPAddressesToolStripMenuItem";
        manager.ApplyResources(this.countryIPAddressesToolStripMenuItem, "countryIPAddressesToolStripMenuItem");
        this.countryIPAddressesToolStripMenuItem.Click += new System.EventHandler(this.countryIPAddressesToolStripMenuItem_Click);

        this.cityIPAddressesToolStripMenuItem.Name = "cityIPAddressesToolStripMenuItem";
        manager.ApplyResources(this.cityIPAddressesToolStripMenuItem, "cityIPAddressesToolStripMenuItem");
        this.cityIPAddressesToolStripMenuItem.Click += new System.EventHandler(this.cityIPAddressesToolStripMenuItem_Click);

        this.topErrorIPAddressesToolStripMenuItem.Name = "topErrorIPAddressesToolStripMenuItem";
        manager.ApplyResources(this.topErrorIPAddressesToolStripMenuItem, "topErrorIPAddressesToolStripMenuItem");
        this.topErrorIPAddressesToolStripMenuItem.Click += new System.EventHandler(this.topErrorIPAddressesToolStripMenuItem_Click);

        this.toolStripMenuItem16.Name = "toolStripMenuItem16";
        manager.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");

        this.behaviourToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.topBehaviourToolStripMenuItem, this.topBehaviourBotsIncludedToolStripMenuItem });
        this.behaviourToolStripMenuItem.Name = "behaviourToolStripMenuItem";
        manager.ApplyResources(this.behaviourToolStripMenuItem, "behaviourToolStripMenuItem");

        this.topBehaviourToolStripMenuItem.Name = "topBehaviourToolStripMenuItem";
        manager.ApplyResources(this.topBehaviourToolStripMenuItem, "topBehaviourToolStripMenuItem");
        this.topBehaviourToolStripMenuItem.Click += new System.EventHandler(this.topBehaviourBotsIncludedToolStripMenuItem_Click);

        this.topBehaviourBotsIncludedToolStripMenuItem.Name = "topBehaviourBotsIncludedToolStripMenuItem";
        manager.ApplyResources(this.topBehaviourBotsIncludedToolStripMenuItem, "topBehaviourBotsIncludedToolStripMenuItem");
        this.topBehaviourBotsIncludedToolStripMenuItem.Click += new System.EventHandler(this.topBehaviourBotsIncludedToolStripMenuItem_Click);

        this.fileTypesToolStripMenuItem.Name = "fileTypesToolStripMenuItem";
        manager.ApplyResources(this.fileTypesToolStripMenuItem, "fileTypesToolStripMenuItem");
        this.fileTypesToolStripMenuItem.Click += new System.EventHandler(this.fileTypesToolStripMenuItem_Click);

        this.hitsCountToolStripMenuItem.Name = "hitsCountToolStripMenuItem";
        manager.ApplyResources(this.hitsCountToolStripMenuItem, "hitsCountToolStripMenuItem");
        this.hitsCountToolStripMenuItem.Click += new System.EventHandler(this.hitsCountToolStripMenuItem_Click);

        this.iPv6VsIPv4ToolStripMenuItem.Name = "iPv6VsIPv4ToolStripMenuItem";
        manager.ApplyResources(this.iPv6VsIPv4ToolStripMenuItem, "iPv6VsIPv4ToolStripMenuItem");
        this.iPv6VsIPv4ToolStripMenuItem.Click += new System.EventHandler(this.iPv6VsIPv4ToolStripMenuItem_Click);

        this.iPToolStripMenuItem1.Name = "iPToolStripMenuItem1";
        manager.ApplyResources(this.iPToolStripMenuItem1, "iPToolStripMenuItem1");
        this.iPToolStripMenuItem1.Click += new System.EventHandler(this.iPToolStripMenuItem1_Click);

        this.pagesToolStripMenuItem.Name = "pagesToolStripMenuItem";
        manager.ApplyResources(this.pagesToolStripMenuItem, "pagesToolStripMenuItem");
        this.pagesToolStripMenuItem.Click += new System.EventHandler(this.pagesToolStripMenuItem_Click);

        this.referrerToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.externalReferrersToolStripMenuItem, this.referrerVisitsToolStripMenuItem1, this.referrerHotlinkingToolStripMenuItem });
        this.referrerToolStripMenuItem1.Name = "referrerToolStripMenuItem1";
        manager.ApplyResources(this.referrerToolStripMenuItem1, "referrerToolStripMenuItem1");

        this.externalReferrersToolStripMenuItem.Name = "externalReferrersToolStripMenuItem";
        manager.ApplyResources(this.externalReferrersToolStripMenuItem, "externalReferrersToolStripMenuItem");
        this.externalReferrersToolStripMenuItem.Click += new System.EventHandler(this.externalReferrersToolStripMenuItem_Click);

        this.referrerVisitsToolStripMenuItem1.Name = "referrerVisitsToolStripMenuItem1";
        manager.ApplyResources(this.referrerVisitsToolStripMenuItem1, "referrerVisitsToolStripMenuItem1");
        this.referrerVisitsToolStripMenuItem1.Click += new System.EventHandler(this.referrerVisitsToolStripMenuItem1_Click);

        this.referrerHotlinkingToolStripMenuItem.Name = "referrerHotlinkingToolStripMenuItem";
        manager.ApplyResources(this.referrerHotlinkingToolStripMenuItem, "referrerHotlinkingToolStripMenuItem");
        this.referrerHotlinkingToolStripMenuItem.Click += new System.EventHandler(this.referrerHotlinkingToolStripMenuItem_Click);

        this.requestAnalysisToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.requestAnalysisbyPageToolStripMenuItem1, this.requestAnalysisbyPathToolStripMenuItem, this.requestAnalysisbyPageHostToolStripMenuItem, this.requestAnalysisbyPathIPToolStripMenuItem, this.toolStripMenuItem47, this.requestsLinkedFromExternalReferrersToolStripMenuItem });
        this.requestAnalysisToolStripMenuItem1.Name = "requestAnalysisToolStripMenuItem1";
        manager.ApplyResources(this.requestAnalysisToolStripMenuItem1, "requestAnalysisToolStripMenuItem1");

        this.requestAnalysisbyPageToolStripMenuItem1.Name = "requestAnalysisbyPageToolStripMenuItem1";
        manager.ApplyResources(this.requestAnalysisbyPageToolStripMenuItem1, "requestAnalysisbyPageToolStripMenuItem1");
        this.requestAnalysisbyPageToolStripMenuItem1.Click += new System.EventHandler(this.requestAnalysisbyPageToolStripMenuItem1_Click);

        this.requestAnalysisbyPathToolStripMenuItem.Name = "requestAnalysisbyPathToolStripMenuItem";
        manager.ApplyResources(this.requestAnalysisbyPathToolStripMenuItem, "requestAnalysisbyPathToolStripMenuItem");
        this.requestAnalysisbyPathToolStripMenuItem.Click += new System.EventHandler(this.requestAnalysisbyPathToolStripMenuItem_Click);

        this.requestAnalysisbyPageHostToolStripMenuItem.Name = "requestAnalysisbyPageHostToolStripMenuItem";
        manager.ApplyResources(this.requestAnalysisbyPageHostToolStripMenuItem, "requestAnalysisbyPageHostToolStripMenuItem");
        this.requestAnalysisbyPageHostToolStripMenuItem.Click += new System.EventHandler(this.requestAnalysisbyPageHostToolStripMenuItem_Click);

        this.requestAnalysisbyPathIPToolStripMenuItem.Name = "requestAnalysisbyPathIPToolStripMenuItem";
        manager.ApplyResources(this.requestAnalysisbyPathIPToolStripMenuItem, "requestAnalysisbyPathIPToolStripMenuItem");
        this.requestAnalysisbyPathIPToolStripMenuItem.Click += new System.EventHandler(this.requestAnalysisbyPathIPToolStripMenuItem_Click);

        this.toolStripMenuItem47.Name = "toolStripMenuItem47";
        manager.ApplyResources(this.toolStripMenuItem47, "toolStripMenuItem47");

        this.requestsLinkedFromExternalReferrersToolStripMenuItem.Name = "requestsLinkedFromExternalReferrersToolStripMenuItem";
        manager.ApplyResources(this.requestsLinkedFromExternalReferrersToolStripMenuItem, "requestsLinkedFromExternalReferrersToolStripMenuItem");
        this.requestsLinkedFromExternalReferrersToolStripMenuItem.Click += new System.EventHandler(this.requestsLinkedFromExternalReferrersToolStripMenuItem_Click);

        this.searchTermsToolStripMenuItem.Name = "searchTermsToolStripMenuItem";
        manager.ApplyResources(this.searchTermsToolStripMenuItem, "searchTermsToolStripMenuItem");
        this.searchTermsToolStripMenuItem.Click += new System.EventHandler(this.searchTermsToolStripMenuItem_Click);

        this.sizeToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.sizePerUserToolStripMenuItem, this.sizePerRequestToolStripMenuItem });
        this.sizeToolStripMenuItem1.Name = "sizeToolStripMenuItem1";
        manager.ApplyResources(this.sizeToolStripMenuItem1, "sizeToolStripMenuItem1");

        this.sizePerUserToolStripMenuItem.Name = "sizePerUserToolStripMenuItem";
        manager.ApplyResources(this.sizePerUserToolStripMenuItem, "sizePerUserToolStripMenuItem");
        this.sizePerUserToolStripMenuItem.Click += new System.EventHandler(this.sizePerUserToolStripMenuItem_Click);

        this.sizePerRequestToolStripMenuItem.Name = "sizePerRequestToolStripMenuItem";
        manager.ApplyResources(this.sizePerRequestToolStripMenuItem, "sizePerRequestToolStripMenuItem");
        this.sizePerRequestToolStripMenuItem.Click += new System.EventHandler(this.sizePerRequestToolStripMenuItem_Click);

        this.timeTakenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.timeTakenForUserToolStripMenuItem, this.timeTakenForRequestToolStripMenuItem });
        this.timeTakenToolStripMenuItem.Name = "timeTakenToolStripMenuItem";
        manager.ApplyResources(this.timeTakenToolStripMenuItem, "timeTakenToolStripMenuItem");

        this.timeTakenForUserToolStripMenuItem.Name = "timeTakenForUserToolStripMenuItem";
        manager.ApplyResources(this.timeTakenForUserToolStripMenuItem, "timeTakenForUserToolStripMenuItem");
        this.timeTakenForUserToolStripMenuItem.Click += new System.EventHandler(this.timeTakenForUserToolStripMenuItem_Click);

        this.timeTakenForRequestToolStripMenuItem.Name = "timeTakenForRequestToolStripMenuItem";
        manager.ApplyResources(this.timeTakenForRequestToolStripMenuItem, "timeTakenForRequestToolStripMenuItem");
        this.timeTakenForRequestToolStripMenuItem.Click += new System.EventHandler(this.timeTakenForRequestToolStripMenuItem_Click);

        this.distinctToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.countryToolStripMenuItem, this.iPAddressesToolStripMenuItem, this.requestToolStripMenuItem1, this.referrerToolStripMenuItem, this.userAgentToolStripMenuItem2, this.userToolStripMenuItem1 });
        this.distinctToolStripMenuItem.Name = "distinctToolStripMenuItem";
        manager.ApplyResources(this.distinctToolStripMenuItem, "distinctToolStripMenuItem");

        this.countryToolStripMenuItem.Name = "countryToolStripMenuItem";
        manager.ApplyResources(this.countryToolStripMenuItem, "countryToolStripMenuItem");
        this.countryToolStripMenuItem.Click += new System.EventHandler(this.countryToolStripMenuItem_Click);

        this.iPAddressesToolStripMenuItem.Name = "iPAddressesToolStripMenuItem";
        manager.ApplyResources(this.iPAddressesToolStripMenuItem, "iPAddressesToolStripMenuItem");
        this.iPAddressesToolStripMenuItem.Click += new System.EventHandler(this.iPAddressesToolStripMenuItem_Click);

        this.requestToolStripMenuItem1.Name = "requestToolStripMenuItem1";
        manager.ApplyResources(this.requestToolStripMenuItem1, "requestToolStripMenuItem1");
        this.requestToolStripMenuItem1.Click += new System.EventHandler(this.requestToolStripMenuItem1_Click);

        this.referrerToolStripMenuItem.Name = "referrerToolStripMenuItem";
        manager.ApplyResources(this.referrerToolStripMenuItem, "referrerToolStripMenuItem");
        this.referrerToolStripMenuItem.Click += new System.EventHandler(this.referrerToolStripMenuItem_Click);

        this.userAgentToolStripMenuItem2.Name = "userAgentToolStripMenuItem2";
        manager.ApplyResources(this.userAgentToolStripMenuItem2, "userAgentToolStripMenuItem2");
        this.userAgentToolStripMenuItem2.Click += new System.EventHandler(this.userAgentToolStripMenuItem2_Click);

        this.userToolStripMenuItem1.Name = "userToolStripMenuItem1";
        manager.ApplyResources(this.userToolStripMenuItem1, "userToolStripMenuItem1");
        this.userToolStripMenuItem1.Click += new System.EventHandler(this.userToolStripMenuItem1_Click);

        this.visitsCountToolStripMenuItem.Name = "visitsCountToolStripMenuItem";
        manager.ApplyResources(this.visitsCountToolStripMenuItem, "visitsCountToolStripMenuItem");
        this.visitsCountToolStripMenuItem.Click += new System.EventHandler(this.visitsCountToolStripMenuItem_Click);

        this.graphToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.enableGraphToolStripMenuItem, this.graphSourceFilteredDataToolStripMenuItem, this.toolStripMenuItem52, this.drawGraphToolStripMenuItem, this.graphExcludingBotsToolStripMenuItem });
        this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
        manager.ApplyResources(this.graphToolStripMenuItem, "graphToolStripMenuItem");

        this.enableGraphToolStripMenuItem.Name = "enableGraphToolStripMenuItem";
        manager.ApplyResources(this.enableGraphToolStripMenuItem, "enableGraphToolStripMenuItem");
        this.enableGraphToolStripMenuItem.Click += new System.EventHandler(this.howToUnlockToolStripMenuItem_Click);

        this.graphSourceFilteredDataToolStripMenuItem.CheckOnClick = true;
        this.graphSourceFilteredDataToolStripMenuItem.Name = "graphSourceFilteredDataToolStripMenuItem";
        manager.ApplyResources(this.graphSourceFilteredDataToolStripMenuItem, "graphSourceFilteredDataToolStripMenuItem");
        this.graphSourceFilteredDataToolStripMenuItem.CheckedChanged += new System.EventHandler(this.graphSourceFilteredDataToolStripMenuItem_CheckedChanged);

        this.toolStripMenuItem52.Name = "toolStripMenuItem52";
        manager.ApplyResources(this.toolStripMenuItem52, "toolStripMenuItem52");

        this.drawGraphToolStripMenuItem.Name = "drawGraphToolStripMenuItem";
        manager.ApplyResources(this.drawGraphToolStripMenuItem, "drawGraphToolStripMenuItem");
        this.drawGraphToolStripMenuItem.Click += new System.EventHandler(this.graphExcludingBotsToolStripMenuItem_Click);

        this.graphExcludingBotsToolStripMenuItem.Name = "graphExcludingBotsToolStripMenuItem";
        manager.ApplyResources(this.graphExcludingBotsToolStripMenuItem, "graphExcludingBotsToolStripMenuItem");
        this.graphExcludingBotsToolStripMenuItem.Click += new System.EventHandler(this.graphExcludingBotsToolStripMenuItem_Click);

        this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem1, this.garveDexHomepageToolStripMenuItem, this.donateUsingPayPalToolStripMenuItem, this.leaveFeedbackToolStripMenuItem, this.contactUsToolStripMenuItem, this.toolStripMenuItem6, this.howToUnlockToolStripMenuItem, this.unlockCodeToolStripMenuItem, this.toolStripMenuItem3, this.aboutToolStripMenuItem });
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        manager.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");

        this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
        manager.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
        this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);

        this.garveDexHomepageToolStripMenuItem.Name = "garveDexHomepageToolStripMenuItem";
        manager.ApplyResources(this.garveDexHomepageToolStripMenuItem, "garveDexHomepageToolStripMenuItem");
        this.garveDexHomepageToolStripMenuItem.Click += new System.EventHandler(this.garveDexHomepageToolStripMenuItem_Click);

        this.donateUsingPayPalToolStripMenuItem.Name = "donateUsingPayPalToolStripMenuItem";
        manager.ApplyResources(this.donateUsingPayPalToolStripMenuItem, "donateUsingPayPalToolStripMenuItem");
        this.donateUsingPayPalToolStripMenuItem.Click += new System.EventHandler(this.donateUsingPayPalToolStripMenuItem_Click);

        this.leaveFeedbackToolStripMenuItem.Name = "leaveFeedbackToolStripMenuItem";
        manager.ApplyResources(this.leaveFeedbackToolStripMenuItem, "leaveFeedbackToolStripMenuItem");
        this.leaveFeedbackToolStripMenuItem.Click += new System.EventHandler(this.leaveFeedbackToolStripMenuItem_Click);

        this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
        manager.ApplyResources(this.contactUsToolStripMenuItem, "contactUsToolStripMenuItem");
        this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);

        this.toolStripMenuItem6.Name = "toolStripMenuItem6";
        manager.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");

        this.howToUnlockToolStripMenuItem.Name = "howToUnlockToolStripMenuItem";
        manager.ApplyResources(this.howToUnlockToolStripMenuItem, "howToUnlockToolStripMenuItem");
        this.howToUnlockToolStripMenuItem.Click += new System.EventHandler(this.howToUnlockToolStripMenuItem_Click);

        this.unlockCodeToolStripMenuItem.Name = "unlockCodeToolStripMenuItem";
        manager.ApplyResources(this.unlockCodeToolStripMenuItem, "unlockCodeToolStripMenuItem");
        this.unlockCodeToolStripMenuItem.Click += new System.EventHandler(this.unlockCodeToolStripMenuItem_Click);

        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        manager.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");

        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        manager.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
        this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);

        this.refreshTimer.Interval = 30000;
        this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);

        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lbStatusStripNotify, this.toolStripStatusSpace, this.toolStripStatusCount, this.toolStripStatusLBFilter, this.toolStripStatusDonate, this.toolStripStatusLabel1 });
        manager.ApplyResources(this.statusStrip, "statusStrip");
        this.statusStrip.Name = "statusStrip";

        this.lbStatusStripNotify.Name = "lbStatusStripNotify";
        manager.ApplyResources(this.lbStatusStripNotify, "lbStatusStripNotify");

        this.toolStripStatusSpace.Name = "toolStripStatusSpace";
        manager.ApplyResources(this.toolStripStatusSpace, "toolStripStatusSpace");
        this.toolStripStatusSpace.Spring = true;

        this.toolStripStatusCount.Name = "toolStripStatusCount";
        manager.ApplyResources(this.toolStripStatusCount, "toolStripStatusCount");

        this.toolStripStatusLBFilter.Name = "toolStripStatusLBFilter";
        manager.ApplyResources(this.toolStripStatusLBFilter, "toolStripStatusLBFilter");

        this.toolStripStatusDonate.AutoToolTip = true;
        this.toolStripStatusDonate.IsLink = true;
        this.toolStripStatusDonate.Name = "toolStripStatusDonate";
        manager.ApplyResources(this.toolStripStatusDonate, "toolStripStatusDonate");
        this.toolStripStatusDonate.Click += new System.EventHandler(this.toolStripStatusDonate_Click);

        this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
        manager.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");

        this.contextMenuStripItems.Items.AddRange(new ToolStripItem[] { this.openReferrerToolStripMenuItem, this.iPAddressToHostToolStripMenuItem1, this.toolStripMenuItem10, this.copyIPToolStripMenuItem, this.copyReferrerToolStripMenuItem, this.copyRequestToolStripMenuItem, this.copyUserAgentToolStripMenuItem, this.toolStripMenuItem11, this.findSimilarToolStripMenuItem, this.findSimilarwithHostToolStripMenuItem });
        this.contextMenuStripItems.Name = "contextMenuStripItems";
        manager.ApplyResources(this.contextMenuStripItems, "contextMenuStripItems");

        this.openReferrerToolStripMenuItem.Name = "openReferrerToolStripMenuItem";
        manager.ApplyResources(this.openReferrerToolStripMenuItem, "openReferrerToolStripMenuItem");
        this.openReferrerToolStripMenuItem.Click += new System.EventHandler(this.openReferrerToolStripMenuItem_Click);

        this.iPAddressToHostToolStripMenuItem1.Name = "iPAddressToHostToolStripMenuItem1";
        manager.ApplyResources(this.iPAddressToHostToolStripMenuItem1, "iPAddressToHostToolStripMenuItem1");
        this.iPAddressToHostToolStripMenuItem1.Click += new System.EventHandler(this.iPAddressToHostToolStripMenuItem1_Click);

        this.toolStripMenuItem10.Name = "toolStripMenuItem10";
        manager.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");

        this.copyIPToolStripMenuItem.Name = "copyIPToolStripMenuItem";
        manager.ApplyResources(this.copyIPToolStripMenuItem, "copyIPToolStripMenuItem");
        this.copyIPToolStripMenuItem.Click += new System.EventHandler(this.copyIPToolStripMenuItem_Click);

        this.copyReferrerToolStripMenuItem.Name = "copyReferrerToolStripMenuItem";
        manager.ApplyResources(this.copyReferrerToolStripMenuItem, "copyReferrerToolStripMenuItem");
        this.copyReferrerToolStripMenuItem.Click += new System.EventHandler(this.copyReferrerToolStripMenuItem_Click);

        this.copyRequestToolStripMenuItem.Name = "copyRequestToolStripMenuItem";
        manager.ApplyResources(this.copyRequestToolStripMenuItem, "copyRequestToolStripMenuItem");
        this.copyRequestToolStripMenuItem.Click += new System.EventHandler(this.copyRequestToolStripMenuItem_Click);

        this.copyUserAgentToolStripMenuItem.Name = "copyUserAgentToolStripMenuItem";
        manager.ApplyResources(this.copyUserAgentToolStripMenuItem, "copyUserAgentToolStripMenuItem");
        this.copyUserAgentToolStripMenuItem.Click += new System.EventHandler(this.copyUserAgentToolStripMenuItem_Click);

        this.toolStripMenuItem11.Name = "toolStripMenuItem11";
        manager.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");

        this.findSimilarToolStripMenuItem.Name = "findSimilarToolStripMenuItem";
        manager.ApplyResources(this.findSimilarToolStripMenuItem, "findSimilarToolStripMenuItem");
        this.findSimilarToolStripMenuItem.Click += new System.EventHandler(this.findSimilarToolStripMenuItem_Click);

        this.findSimilarwithHostToolStripMenuItem.Name = "findSimilarwithHostToolStripMenuItem";
        manager.ApplyResources(this.findSimilarwithHostToolStripMenuItem, "findSimilarwithHostToolStripMenuItem");
        this.findSimilarwithHostToolStripMenuItem.Click += new System.EventHandler(this.findSimilarwithHostToolStripMenuItem_Click);

        this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotifyIcon;
        manager.ApplyResources(this.notifyIcon, "notifyIcon1");
        this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
        this.notifyIcon.DoubleClick += new System.EventHandler(this.showToolStripMenuItem_Click);

        this.contextMenuStripNotifyIcon.Items.AddRange(new ToolStripItem[] { this.showToolStripMenuItem, this.exitToolStripMenuItem1 });
        this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
        manager.ApplyResources(this.contextMenuStripNotifyIcon, "contextMenuStripNotifyIcon");

        this.showToolStripMenuItem.Name = "showToolStripMenuItem";
        manager.ApplyResources(this.showToolStripMenuItem, "showToolStripMenuItem");
        this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);

        this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
        manager.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
        this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);

        this.styleController.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.styleController.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.styleController.LookAndFeel.SkinName = "Office 2013";
        this.styleController.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;

        this.AllowDrop = true;
        manager.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;

        this.Controls.Add(this.GARVEDEXToolStripContainer500);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.menuStrip1);
        this.KeyPreview = true;
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "MainForm";

        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.Shown += new System.EventHandler(this.MainForm_Shown);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);

        this.GARVEDEXToolStripContainer500.TopToolStripPanel.ResumeLayout(false);
        this.GARVEDEXToolStripContainer500.TopToolStripPanel.PerformLayout();
        this.GARVEDEXToolStripContainer500.ResumeLayout(false);
        this.GARVEDEXToolStripContainer500.PerformLayout();
        this.toolStripSort.ResumeLayout(false);
        this.toolStripSort.PerformLayout();
        this.toolStripAFilter.ResumeLayout(false);
        this.toolStripAFilter.PerformLayout();
        this.toolStripRefresh.ResumeLayout(false);
        this.toolStripRefresh.PerformLayout();
        this.toolStripMain.ResumeLayout(false);
        this.toolStripMain.PerformLayout();
        this.toolStipFilter.ResumeLayout(false);
        this.toolStipFilter.PerformLayout();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.contextMenuStripItems.ResumeLayout(false);
        this.contextMenuStripNotifyIcon.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
