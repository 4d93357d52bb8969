using System;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
        this.secondToolStrip = new System.Windows.Forms.ToolStrip();
        this.secondSplitButton = new System.Windows.Forms.ToolStripSplitButton();
        this.secondMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthToolButton01 = new System.Windows.Forms.ToolStripButton();
        this.sixthToolButton02 = new System.Windows.Forms.ToolStripButton();
        this.fifthToolStrip = new System.Windows.Forms.ToolStrip();
        this.fifthToolLabel01 = new System.Windows.Forms.ToolStripLabel();
        this.fifthToolLabel05 = new System.Windows.Forms.ToolStripLabel();
        this.fifthDropDown05 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fifthMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator06 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthToolLabel02 = new System.Windows.Forms.ToolStripLabel();
        this.encodingDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.fifthMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthTextBox01 = new System.Windows.Forms.ToolStripTextBox();
        this.fifthSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthToolLabel03 = new System.Windows.Forms.ToolStripLabel();
        this.fifthDropDown02 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fifthMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthTextBox02 = new System.Windows.Forms.ToolStripTextBox();
        this.fifthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthToolLabel04 = new System.Windows.Forms.ToolStripLabel();
        this.fifthDropDown03 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fifthMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthTextBox03 = new System.Windows.Forms.ToolStripTextBox();
        this.sixthSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.sixthToolLabel01 = new System.Windows.Forms.ToolStripLabel();
        this.sixthDropDown01 = new System.Windows.Forms.ToolStripDropDownButton();
        this.sixthMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthTextBox01 = new System.Windows.Forms.ToolStripTextBox();
        this.seventhSeparator07 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhToolLabel01 = new System.Windows.Forms.ToolStripLabel();
        this.seventhDropDown01 = new System.Windows.Forms.ToolStripDropDownButton();
        this.seventhMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhTextBox01 = new System.Windows.Forms.ToolStripTextBox();
        this.seventhSeparator08 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdToolStrip = new System.Windows.Forms.ToolStrip();
        this.autoRefreshButton = new System.Windows.Forms.ToolStripButton();
        this.scrollLastButton = new System.Windows.Forms.ToolStripButton();
        this.thirdToolButton03 = new System.Windows.Forms.ToolStripButton();
        this.eighthSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.mainToolStrip = new System.Windows.Forms.ToolStrip();
        this.openLogFilesButton = new System.Windows.Forms.ToolStripButton();
        this.openLogFileButton = new System.Windows.Forms.ToolStripButton();
        this.openLogSplitterButton = new System.Windows.Forms.ToolStripButton();
        this.mainSeparator12 = new System.Windows.Forms.ToolStripSeparator();
        this.startOrContinueSearchButton = new System.Windows.Forms.ToolStripButton();
        this.eighthToolButton01 = new System.Windows.Forms.ToolStripButton();
        this.fourthToolStrip = new System.Windows.Forms.ToolStrip();
        this.fourthToolLabel01 = new System.Windows.Forms.ToolStripLabel();
        this.fourthToolLabel02 = new System.Windows.Forms.ToolStripLabel();
        this.fourthDropDown01 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fourthMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.fourthSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.fourthToolLabel03 = new System.Windows.Forms.ToolStripLabel();
        this.fourthDropDown02 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fourthMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthTextBox01 = new System.Windows.Forms.ToolStripTextBox();
        this.fourthDropDown03 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fillIpFilterWithRobotsTxtIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fillIpFilterWithBotIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fillIpFilterWithCountryIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fillIpFilterWithTopIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fillIpFilterWithErrorIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.clearIpFilterTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.fourthDropDown04 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fourthMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.applyFilterButton = new System.Windows.Forms.ToolStripButton();
        this.resetAllFiltersButton = new System.Windows.Forms.ToolStripButton();
        this.fourthSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthDropDown04 = new System.Windows.Forms.ToolStripDropDownButton();
        this.importFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.clearFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openLogFileMenuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openMultipleLogFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openRemoteLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addRemoteLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.splitLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.trayMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.traySeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.showRemoteMessageLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.copySelectedLogLinesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pageMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator13 = new System.Windows.Forms.ToolStripSeparator();
        this.clearSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showSelectionCountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.invertSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pageSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.startNewSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.continueSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.findAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.showCurrentItemCountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator06 = new System.Windows.Forms.ToolStripSeparator();
        this.lookupIpLocationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lookupHostNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.clearHighlightsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.secondMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleColumnSortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleAdvancedFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleRefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.openLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.manualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.pageMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.analyseByHitsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.filterMobileBrowsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.filterRequestContainsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.filterByCountryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.visitsByCountryReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.visitsByMainCountriesReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.visitsByTopCountriesReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.visitsByRegionReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.filterMobileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.splitByDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.filterRequestTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.filterCountryMatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForCountryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForUserAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator07 = new System.Windows.Forms.ToolStripSeparator();
        this.reportUniqueVisitsPerMonthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.reportUniqueVisitsForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForCountryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForUserAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForIpAddressAndRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForRequestAndUserAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForCountryAndRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerHourFromDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerHourFromDateForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerHourFromDateForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerHourFromDateForRequestPrefixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerHourFromDateForRequestSubstringMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator06 = new System.Windows.Forms.ToolStripSeparator();
        this.countHitsPerHourMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.countHitsPerHourForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.countHitsPerHourForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.countHitsPerHourForRequestPrefixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.countHitsPerHourForRequestSubstringMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMinuteFromDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMinuteFromDateForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMinuteFromDateForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMinuteFromDateForRequestPrefixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMinuteFromDateForRequestSubstringMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.reportHitsPerMonthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.hitsPerWeekReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsPerHourFromDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsPerHourFromDateForIpAddressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsPerHourFromDateForUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.operatingSystemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsFromRobotsTxtAddressesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportVisitsFromBotAddressesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ipv6VisitsPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ipv6VisitsByAddressReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.enteredAddressesChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
        this.reportRequestFoldersInDateRangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportRequestPagesInDateRangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator08 = new System.Windows.Forms.ToolStripSeparator();
        this.sixthMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.enteredRequestsChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.averageTimeTakenPerRequestReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.timeTakenPerHourReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.externallyReferredRequestsPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trafficSourcesReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator08 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator09 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.searchEngineVisitsReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.searchTermsPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.spiderVisitsReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.secondSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.statusClassesReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusCodesReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusClassesPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusCodesPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusClassesPerHourReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusCodesPerHourReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.userRequestsPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.averageTimeTakenPerUserReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.operatingSystemsReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthPerDayChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthPerHourChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileTypeBytesPerDayChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileTypeHitsPerDayChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.referringDomainsPerDayReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.columnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleStatsFullMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.hitsPerDayStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBytesPerDayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.statusClassesPerDayStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showStatusCodesPerDayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.showAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopClientErrorRequestsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopClientErrorIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.topCountriesStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statsIpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.topRequestsStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.topClientErrorRequestsStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopReferrersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopReferrerDomainsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopUserAgentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopBrowsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopUsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.browsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showRobotsTxtIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showRobotsTxtIpsAlternateTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.showRobotsTxtUserAgentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBotUserAgentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.showHitsPerBotMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showIpsInCountryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showIpsInCityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.errorAddressesStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.daysMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.showFileTypesPerDayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHitsPerIpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showIpVersionsPerDayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showIpHostNamesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHitsPerUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.showExternalReferrersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showReferringSitesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHotlinkingReferrersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.errorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopRequestsWithoutParametersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTopDirectoriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHitsPerRequestAndIpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHitsPerDirectoryAndIpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator09 = new System.Windows.Forms.ToolStripSeparator();
        this.showRequestsFromExternalReferrersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showSearchTermsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBytesPerUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBytesPerRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.showTimeTakenPerUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTimeTakenPerRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctCountriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctIpsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctRequestsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctReferrersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctUserAgentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDistinctUsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showVisitsPerIpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        this.showHitsPerVirtualHostMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showVisitsPerVirtualHostMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showBytesPerVirtualHostMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.toggleGraphFullMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.licencePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.newsPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openWebsiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.enterRegistrationKeyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.traySeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.viewOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusLabel02 = new System.Windows.Forms.ToolStripStatusLabel();
        this.eighthStatusLabel01 = new System.Windows.Forms.ToolStripStatusLabel();
        this.thirdStatusLabel01 = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusLabel03 = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusLabel04 = new System.Windows.Forms.ToolStripStatusLabel();
        this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.viewRowWebReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lookupRowHostNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.trayMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.copyRowReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.copyRowUserAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator07 = new System.Windows.Forms.ToolStripSeparator();
        this.findRowRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.findRowIpAndRequestMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.pageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.trayIconDoubleClickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pageMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
        this.vhostBytesPerDayChartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripContainer.TopToolStripPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.secondToolStrip.SuspendLayout();
        this.fifthToolStrip.SuspendLayout();
        this.thirdToolStrip.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.fourthToolStrip.SuspendLayout();
        this.mainMenu.SuspendLayout();
        this.mainStatusStrip.SuspendLayout();
        this.trayContextMenu.SuspendLayout();
        this.pageContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStripContainer.ContentPanel
        // 
        resources.ApplyResources(this.toolStripContainer.ContentPanel, "xn.ContentPanel");
        // 
        // toolStripContainer
        // 
        resources.ApplyResources(this.toolStripContainer, "xn");
        this.toolStripContainer.Name = "xn";
        // 
        // toolStripContainer.TopToolStripPanel
        // 
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.secondToolStrip);
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.fifthToolStrip);
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.thirdToolStrip);
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.fourthToolStrip);
        // 
        // secondToolStrip
        // 
        resources.ApplyResources(this.secondToolStrip, "zy");
        this.secondToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.secondSplitButton,
        this.sixthToolButton01,
        this.sixthToolButton02});
        this.secondToolStrip.Name = "zy";
        // 
        // secondSplitButton
        // 
        this.secondSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.secondSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.secondMenuItem01,
        this.secondMenuItem02,
        this.secondMenuItem03,
        this.secondMenuItem04,
        this.eighthMenuItem37,
        this.secondMenuItem05,
        this.thirdMenuItem01,
        this.sixthMenuItem39,
        this.sixthMenuItem30,
        this.sixthMenuItem25,
        this.sixthMenuItem26,
        this.seventhMenuItem47,
        this.secondMenuItem10});
        resources.ApplyResources(this.secondSplitButton, "zz");
        this.secondSplitButton.Name = "zz";
        this.secondSplitButton.ButtonClick += new System.EventHandler(this.SortBySelectedColumn);
        // 
        // secondMenuItem01
        // 
        this.secondMenuItem01.Name = "aaa";
        resources.ApplyResources(this.secondMenuItem01, "aaa");
        this.secondMenuItem01.Tag = "1";
        this.secondMenuItem01.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // secondMenuItem02
        // 
        this.secondMenuItem02.Name = "aab";
        resources.ApplyResources(this.secondMenuItem02, "aab");
        this.secondMenuItem02.Tag = "2";
        this.secondMenuItem02.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // secondMenuItem03
        // 
        this.secondMenuItem03.Name = "aac";
        resources.ApplyResources(this.secondMenuItem03, "aac");
        this.secondMenuItem03.Tag = "3";
        this.secondMenuItem03.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // secondMenuItem04
        // 
        this.secondMenuItem04.Name = "aad";
        resources.ApplyResources(this.secondMenuItem04, "aad");
        this.secondMenuItem04.Tag = "4";
        this.secondMenuItem04.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // eighthMenuItem37
        // 
        this.eighthMenuItem37.Name = "als";
        resources.ApplyResources(this.eighthMenuItem37, "als");
        this.eighthMenuItem37.Tag = "15";
        this.eighthMenuItem37.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // secondMenuItem05
        // 
        this.secondMenuItem05.Name = "aae";
        resources.ApplyResources(this.secondMenuItem05, "aae");
        this.secondMenuItem05.Tag = "5";
        this.secondMenuItem05.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // thirdMenuItem01
        // 
        this.thirdMenuItem01.Name = "aav";
        resources.ApplyResources(this.thirdMenuItem01, "aav");
        this.thirdMenuItem01.Tag = "6";
        this.thirdMenuItem01.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // sixthMenuItem39
        // 
        this.sixthMenuItem39.Name = "ahf";
        resources.ApplyResources(this.sixthMenuItem39, "ahf");
        this.sixthMenuItem39.Tag = "10";
        this.sixthMenuItem39.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // sixthMenuItem30
        // 
        this.sixthMenuItem30.Name = "agv";
        resources.ApplyResources(this.sixthMenuItem30, "agv");
        this.sixthMenuItem30.Tag = "9";
        this.sixthMenuItem30.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // sixthMenuItem25
        // 
        this.sixthMenuItem25.Name = "agp";
        resources.ApplyResources(this.sixthMenuItem25, "agp");
        this.sixthMenuItem25.Tag = "7";
        this.sixthMenuItem25.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // sixthMenuItem26
        // 
        this.sixthMenuItem26.Name = "agq";
        resources.ApplyResources(this.sixthMenuItem26, "agq");
        this.sixthMenuItem26.Tag = "8";
        this.sixthMenuItem26.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // seventhMenuItem47
        // 
        this.seventhMenuItem47.Name = "aju";
        resources.ApplyResources(this.seventhMenuItem47, "aju");
        this.seventhMenuItem47.Tag = "11";
        this.seventhMenuItem47.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // secondMenuItem10
        // 
        this.secondMenuItem10.Name = "aaj";
        resources.ApplyResources(this.secondMenuItem10, "aaj");
        this.secondMenuItem10.Tag = "-1";
        this.secondMenuItem10.Click += new System.EventHandler(this.SelectSortColumn);
        // 
        // sixthToolButton01
        // 
        this.sixthToolButton01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sixthToolButton01.Image = LocalizedResources.ResourceBitmap279();
        resources.ApplyResources(this.sixthToolButton01, "ahn");
        this.sixthToolButton01.Name = "ahn";
        this.sixthToolButton01.Click += new System.EventHandler(this.SortAscendingOrDescending);
        // 
        // sixthToolButton02
        // 
        this.sixthToolButton02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sixthToolButton02.Image = LocalizedResources.ResourceBitmap280();
        resources.ApplyResources(this.sixthToolButton02, "aho");
        this.sixthToolButton02.Name = "aho";
        this.sixthToolButton02.Click += new System.EventHandler(this.SortAscendingOrDescending);
        // 
        // fifthToolStrip
        // 
        resources.ApplyResources(this.fifthToolStrip, "adn");
        this.fifthToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthToolLabel01,
        this.fifthToolLabel05,
        this.fifthDropDown05,
        this.fifthSeparator06,
        this.fifthToolLabel02,
        this.encodingDropDown,
        this.fifthTextBox01,
        this.fifthSeparator01,
        this.fifthToolLabel03,
        this.fifthDropDown02,
        this.fifthTextBox02,
        this.fifthSeparator02,
        this.fifthToolLabel04,
        this.fifthDropDown03,
        this.fifthTextBox03,
        this.sixthSeparator01,
        this.sixthToolLabel01,
        this.sixthDropDown01,
        this.sixthTextBox01,
        this.seventhSeparator07,
        this.seventhToolLabel01,
        this.seventhDropDown01,
        this.seventhTextBox01,
        this.seventhSeparator08});
        this.fifthToolStrip.Name = "adn";
        // 
        // fifthToolLabel01
        // 
        this.fifthToolLabel01.Name = "ado";
        resources.ApplyResources(this.fifthToolLabel01, "ado");
        // 
        // fifthToolLabel05
        // 
        this.fifthToolLabel05.Name = "aeu";
        resources.ApplyResources(this.fifthToolLabel05, "aeu");
        // 
        // fifthDropDown05
        // 
        this.fifthDropDown05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fifthDropDown05.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem17,
        this.fifthMenuItem18,
        this.fifthMenuItem19});
        resources.ApplyResources(this.fifthDropDown05, "aev");
        this.fifthDropDown05.Name = "aev";
        // 
        // fifthMenuItem17
        // 
        this.fifthMenuItem17.Image = LocalizedResources.ResourceBitmap006();
        this.fifthMenuItem17.Name = "aew";
        resources.ApplyResources(this.fifthMenuItem17, "aew");
        this.fifthMenuItem17.Click += new System.EventHandler(this.SetDateRangeFromMenu);
        // 
        // fifthMenuItem18
        // 
        this.fifthMenuItem18.Image = LocalizedResources.ResourceBitmap007();
        this.fifthMenuItem18.Name = "aex";
        resources.ApplyResources(this.fifthMenuItem18, "aex");
        this.fifthMenuItem18.Click += new System.EventHandler(this.SetDateRangeFromMenu);
        // 
        // fifthMenuItem19
        // 
        this.fifthMenuItem19.Image = LocalizedResources.ResourceBitmap005();
        this.fifthMenuItem19.Name = "aey";
        resources.ApplyResources(this.fifthMenuItem19, "aey");
        this.fifthMenuItem19.Click += new System.EventHandler(this.SetDateRangeFromMenu);
        // 
        // fifthSeparator06
        // 
        this.fifthSeparator06.Name = "aez";
        resources.ApplyResources(this.fifthSeparator06, "aez");
        // 
        // fifthToolLabel02
        // 
        this.fifthToolLabel02.Name = "adp";
        resources.ApplyResources(this.fifthToolLabel02, "adp");
        // 
        // encodingDropDown
        // 
        this.encodingDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.encodingDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem01,
        this.fifthMenuItem02,
        this.fifthMenuItem03,
        this.seventhMenuItem19,
        this.seventhMenuItem20});
        resources.ApplyResources(this.encodingDropDown, "adq");
        this.encodingDropDown.Name = "adq";
        // 
        // fifthMenuItem01
        // 
        this.fifthMenuItem01.Image = LocalizedResources.ResourceBitmap006();
        this.fifthMenuItem01.Name = "adr";
        resources.ApplyResources(this.fifthMenuItem01, "adr");
        this.fifthMenuItem01.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem02
        // 
        this.fifthMenuItem02.Image = LocalizedResources.ResourceBitmap007();
        this.fifthMenuItem02.Name = "ads";
        resources.ApplyResources(this.fifthMenuItem02, "ads");
        this.fifthMenuItem02.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem03
        // 
        this.fifthMenuItem03.Image = LocalizedResources.ResourceBitmap005();
        this.fifthMenuItem03.Name = "adt";
        resources.ApplyResources(this.fifthMenuItem03, "adt");
        this.fifthMenuItem03.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem19
        // 
        this.seventhMenuItem19.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem19.Name = "aik";
        resources.ApplyResources(this.seventhMenuItem19, "aik");
        this.seventhMenuItem19.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem20
        // 
        this.seventhMenuItem20.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem20.Name = "ail";
        resources.ApplyResources(this.seventhMenuItem20, "ail");
        this.seventhMenuItem20.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthTextBox01
        // 
        this.fifthTextBox01.Name = "adu";
        resources.ApplyResources(this.fifthTextBox01, "adu");
        // 
        // fifthSeparator01
        // 
        this.fifthSeparator01.Name = "adv";
        resources.ApplyResources(this.fifthSeparator01, "adv");
        // 
        // fifthToolLabel03
        // 
        this.fifthToolLabel03.Name = "adw";
        resources.ApplyResources(this.fifthToolLabel03, "adw");
        // 
        // fifthDropDown02
        // 
        this.fifthDropDown02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fifthDropDown02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem04,
        this.fifthMenuItem05,
        this.fifthMenuItem06,
        this.seventhMenuItem21,
        this.seventhMenuItem22});
        resources.ApplyResources(this.fifthDropDown02, "adx");
        this.fifthDropDown02.Name = "adx";
        // 
        // fifthMenuItem04
        // 
        this.fifthMenuItem04.Image = LocalizedResources.ResourceBitmap006();
        this.fifthMenuItem04.Name = "ady";
        resources.ApplyResources(this.fifthMenuItem04, "ady");
        this.fifthMenuItem04.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem05
        // 
        this.fifthMenuItem05.Image = LocalizedResources.ResourceBitmap007();
        this.fifthMenuItem05.Name = "adz";
        resources.ApplyResources(this.fifthMenuItem05, "adz");
        this.fifthMenuItem05.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem06
        // 
        this.fifthMenuItem06.Image = LocalizedResources.ResourceBitmap005();
        this.fifthMenuItem06.Name = "aea";
        resources.ApplyResources(this.fifthMenuItem06, "aea");
        this.fifthMenuItem06.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem21
        // 
        this.seventhMenuItem21.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem21.Name = "aim";
        resources.ApplyResources(this.seventhMenuItem21, "aim");
        this.seventhMenuItem21.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem22
        // 
        this.seventhMenuItem22.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem22.Name = "ain";
        resources.ApplyResources(this.seventhMenuItem22, "ain");
        this.seventhMenuItem22.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthTextBox02
        // 
        this.fifthTextBox02.Name = "aeb";
        resources.ApplyResources(this.fifthTextBox02, "aeb");
        // 
        // fifthSeparator02
        // 
        this.fifthSeparator02.Name = "aec";
        resources.ApplyResources(this.fifthSeparator02, "aec");
        // 
        // fifthToolLabel04
        // 
        this.fifthToolLabel04.Name = "aed";
        resources.ApplyResources(this.fifthToolLabel04, "aed");
        // 
        // fifthDropDown03
        // 
        this.fifthDropDown03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fifthDropDown03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem07,
        this.fifthMenuItem08,
        this.fifthMenuItem09,
        this.seventhMenuItem23,
        this.seventhMenuItem24});
        resources.ApplyResources(this.fifthDropDown03, "aee");
        this.fifthDropDown03.Name = "aee";
        // 
        // fifthMenuItem07
        // 
        this.fifthMenuItem07.Image = LocalizedResources.ResourceBitmap006();
        this.fifthMenuItem07.Name = "aef";
        resources.ApplyResources(this.fifthMenuItem07, "aef");
        this.fifthMenuItem07.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem08
        // 
        this.fifthMenuItem08.Image = LocalizedResources.ResourceBitmap007();
        this.fifthMenuItem08.Name = "aeg";
        resources.ApplyResources(this.fifthMenuItem08, "aeg");
        this.fifthMenuItem08.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthMenuItem09
        // 
        this.fifthMenuItem09.Image = LocalizedResources.ResourceBitmap005();
        this.fifthMenuItem09.Name = "aeh";
        resources.ApplyResources(this.fifthMenuItem09, "aeh");
        this.fifthMenuItem09.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem23
        // 
        this.seventhMenuItem23.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem23.Name = "aio";
        resources.ApplyResources(this.seventhMenuItem23, "aio");
        this.seventhMenuItem23.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem24
        // 
        this.seventhMenuItem24.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem24.Name = "aip";
        resources.ApplyResources(this.seventhMenuItem24, "aip");
        this.seventhMenuItem24.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fifthTextBox03
        // 
        this.fifthTextBox03.Name = "aei";
        resources.ApplyResources(this.fifthTextBox03, "aei");
        // 
        // sixthSeparator01
        // 
        this.sixthSeparator01.Name = "agd";
        resources.ApplyResources(this.sixthSeparator01, "agd");
        // 
        // sixthToolLabel01
        // 
        this.sixthToolLabel01.Name = "age";
        resources.ApplyResources(this.sixthToolLabel01, "age");
        // 
        // sixthDropDown01
        // 
        this.sixthDropDown01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sixthDropDown01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem17,
        this.sixthMenuItem18,
        this.sixthMenuItem19,
        this.seventhMenuItem25,
        this.seventhMenuItem26});
        resources.ApplyResources(this.sixthDropDown01, "agf");
        this.sixthDropDown01.Name = "agf";
        // 
        // sixthMenuItem17
        // 
        this.sixthMenuItem17.Image = LocalizedResources.ResourceBitmap006();
        this.sixthMenuItem17.Name = "agg";
        resources.ApplyResources(this.sixthMenuItem17, "agg");
        this.sixthMenuItem17.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // sixthMenuItem18
        // 
        this.sixthMenuItem18.Image = LocalizedResources.ResourceBitmap007();
        this.sixthMenuItem18.Name = "agh";
        resources.ApplyResources(this.sixthMenuItem18, "agh");
        this.sixthMenuItem18.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // sixthMenuItem19
        // 
        this.sixthMenuItem19.Image = LocalizedResources.ResourceBitmap005();
        this.sixthMenuItem19.Name = "agi";
        resources.ApplyResources(this.sixthMenuItem19, "agi");
        this.sixthMenuItem19.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem25
        // 
        this.seventhMenuItem25.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem25.Name = "aiq";
        resources.ApplyResources(this.seventhMenuItem25, "aiq");
        this.seventhMenuItem25.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem26
        // 
        this.seventhMenuItem26.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem26.Name = "air";
        resources.ApplyResources(this.seventhMenuItem26, "air");
        this.seventhMenuItem26.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // sixthTextBox01
        // 
        this.sixthTextBox01.Name = "agj";
        resources.ApplyResources(this.sixthTextBox01, "agj");
        // 
        // seventhSeparator07
        // 
        this.seventhSeparator07.Name = "ajk";
        resources.ApplyResources(this.seventhSeparator07, "ajk");
        // 
        // seventhToolLabel01
        // 
        this.seventhToolLabel01.Name = "ajl";
        resources.ApplyResources(this.seventhToolLabel01, "ajl");
        // 
        // seventhDropDown01
        // 
        this.seventhDropDown01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.seventhDropDown01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.seventhMenuItem42,
        this.seventhMenuItem43,
        this.seventhMenuItem44,
        this.seventhMenuItem45,
        this.seventhMenuItem46});
        resources.ApplyResources(this.seventhDropDown01, "ajm");
        this.seventhDropDown01.Name = "ajm";
        // 
        // seventhMenuItem42
        // 
        this.seventhMenuItem42.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem42.Name = "ajn";
        resources.ApplyResources(this.seventhMenuItem42, "ajn");
        this.seventhMenuItem42.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem43
        // 
        this.seventhMenuItem43.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem43.Name = "ajo";
        resources.ApplyResources(this.seventhMenuItem43, "ajo");
        this.seventhMenuItem43.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem44
        // 
        this.seventhMenuItem44.Image = LocalizedResources.ResourceBitmap005();
        this.seventhMenuItem44.Name = "ajp";
        resources.ApplyResources(this.seventhMenuItem44, "ajp");
        this.seventhMenuItem44.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem45
        // 
        this.seventhMenuItem45.Image = LocalizedResources.ResourceBitmap006();
        this.seventhMenuItem45.Name = "ajq";
        resources.ApplyResources(this.seventhMenuItem45, "ajq");
        this.seventhMenuItem45.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhMenuItem46
        // 
        this.seventhMenuItem46.Image = LocalizedResources.ResourceBitmap007();
        this.seventhMenuItem46.Name = "ajr";
        resources.ApplyResources(this.seventhMenuItem46, "ajr");
        this.seventhMenuItem46.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhTextBox01
        // 
        this.seventhTextBox01.Name = "ajs";
        resources.ApplyResources(this.seventhTextBox01, "ajs");
        // 
        // seventhSeparator08
        // 
        this.seventhSeparator08.Name = "ajt";
        resources.ApplyResources(this.seventhSeparator08, "ajt");
        // 
        // thirdToolStrip
        // 
        resources.ApplyResources(this.thirdToolStrip, "aas");
        this.thirdToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.autoRefreshButton,
        this.scrollLastButton,
        this.thirdToolButton03,
        this.eighthSeparator04});
        this.thirdToolStrip.Name = "aas";
        // 
        // autoRefreshButton
        // 
        this.autoRefreshButton.CheckOnClick = true;
        this.autoRefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.autoRefreshButton.Image = LocalizedResources.ResourceBitmap274();
        resources.ApplyResources(this.autoRefreshButton, "aau");
        this.autoRefreshButton.Name = "aau";
        this.autoRefreshButton.Click += new System.EventHandler(this.ToggleAutoRefresh);
        // 
        // scrollLastButton
        // 
        this.scrollLastButton.CheckOnClick = true;
        this.scrollLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.scrollLastButton, "aat");
        this.scrollLastButton.Name = "aat";
        this.scrollLastButton.Click += new System.EventHandler(this.ToggleScrollLast);
        // 
        // thirdToolButton03
        // 
        this.thirdToolButton03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.thirdToolButton03.Image = LocalizedResources.ResourceBitmap010();
        resources.ApplyResources(this.thirdToolButton03, "abb");
        this.thirdToolButton03.Name = "abb";
        this.thirdToolButton03.Click += new System.EventHandler(this.OnRefreshClick);
        // 
        // eighthSeparator04
        // 
        this.eighthSeparator04.Name = "alg";
        resources.ApplyResources(this.eighthSeparator04, "alg");
        // 
        // mainToolStrip
        // 
        resources.ApplyResources(this.mainToolStrip, "xo");
        this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.openLogFilesButton,
        this.openLogFileButton,
        this.openLogSplitterButton,
        this.mainSeparator12,
        this.startOrContinueSearchButton,
        this.eighthToolButton01});
        this.mainToolStrip.Name = "xo";
        // 
        // openLogFilesButton
        // 
        this.openLogFilesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.openLogFilesButton, "xp");
        this.openLogFilesButton.Name = "xp";
        this.openLogFilesButton.Click += new System.EventHandler(this.OpenLogFiles);
        // 
        // openLogFileButton
        // 
        this.openLogFileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.openLogFileButton, "zj");
        this.openLogFileButton.Name = "zj";
        this.openLogFileButton.Click += new System.EventHandler(this.OpenLogFile);
        // 
        // openLogSplitterButton
        // 
        this.openLogSplitterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.openLogSplitterButton, "zf");
        this.openLogSplitterButton.Name = "zf";
        this.openLogSplitterButton.Click += new System.EventHandler(this.OpenLogSplitter);
        // 
        // mainSeparator12
        // 
        this.mainSeparator12.Name = "zg";
        resources.ApplyResources(this.mainSeparator12, "zg");
        // 
        // startOrContinueSearchButton
        // 
        this.startOrContinueSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.startOrContinueSearchButton, "zh");
        this.startOrContinueSearchButton.Name = "zh";
        this.startOrContinueSearchButton.Click += new System.EventHandler(this.StartOrContinueSearch);
        // 
        // eighthToolButton01
        // 
        this.eighthToolButton01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.eighthToolButton01, "alh");
        this.eighthToolButton01.Name = "alh";
        this.eighthToolButton01.Click += new System.EventHandler(this.EditHighlights);
        // 
        // fourthToolStrip
        // 
        resources.ApplyResources(this.fourthToolStrip, "acf");
        this.fourthToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fourthToolLabel01,
        this.fourthToolLabel02,
        this.fourthDropDown01,
        this.fourthComboBox,
        this.fourthSeparator01,
        this.fourthToolLabel03,
        this.fourthDropDown02,
        this.fourthTextBox01,
        this.fourthDropDown03,
        this.fourthSeparator02,
        this.fourthDropDown04,
        this.fourthSeparator03,
        this.applyFilterButton,
        this.resetAllFiltersButton,
        this.fourthSeparator04,
        this.fifthDropDown04});
        this.fourthToolStrip.Name = "acf";
        // 
        // fourthToolLabel01
        // 
        this.fourthToolLabel01.Name = "acg";
        resources.ApplyResources(this.fourthToolLabel01, "acg");
        // 
        // fourthToolLabel02
        // 
        this.fourthToolLabel02.Name = "ach";
        resources.ApplyResources(this.fourthToolLabel02, "ach");
        // 
        // fourthDropDown01
        // 
        this.fourthDropDown01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fourthDropDown01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fourthMenuItem01,
        this.fourthMenuItem02,
        this.fourthMenuItem03});
        resources.ApplyResources(this.fourthDropDown01, "aci");
        this.fourthDropDown01.Name = "aci";
        // 
        // fourthMenuItem01
        // 
        this.fourthMenuItem01.Image = LocalizedResources.ResourceBitmap006();
        this.fourthMenuItem01.Name = "acj";
        resources.ApplyResources(this.fourthMenuItem01, "acj");
        this.fourthMenuItem01.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fourthMenuItem02
        // 
        this.fourthMenuItem02.Image = LocalizedResources.ResourceBitmap007();
        this.fourthMenuItem02.Name = "ack";
        resources.ApplyResources(this.fourthMenuItem02, "ack");
        this.fourthMenuItem02.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fourthMenuItem03
        // 
        this.fourthMenuItem03.Image = LocalizedResources.ResourceBitmap005();
        this.fourthMenuItem03.Name = "acl";
        resources.ApplyResources(this.fourthMenuItem03, "acl");
        this.fourthMenuItem03.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fourthComboBox
        // 
        this.fourthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fourthComboBox.Name = "acm";
        resources.ApplyResources(this.fourthComboBox, "acm");
        // 
        // fourthSeparator01
        // 
        this.fourthSeparator01.Name = "acn";
        resources.ApplyResources(this.fourthSeparator01, "acn");
        // 
        // fourthToolLabel03
        // 
        this.fourthToolLabel03.Name = "aco";
        resources.ApplyResources(this.fourthToolLabel03, "aco");
        // 
        // fourthDropDown02
        // 
        this.fourthDropDown02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fourthDropDown02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fourthMenuItem04,
        this.fourthMenuItem05,
        this.fourthMenuItem06,
        this.eighthMenuItem02,
        this.eighthMenuItem03,
        this.seventhSeparator04,
        this.seventhMenuItem28});
        resources.ApplyResources(this.fourthDropDown02, "acp");
        this.fourthDropDown02.Name = "acp";
        // 
        // fourthMenuItem04
        // 
        this.fourthMenuItem04.Image = LocalizedResources.ResourceBitmap006();
        this.fourthMenuItem04.Name = "acq";
        resources.ApplyResources(this.fourthMenuItem04, "acq");
        this.fourthMenuItem04.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fourthMenuItem05
        // 
        this.fourthMenuItem05.Image = LocalizedResources.ResourceBitmap007();
        this.fourthMenuItem05.Name = "acr";
        resources.ApplyResources(this.fourthMenuItem05, "acr");
        this.fourthMenuItem05.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // fourthMenuItem06
        // 
        this.fourthMenuItem06.Image = LocalizedResources.ResourceBitmap005();
        this.fourthMenuItem06.Name = "acs";
        resources.ApplyResources(this.fourthMenuItem06, "acs");
        this.fourthMenuItem06.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // eighthMenuItem02
        // 
        this.eighthMenuItem02.Image = LocalizedResources.ResourceBitmap006();
        this.eighthMenuItem02.Name = "akc";
        resources.ApplyResources(this.eighthMenuItem02, "akc");
        this.eighthMenuItem02.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // eighthMenuItem03
        // 
        this.eighthMenuItem03.Image = LocalizedResources.ResourceBitmap007();
        this.eighthMenuItem03.Name = "akd";
        resources.ApplyResources(this.eighthMenuItem03, "akd");
        this.eighthMenuItem03.Click += new System.EventHandler(this.ApplyDropDownItem);
        // 
        // seventhSeparator04
        // 
        this.seventhSeparator04.Name = "ait";
        resources.ApplyResources(this.seventhSeparator04, "ait");
        // 
        // seventhMenuItem28
        // 
        this.seventhMenuItem28.CheckOnClick = true;
        this.seventhMenuItem28.Name = "aiu";
        resources.ApplyResources(this.seventhMenuItem28, "aiu");
        // 
        // fourthTextBox01
        // 
        this.fourthTextBox01.Name = "act";
        resources.ApplyResources(this.fourthTextBox01, "act");
        // 
        // fourthDropDown03
        // 
        this.fourthDropDown03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fourthDropDown03.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fillIpFilterWithRobotsTxtIpsMenuItem,
        this.fillIpFilterWithBotIpsMenuItem,
        this.fillIpFilterWithCountryIpsMenuItem,
        this.fillIpFilterWithTopIpsMenuItem,
        this.fillIpFilterWithErrorIpsMenuItem,
        this.seventhSeparator01,
        this.clearIpFilterTextMenuItem});
        resources.ApplyResources(this.fourthDropDown03, "acu");
        this.fourthDropDown03.Name = "acu";
        // 
        // fillIpFilterWithRobotsTxtIpsMenuItem
        // 
        this.fillIpFilterWithRobotsTxtIpsMenuItem.Name = "acv";
        resources.ApplyResources(this.fillIpFilterWithRobotsTxtIpsMenuItem, "acv");
        this.fillIpFilterWithRobotsTxtIpsMenuItem.Click += new System.EventHandler(this.FillIpFilterWithRobotsTxtIps);
        // 
        // fillIpFilterWithBotIpsMenuItem
        // 
        this.fillIpFilterWithBotIpsMenuItem.Name = "ahu";
        resources.ApplyResources(this.fillIpFilterWithBotIpsMenuItem, "ahu");
        this.fillIpFilterWithBotIpsMenuItem.Click += new System.EventHandler(this.FillIpFilterWithBotIps);
        // 
        // fillIpFilterWithCountryIpsMenuItem
        // 
        this.fillIpFilterWithCountryIpsMenuItem.Name = "acw";
        resources.ApplyResources(this.fillIpFilterWithCountryIpsMenuItem, "acw");
        this.fillIpFilterWithCountryIpsMenuItem.Click += new System.EventHandler(this.FillIpFilterWithCountryIps);
        // 
        // fillIpFilterWithTopIpsMenuItem
        // 
        this.fillIpFilterWithTopIpsMenuItem.Name = "acx";
        resources.ApplyResources(this.fillIpFilterWithTopIpsMenuItem, "acx");
        this.fillIpFilterWithTopIpsMenuItem.Click += new System.EventHandler(this.FillIpFilterWithTopIps);
        // 
        // fillIpFilterWithErrorIpsMenuItem
        // 
        this.fillIpFilterWithErrorIpsMenuItem.Name = "acy";
        resources.ApplyResources(this.fillIpFilterWithErrorIpsMenuItem, "acy");
        this.fillIpFilterWithErrorIpsMenuItem.Click += new System.EventHandler(this.FillIpFilterWithErrorIps);
        // 
        // seventhSeparator01
        // 
        this.seventhSeparator01.Name = "ahv";
        resources.ApplyResources(this.seventhSeparator01, "ahv");
        // 
        // clearIpFilterTextMenuItem
        // 
        this.clearIpFilterTextMenuItem.Name = "acz";
        resources.ApplyResources(this.clearIpFilterTextMenuItem, "acz");
        this.clearIpFilterTextMenuItem.Click += new System.EventHandler(this.ClearIpFilterText);
        // 
        // fourthSeparator02
        // 
        this.fourthSeparator02.Name = "ada";
        resources.ApplyResources(this.fourthSeparator02, "ada");
        // 
        // fourthDropDown04
        // 
        this.fourthDropDown04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.fourthDropDown04.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fourthMenuItem12,
        this.fourthMenuItem13,
        this.fourthMenuItem14,
        this.fourthMenuItem15,
        this.fourthMenuItem16,
        this.fourthMenuItem17});
        resources.ApplyResources(this.fourthDropDown04, "adb");
        this.fourthDropDown04.Name = "adb";
        this.fourthDropDown04.Tag = "0";
        // 
        // fourthMenuItem12
        // 
        this.fourthMenuItem12.Name = "adc";
        resources.ApplyResources(this.fourthMenuItem12, "adc");
        this.fourthMenuItem12.Tag = "0";
        this.fourthMenuItem12.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthMenuItem13
        // 
        this.fourthMenuItem13.Name = "ade";
        resources.ApplyResources(this.fourthMenuItem13, "ade");
        this.fourthMenuItem13.Tag = "1";
        this.fourthMenuItem13.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthMenuItem14
        // 
        this.fourthMenuItem14.Name = "adf";
        resources.ApplyResources(this.fourthMenuItem14, "adf");
        this.fourthMenuItem14.Tag = "2";
        this.fourthMenuItem14.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthMenuItem15
        // 
        this.fourthMenuItem15.Name = "adg";
        resources.ApplyResources(this.fourthMenuItem15, "adg");
        this.fourthMenuItem15.Tag = "3";
        this.fourthMenuItem15.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthMenuItem16
        // 
        this.fourthMenuItem16.Name = "adh";
        resources.ApplyResources(this.fourthMenuItem16, "adh");
        this.fourthMenuItem16.Tag = "4";
        this.fourthMenuItem16.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthMenuItem17
        // 
        this.fourthMenuItem17.Name = "adi";
        resources.ApplyResources(this.fourthMenuItem17, "adi");
        this.fourthMenuItem17.Tag = "9";
        this.fourthMenuItem17.Click += new System.EventHandler(this.SelectRequestType);
        // 
        // fourthSeparator03
        // 
        this.fourthSeparator03.Name = "adk";
        resources.ApplyResources(this.fourthSeparator03, "adk");
        // 
        // applyFilterButton
        // 
        this.applyFilterButton.Image = LocalizedResources.ResourceBitmap028();
        resources.ApplyResources(this.applyFilterButton, "adj");
        this.applyFilterButton.Name = "adj";
        this.applyFilterButton.Click += new System.EventHandler(this.ApplyFilter);
        // 
        // resetAllFiltersButton
        // 
        this.resetAllFiltersButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.resetAllFiltersButton, "adl");
        this.resetAllFiltersButton.Name = "adl";
        this.resetAllFiltersButton.Click += new System.EventHandler(this.ResetAllFilters);
        // 
        // fourthSeparator04
        // 
        this.fourthSeparator04.Name = "adm";
        resources.ApplyResources(this.fourthSeparator04, "adm");
        // 
        // fifthDropDown04
        // 
        this.fifthDropDown04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.fifthDropDown04.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.importFilterMenuItem,
        this.exportFilterMenuItem,
        this.fifthSeparator03,
        this.fifthMenuItem14,
        this.fifthSeparator05,
        this.clearFilterMenuItem});
        this.fifthDropDown04.Image = LocalizedResources.ResourceBitmap031();
        resources.ApplyResources(this.fifthDropDown04, "aej");
        this.fifthDropDown04.Name = "aej";
        // 
        // importFilterMenuItem
        // 
        this.importFilterMenuItem.Image = LocalizedResources.ResourceBitmap029();
        this.importFilterMenuItem.Name = "aek";
        resources.ApplyResources(this.importFilterMenuItem, "aek");
        this.importFilterMenuItem.Click += new System.EventHandler(this.ImportFilter);
        // 
        // exportFilterMenuItem
        // 
        this.exportFilterMenuItem.Image = LocalizedResources.ResourceBitmap033();
        this.exportFilterMenuItem.Name = "ael";
        resources.ApplyResources(this.exportFilterMenuItem, "ael");
        this.exportFilterMenuItem.Click += new System.EventHandler(this.ExportFilter);
        // 
        // fifthSeparator03
        // 
        this.fifthSeparator03.Name = "aem";
        resources.ApplyResources(this.fifthSeparator03, "aem");
        // 
        // fifthMenuItem14
        // 
        this.fifthMenuItem14.Name = "aeq";
        resources.ApplyResources(this.fifthMenuItem14, "aeq");
        this.fifthMenuItem14.Click += new System.EventHandler(this.ClearFilter);
        // 
        // fifthSeparator05
        // 
        this.fifthSeparator05.Name = "aer";
        resources.ApplyResources(this.fifthSeparator05, "aer");
        // 
        // clearFilterMenuItem
        // 
        this.clearFilterMenuItem.Image = LocalizedResources.ResourceBitmap032();
        this.clearFilterMenuItem.Name = "aen";
        resources.ApplyResources(this.clearFilterMenuItem, "aen");
        this.clearFilterMenuItem.Click += new System.EventHandler(this.ToggleFilterBar);
        // 
        // mainMenu
        // 
        this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileMenuItem,
        this.toolsMenuItem01,
        this.openLogMenuItem,
        this.columnsMenuItem,
        this.eighthMenuItem31,
        this.viewMenuItem});
        resources.ApplyResources(this.mainMenu, "wa");
        this.mainMenu.Name = "wa";
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileOpenMenuItem,
        this.openLogFileMenuMenuItem,
        this.openMultipleLogFilesMenuItem,
        this.openRemoteLogMenuItem,
        this.addRemoteLogMenuItem,
        this.closeLogMenuItem,
        this.mainSeparator04,
        this.splitLogMenuItem,
        this.thirdSeparator03,
        this.trayMenuItem03,
        this.trayMenuItem04,
        this.traySeparator02,
        this.showRemoteMessageLogMenuItem,
        this.trayMenuItem07,
        this.fileSeparator01,
        this.fileExitMenuItem});
        this.fileMenuItem.Name = "wb";
        resources.ApplyResources(this.fileMenuItem, "wb");
        // 
        // fileOpenMenuItem
        // 
        this.fileOpenMenuItem.Name = "wc";
        resources.ApplyResources(this.fileOpenMenuItem, "wc");
        this.fileOpenMenuItem.Click += new System.EventHandler(this.OpenLogFiles);
        // 
        // openLogFileMenuMenuItem
        // 
        this.openLogFileMenuMenuItem.Name = "ahj";
        resources.ApplyResources(this.openLogFileMenuMenuItem, "ahj");
        this.openLogFileMenuMenuItem.Click += new System.EventHandler(this.OpenLogFileMenu);
        // 
        // openMultipleLogFilesMenuItem
        // 
        this.openMultipleLogFilesMenuItem.Name = "afj";
        resources.ApplyResources(this.openMultipleLogFilesMenuItem, "afj");
        this.openMultipleLogFilesMenuItem.Click += new System.EventHandler(this.OpenMultipleLogFiles);
        // 
        // openRemoteLogMenuItem
        // 
        this.openRemoteLogMenuItem.Name = "aix";
        resources.ApplyResources(this.openRemoteLogMenuItem, "aix");
        this.openRemoteLogMenuItem.Click += new System.EventHandler(this.OpenRemoteLog);
        // 
        // addRemoteLogMenuItem
        // 
        this.addRemoteLogMenuItem.Name = "ajc";
        resources.ApplyResources(this.addRemoteLogMenuItem, "ajc");
        this.addRemoteLogMenuItem.Click += new System.EventHandler(this.AddRemoteLog);
        // 
        // closeLogMenuItem
        // 
        this.closeLogMenuItem.Name = "yb";
        resources.ApplyResources(this.closeLogMenuItem, "yb");
        this.closeLogMenuItem.Click += new System.EventHandler(this.OnCloseLogClick);
        // 
        // mainSeparator04
        // 
        this.mainSeparator04.Name = "yc";
        resources.ApplyResources(this.mainSeparator04, "yc");
        // 
        // splitLogMenuItem
        // 
        this.splitLogMenuItem.Name = "aby";
        resources.ApplyResources(this.splitLogMenuItem, "aby");
        this.splitLogMenuItem.Click += new System.EventHandler(this.OnSplitLogClick);
        // 
        // thirdSeparator03
        // 
        this.thirdSeparator03.Name = "abz";
        resources.ApplyResources(this.thirdSeparator03, "abz");
        // 
        // trayMenuItem03
        // 
        this.trayMenuItem03.Name = "ws";
        resources.ApplyResources(this.trayMenuItem03, "ws");
        this.trayMenuItem03.Click += new System.EventHandler(this.OnSaveView);
        // 
        // trayMenuItem04
        // 
        this.trayMenuItem04.Name = "wt";
        resources.ApplyResources(this.trayMenuItem04, "wt");
        this.trayMenuItem04.Click += new System.EventHandler(this.OnSaveSelected);
        // 
        // traySeparator02
        // 
        this.traySeparator02.Name = "wx";
        resources.ApplyResources(this.traySeparator02, "wx");
        // 
        // showRemoteMessageLogMenuItem
        // 
        this.showRemoteMessageLogMenuItem.Name = "ajv";
        resources.ApplyResources(this.showRemoteMessageLogMenuItem, "ajv");
        this.showRemoteMessageLogMenuItem.Click += new System.EventHandler(this.ShowRemoteMessageLog);
        // 
        // trayMenuItem07
        // 
        this.trayMenuItem07.Name = "wy";
        resources.ApplyResources(this.trayMenuItem07, "wy");
        this.trayMenuItem07.Click += new System.EventHandler(this.OnMinimiseToTray);
        // 
        // fileSeparator01
        // 
        this.fileSeparator01.Name = "wd";
        resources.ApplyResources(this.fileSeparator01, "wd");
        // 
        // fileExitMenuItem
        // 
        this.fileExitMenuItem.Name = "we";
        resources.ApplyResources(this.fileExitMenuItem, "we");
        this.fileExitMenuItem.Click += new System.EventHandler(this.OnExitClicked);
        // 
        // toolsMenuItem01
        // 
        this.toolsMenuItem01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.copySelectedLogLinesMenuItem,
        this.pageMenuItem03,
        this.mainSeparator13,
        this.clearSelectionMenuItem,
        this.showSelectionCountMenuItem,
        this.invertSelectionMenuItem,
        this.pageSeparator01,
        this.startNewSearchMenuItem,
        this.continueSearchMenuItem,
        this.findAllMenuItem,
        this.thirdSeparator04,
        this.showCurrentItemCountMenuItem,
        this.mainSeparator06,
        this.lookupIpLocationMenuItem,
        this.lookupHostNameMenuItem,
        this.eighthSeparator03,
        this.eighthMenuItem25,
        this.toolsSeparator01,
        this.secondMenuItem06,
        this.toolsMenuItem04});
        this.toolsMenuItem01.Name = "wj";
        resources.ApplyResources(this.toolsMenuItem01, "wj");
        // 
        // copySelectedLogLinesMenuItem
        // 
        this.copySelectedLogLinesMenuItem.Name = "yp";
        resources.ApplyResources(this.copySelectedLogLinesMenuItem, "yp");
        this.copySelectedLogLinesMenuItem.Click += new System.EventHandler(this.CopySelectedLogLines);
        // 
        // pageMenuItem03
        // 
        this.pageMenuItem03.Name = "xe";
        resources.ApplyResources(this.pageMenuItem03, "xe");
        this.pageMenuItem03.Click += new System.EventHandler(this.OnRefreshClick);
        // 
        // mainSeparator13
        // 
        this.mainSeparator13.Name = "zk";
        resources.ApplyResources(this.mainSeparator13, "zk");
        // 
        // clearSelectionMenuItem
        // 
        this.clearSelectionMenuItem.Name = "xq";
        resources.ApplyResources(this.clearSelectionMenuItem, "xq");
        this.clearSelectionMenuItem.Click += new System.EventHandler(this.OnClearSelectionClick);
        // 
        // showSelectionCountMenuItem
        // 
        this.showSelectionCountMenuItem.Name = "zl";
        resources.ApplyResources(this.showSelectionCountMenuItem, "zl");
        this.showSelectionCountMenuItem.Click += new System.EventHandler(this.OnShowSelectionCountClick);
        // 
        // invertSelectionMenuItem
        // 
        this.invertSelectionMenuItem.Name = "abw";
        resources.ApplyResources(this.invertSelectionMenuItem, "abw");
        this.invertSelectionMenuItem.Click += new System.EventHandler(this.OnInvertSelectionClick);
        // 
        // pageSeparator01
        // 
        this.pageSeparator01.Name = "xf";
        resources.ApplyResources(this.pageSeparator01, "xf");
        // 
        // startNewSearchMenuItem
        // 
        this.startNewSearchMenuItem.Name = "wk";
        resources.ApplyResources(this.startNewSearchMenuItem, "wk");
        this.startNewSearchMenuItem.Click += new System.EventHandler(this.StartNewSearch);
        // 
        // continueSearchMenuItem
        // 
        this.continueSearchMenuItem.Name = "wl";
        resources.ApplyResources(this.continueSearchMenuItem, "wl");
        this.continueSearchMenuItem.Click += new System.EventHandler(this.ContinueSearch);
        // 
        // findAllMenuItem
        // 
        this.findAllMenuItem.Name = "wo";
        resources.ApplyResources(this.findAllMenuItem, "wo");
        this.findAllMenuItem.Click += new System.EventHandler(this.OnFindAll);
        // 
        // thirdSeparator04
        // 
        this.thirdSeparator04.Name = "aca";
        resources.ApplyResources(this.thirdSeparator04, "aca");
        // 
        // showCurrentItemCountMenuItem
        // 
        this.showCurrentItemCountMenuItem.Name = "acb";
        resources.ApplyResources(this.showCurrentItemCountMenuItem, "acb");
        this.showCurrentItemCountMenuItem.Click += new System.EventHandler(this.ShowCurrentItemCount);
        // 
        // mainSeparator06
        // 
        this.mainSeparator06.Name = "yg";
        resources.ApplyResources(this.mainSeparator06, "yg");
        // 
        // lookupIpLocationMenuItem
        // 
        this.lookupIpLocationMenuItem.Name = "yf";
        resources.ApplyResources(this.lookupIpLocationMenuItem, "yf");
        this.lookupIpLocationMenuItem.Click += new System.EventHandler(this.LookupIpLocation);
        // 
        // lookupHostNameMenuItem
        // 
        this.lookupHostNameMenuItem.Name = "yq";
        resources.ApplyResources(this.lookupHostNameMenuItem, "yq");
        this.lookupHostNameMenuItem.Click += new System.EventHandler(this.LookupHostName);
        // 
        // eighthSeparator03
        // 
        this.eighthSeparator03.Name = "alc";
        resources.ApplyResources(this.eighthSeparator03, "alc");
        // 
        // eighthMenuItem25
        // 
        this.eighthMenuItem25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem26,
        this.clearHighlightsMenuItem});
        this.eighthMenuItem25.Name = "ald";
        resources.ApplyResources(this.eighthMenuItem25, "ald");
        // 
        // eighthMenuItem26
        // 
        this.eighthMenuItem26.Name = "ale";
        resources.ApplyResources(this.eighthMenuItem26, "ale");
        this.eighthMenuItem26.Click += new System.EventHandler(this.EditHighlights);
        // 
        // clearHighlightsMenuItem
        // 
        this.clearHighlightsMenuItem.Name = "alf";
        resources.ApplyResources(this.clearHighlightsMenuItem, "alf");
        this.clearHighlightsMenuItem.Click += new System.EventHandler(this.ClearHighlights);
        // 
        // toolsSeparator01
        // 
        this.toolsSeparator01.Name = "wm";
        resources.ApplyResources(this.toolsSeparator01, "wm");
        // 
        // secondMenuItem06
        // 
        this.secondMenuItem06.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toggleMainToolStripMenuItem,
        this.toggleFilterToolStripMenuItem,
        this.toggleColumnSortToolStripMenuItem,
        this.toggleAdvancedFilterToolStripMenuItem,
        this.toggleRefreshToolStripMenuItem});
        this.secondMenuItem06.Name = "aaf";
        resources.ApplyResources(this.secondMenuItem06, "aaf");
        // 
        // toggleMainToolStripMenuItem
        // 
        this.toggleMainToolStripMenuItem.Name = "aag";
        resources.ApplyResources(this.toggleMainToolStripMenuItem, "aag");
        this.toggleMainToolStripMenuItem.Click += new System.EventHandler(this.ToggleMainToolStrip);
        // 
        // toggleFilterToolStripMenuItem
        // 
        this.toggleFilterToolStripMenuItem.Name = "aah";
        resources.ApplyResources(this.toggleFilterToolStripMenuItem, "aah");
        this.toggleFilterToolStripMenuItem.Click += new System.EventHandler(this.ToggleFilterToolStrip);
        // 
        // toggleColumnSortToolStripMenuItem
        // 
        this.toggleColumnSortToolStripMenuItem.Name = "aai";
        resources.ApplyResources(this.toggleColumnSortToolStripMenuItem, "aai");
        this.toggleColumnSortToolStripMenuItem.Click += new System.EventHandler(this.ToggleColumnSortToolStrip);
        // 
        // toggleAdvancedFilterToolStripMenuItem
        // 
        this.toggleAdvancedFilterToolStripMenuItem.Name = "aan";
        resources.ApplyResources(this.toggleAdvancedFilterToolStripMenuItem, "aan");
        this.toggleAdvancedFilterToolStripMenuItem.Click += new System.EventHandler(this.ToggleAdvancedFilterToolStrip);
        // 
        // toggleRefreshToolStripMenuItem
        // 
        this.toggleRefreshToolStripMenuItem.Name = "aar";
        resources.ApplyResources(this.toggleRefreshToolStripMenuItem, "aar");
        this.toggleRefreshToolStripMenuItem.Click += new System.EventHandler(this.ToggleRefreshToolStrip);
        // 
        // toolsMenuItem04
        // 
        this.toolsMenuItem04.Name = "wn";
        resources.ApplyResources(this.toolsMenuItem04, "wn");
        this.toolsMenuItem04.Click += new System.EventHandler(this.OnOptionsClick);
        // 
        // openLogMenuItem
        // 
        this.openLogMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem34,
        this.manualMenuItem,
        this.thirdSeparator05,
        this.pageMenuItem06,
        this.copyMenuItem,
        this.sixthMenuItem31,
        this.aboutMenuItem,
        this.mainSeparator02,
        this.exportMenuItem,
        this.closeMenuItem,
        this.clearMenuItem,
        this.bandwidthStatsMenuItem,
        this.sixthMenuItem35,
        this.eighthMenuItem14,
        this.operatingSystemsMenuItem,
        this.refreshMenuItem,
        this.fifthMenuItem23,
        this.fifthMenuItem29,
        this.trafficSourcesReportMenuItem,
        this.mainSeparator08,
        this.mainMenuItem21,
        this.mainMenuItem23,
        this.mainSeparator09,
        this.mainMenuItem26,
        this.spiderVisitsReportMenuItem,
        this.secondSeparator01,
        this.thirdMenuItem13,
        this.sixthMenuItem21,
        this.operatingSystemsReportMenuItem,
        this.optionsMenuItem,
        this.fileTypeHitsPerDayChartMenuItem,
        this.referringDomainsPerDayReportMenuItem});
        this.openLogMenuItem.Name = "xh";
        resources.ApplyResources(this.openLogMenuItem, "xh");
        // 
        // sixthMenuItem34
        // 
        this.sixthMenuItem34.Name = "agz";
        resources.ApplyResources(this.sixthMenuItem34, "agz");
        this.sixthMenuItem34.Click += new System.EventHandler(this.OnHowToUnlockPage);
        // 
        // manualMenuItem
        // 
        this.manualMenuItem.CheckOnClick = true;
        this.manualMenuItem.Name = "acc";
        resources.ApplyResources(this.manualMenuItem, "acc");
        this.manualMenuItem.CheckedChanged += new System.EventHandler(this.ToggleReportFull);
        // 
        // thirdSeparator05
        // 
        this.thirdSeparator05.Name = "acd";
        resources.ApplyResources(this.thirdSeparator05, "acd");
        // 
        // pageMenuItem06
        // 
        this.pageMenuItem06.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.analyseByHitsMenuItem,
        this.seventhSeparator02,
        this.seventhMenuItem15,
        this.filterMobileBrowsersMenuItem,
        this.seventhSeparator03,
        this.filterRequestContainsMenuItem,
        this.filterByCountryMenuItem});
        this.pageMenuItem06.Name = "xi";
        resources.ApplyResources(this.pageMenuItem06, "xi");
        // 
        // analyseByHitsMenuItem
        // 
        this.analyseByHitsMenuItem.Name = "aid";
        resources.ApplyResources(this.analyseByHitsMenuItem, "aid");
        this.analyseByHitsMenuItem.Click += new System.EventHandler(this.OnAnalyseByHits);
        // 
        // seventhSeparator02
        // 
        this.seventhSeparator02.Name = "aif";
        resources.ApplyResources(this.seventhSeparator02, "aif");
        // 
        // seventhMenuItem15
        // 
        this.seventhMenuItem15.Name = "aie";
        resources.ApplyResources(this.seventhMenuItem15, "aie");
        this.seventhMenuItem15.Click += new System.EventHandler(this.OnFilterDesktopBrowsers);
        // 
        // filterMobileBrowsersMenuItem
        // 
        this.filterMobileBrowsersMenuItem.Name = "aig";
        resources.ApplyResources(this.filterMobileBrowsersMenuItem, "aig");
        this.filterMobileBrowsersMenuItem.Click += new System.EventHandler(this.OnFilterMobileBrowsers);
        // 
        // seventhSeparator03
        // 
        this.seventhSeparator03.Name = "aih";
        resources.ApplyResources(this.seventhSeparator03, "aih");
        // 
        // filterRequestContainsMenuItem
        // 
        this.filterRequestContainsMenuItem.Name = "aii";
        resources.ApplyResources(this.filterRequestContainsMenuItem, "aii");
        this.filterRequestContainsMenuItem.Click += new System.EventHandler(this.OnFilterRequestContains);
        // 
        // filterByCountryMenuItem
        // 
        this.filterByCountryMenuItem.Name = "aij";
        resources.ApplyResources(this.filterByCountryMenuItem, "aij");
        this.filterByCountryMenuItem.Click += new System.EventHandler(this.OnFilterByCountry);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Name = "xm";
        resources.ApplyResources(this.copyMenuItem, "xm");
        this.copyMenuItem.Click += new System.EventHandler(this.OnReportAllVisits);
        // 
        // sixthMenuItem31
        // 
        this.sixthMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.visitsByCountryReportMenuItem,
        this.visitsByMainCountriesReportMenuItem,
        this.visitsByTopCountriesReportMenuItem,
        this.sixthSeparator03,
        this.visitsByRegionReportMenuItem});
        this.sixthMenuItem31.Name = "agw";
        resources.ApplyResources(this.sixthMenuItem31, "agw");
        // 
        // visitsByCountryReportMenuItem
        // 
        this.visitsByCountryReportMenuItem.Name = "agx";
        resources.ApplyResources(this.visitsByCountryReportMenuItem, "agx");
        this.visitsByCountryReportMenuItem.Click += new System.EventHandler(this.OnVisitsByCountryReportClick);
        // 
        // visitsByMainCountriesReportMenuItem
        // 
        this.visitsByMainCountriesReportMenuItem.Name = "agy";
        resources.ApplyResources(this.visitsByMainCountriesReportMenuItem, "agy");
        this.visitsByMainCountriesReportMenuItem.Click += new System.EventHandler(this.OnVisitsByMainCountriesReportClick);
        // 
        // visitsByTopCountriesReportMenuItem
        // 
        this.visitsByTopCountriesReportMenuItem.Name = "ais";
        resources.ApplyResources(this.visitsByTopCountriesReportMenuItem, "ais");
        this.visitsByTopCountriesReportMenuItem.Click += new System.EventHandler(this.OnVisitsByTopCountriesReportClick);
        // 
        // sixthSeparator03
        // 
        this.sixthSeparator03.Name = "ahe";
        resources.ApplyResources(this.sixthSeparator03, "ahe");
        // 
        // visitsByRegionReportMenuItem
        // 
        this.visitsByRegionReportMenuItem.Name = "ahd";
        resources.ApplyResources(this.visitsByRegionReportMenuItem, "ahd");
        this.visitsByRegionReportMenuItem.Click += new System.EventHandler(this.OnVisitsByRegionReportClick);
        // 
        // aboutMenuItem
        // 
        this.aboutMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.thirdMenuItem03,
        this.filterMobileMenuItem,
        this.splitByDeviceMenuItem,
        this.thirdSeparator01,
        this.filterRequestTextMenuItem,
        this.filterCountryMatchMenuItem});
        this.aboutMenuItem.Name = "aax";
        resources.ApplyResources(this.aboutMenuItem, "aax");
        // 
        // thirdMenuItem03
        // 
        this.thirdMenuItem03.Name = "aay";
        resources.ApplyResources(this.thirdMenuItem03, "aay");
        this.thirdMenuItem03.Click += new System.EventHandler(this.OnFilterDesktopBrowsers);
        // 
        // filterMobileMenuItem
        // 
        this.filterMobileMenuItem.Name = "aba";
        resources.ApplyResources(this.filterMobileMenuItem, "aba");
        this.filterMobileMenuItem.Click += new System.EventHandler(this.OnFilterMobile);
        // 
        // splitByDeviceMenuItem
        // 
        this.splitByDeviceMenuItem.Name = "aaz";
        resources.ApplyResources(this.splitByDeviceMenuItem, "aaz");
        this.splitByDeviceMenuItem.Click += new System.EventHandler(this.OnSplitByDevice);
        // 
        // thirdSeparator01
        // 
        this.thirdSeparator01.Name = "abc";
        resources.ApplyResources(this.thirdSeparator01, "abc");
        // 
        // filterRequestTextMenuItem
        // 
        this.filterRequestTextMenuItem.Name = "abd";
        resources.ApplyResources(this.filterRequestTextMenuItem, "abd");
        this.filterRequestTextMenuItem.Click += new System.EventHandler(this.OnFilterRequestText);
        // 
        // filterCountryMatchMenuItem
        // 
        this.filterCountryMatchMenuItem.Name = "abe";
        resources.ApplyResources(this.filterCountryMatchMenuItem, "abe");
        this.filterCountryMatchMenuItem.Click += new System.EventHandler(this.OnFilterCountryMatch);
        // 
        // mainSeparator02
        // 
        this.mainSeparator02.Name = "xu";
        resources.ApplyResources(this.mainSeparator02, "xu");
        // 
        // exportMenuItem
        // 
        this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportVisitsForIpAddressMenuItem,
        this.reportVisitsForReferrerMenuItem,
        this.reportVisitsForRequestMenuItem,
        this.reportVisitsForCountryMenuItem,
        this.reportVisitsForUserAgentMenuItem,
        this.reportVisitsForUserMenuItem});
        this.exportMenuItem.Name = "yw";
        resources.ApplyResources(this.exportMenuItem, "yw");
        // 
        // reportVisitsForIpAddressMenuItem
        // 
        this.reportVisitsForIpAddressMenuItem.Name = "xw";
        resources.ApplyResources(this.reportVisitsForIpAddressMenuItem, "xw");
        this.reportVisitsForIpAddressMenuItem.Click += new System.EventHandler(this.OnReportVisitsForIpAddress);
        // 
        // reportVisitsForReferrerMenuItem
        // 
        this.reportVisitsForReferrerMenuItem.Name = "yo";
        resources.ApplyResources(this.reportVisitsForReferrerMenuItem, "yo");
        this.reportVisitsForReferrerMenuItem.Click += new System.EventHandler(this.OnReportVisitsForReferrer);
        // 
        // reportVisitsForRequestMenuItem
        // 
        this.reportVisitsForRequestMenuItem.Name = "xv";
        resources.ApplyResources(this.reportVisitsForRequestMenuItem, "xv");
        this.reportVisitsForRequestMenuItem.Click += new System.EventHandler(this.OnReportVisitsForRequest);
        // 
        // reportVisitsForCountryMenuItem
        // 
        this.reportVisitsForCountryMenuItem.Name = "yn";
        resources.ApplyResources(this.reportVisitsForCountryMenuItem, "yn");
        this.reportVisitsForCountryMenuItem.Click += new System.EventHandler(this.OnReportVisitsForCountry);
        // 
        // reportVisitsForUserAgentMenuItem
        // 
        this.reportVisitsForUserAgentMenuItem.Name = "yl";
        resources.ApplyResources(this.reportVisitsForUserAgentMenuItem, "yl");
        this.reportVisitsForUserAgentMenuItem.Click += new System.EventHandler(this.OnReportVisitsForUserAgent);
        // 
        // reportVisitsForUserMenuItem
        // 
        this.reportVisitsForUserMenuItem.Name = "agn";
        resources.ApplyResources(this.reportVisitsForUserMenuItem, "agn");
        this.reportVisitsForUserMenuItem.Click += new System.EventHandler(this.OnReportVisitsForUser);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem20,
        this.reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem,
        this.fifthMenuItem22,
        this.fifthSeparator07,
        this.reportUniqueVisitsPerMonthMenuItem,
        this.seventhSeparator05,
        this.reportUniqueVisitsForIpAddressMenuItem,
        this.reportUniqueVisitsForRequestMenuItem,
        this.reportUniqueVisitsForReferrerMenuItem,
        this.reportUniqueVisitsForCountryMenuItem,
        this.reportUniqueVisitsForUserAgentMenuItem,
        this.reportUniqueVisitsForIpAddressAndRequestMenuItem,
        this.reportUniqueVisitsForRequestAndUserAgentMenuItem,
        this.reportUniqueVisitsForCountryAndRequestMenuItem,
        this.reportUniqueVisitsForUserMenuItem});
        this.closeMenuItem.Name = "zs";
        resources.ApplyResources(this.closeMenuItem, "zs");
        // 
        // fifthMenuItem20
        // 
        this.fifthMenuItem20.Name = "afa";
        resources.ApplyResources(this.fifthMenuItem20, "afa");
        this.fifthMenuItem20.Click += new System.EventHandler(this.OnReportUniqueVisits);
        // 
        // reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem
        // 
        this.reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem.Name = "afb";
        resources.ApplyResources(this.reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem, "afb");
        this.reportUniqueVisitsWithoutRobotsTxtAddressesMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsWithoutRobotsTxtAddresses);
        // 
        // fifthMenuItem22
        // 
        this.fifthMenuItem22.Name = "afc";
        resources.ApplyResources(this.fifthMenuItem22, "afc");
        this.fifthMenuItem22.Click += new System.EventHandler(this.OnReportUniqueVisits);
        // 
        // fifthSeparator07
        // 
        this.fifthSeparator07.Name = "afd";
        resources.ApplyResources(this.fifthSeparator07, "afd");
        // 
        // reportUniqueVisitsPerMonthMenuItem
        // 
        this.reportUniqueVisitsPerMonthMenuItem.Name = "aiv";
        resources.ApplyResources(this.reportUniqueVisitsPerMonthMenuItem, "aiv");
        this.reportUniqueVisitsPerMonthMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerMonth);
        // 
        // seventhSeparator05
        // 
        this.seventhSeparator05.Name = "aiw";
        resources.ApplyResources(this.seventhSeparator05, "aiw");
        // 
        // reportUniqueVisitsForIpAddressMenuItem
        // 
        this.reportUniqueVisitsForIpAddressMenuItem.Name = "zt";
        resources.ApplyResources(this.reportUniqueVisitsForIpAddressMenuItem, "zt");
        this.reportUniqueVisitsForIpAddressMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForIpAddress);
        // 
        // reportUniqueVisitsForRequestMenuItem
        // 
        this.reportUniqueVisitsForRequestMenuItem.Name = "zu";
        resources.ApplyResources(this.reportUniqueVisitsForRequestMenuItem, "zu");
        this.reportUniqueVisitsForRequestMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForRequest);
        // 
        // reportUniqueVisitsForReferrerMenuItem
        // 
        this.reportUniqueVisitsForReferrerMenuItem.Name = "zv";
        resources.ApplyResources(this.reportUniqueVisitsForReferrerMenuItem, "zv");
        this.reportUniqueVisitsForReferrerMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForReferrer);
        // 
        // reportUniqueVisitsForCountryMenuItem
        // 
        this.reportUniqueVisitsForCountryMenuItem.Name = "zw";
        resources.ApplyResources(this.reportUniqueVisitsForCountryMenuItem, "zw");
        this.reportUniqueVisitsForCountryMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForCountry);
        // 
        // reportUniqueVisitsForUserAgentMenuItem
        // 
        this.reportUniqueVisitsForUserAgentMenuItem.Name = "zx";
        resources.ApplyResources(this.reportUniqueVisitsForUserAgentMenuItem, "zx");
        this.reportUniqueVisitsForUserAgentMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForUserAgent);
        // 
        // reportUniqueVisitsForIpAddressAndRequestMenuItem
        // 
        this.reportUniqueVisitsForIpAddressAndRequestMenuItem.Name = "abf";
        resources.ApplyResources(this.reportUniqueVisitsForIpAddressAndRequestMenuItem, "abf");
        this.reportUniqueVisitsForIpAddressAndRequestMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForIpAddressAndRequest);
        // 
        // reportUniqueVisitsForRequestAndUserAgentMenuItem
        // 
        this.reportUniqueVisitsForRequestAndUserAgentMenuItem.Name = "abg";
        resources.ApplyResources(this.reportUniqueVisitsForRequestAndUserAgentMenuItem, "abg");
        this.reportUniqueVisitsForRequestAndUserAgentMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForRequestAndUserAgent);
        // 
        // reportUniqueVisitsForCountryAndRequestMenuItem
        // 
        this.reportUniqueVisitsForCountryAndRequestMenuItem.Name = "abh";
        resources.ApplyResources(this.reportUniqueVisitsForCountryAndRequestMenuItem, "abh");
        this.reportUniqueVisitsForCountryAndRequestMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForCountryAndRequest);
        // 
        // reportUniqueVisitsForUserMenuItem
        // 
        this.reportUniqueVisitsForUserMenuItem.Name = "ago";
        resources.ApplyResources(this.reportUniqueVisitsForUserMenuItem, "ago");
        this.reportUniqueVisitsForUserMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsForUser);
        // 
        // clearMenuItem
        // 
        this.clearMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportHitsPerHourFromDateMenuItem,
        this.reportHitsPerHourFromDateForIpAddressMenuItem,
        this.reportHitsPerHourFromDateForUserMenuItem,
        this.reportHitsPerHourFromDateForRequestPrefixMenuItem,
        this.reportHitsPerHourFromDateForRequestSubstringMenuItem,
        this.seventhSeparator06,
        this.countHitsPerHourMenuItem,
        this.countHitsPerHourForIpAddressMenuItem,
        this.countHitsPerHourForUserMenuItem,
        this.countHitsPerHourForRequestPrefixMenuItem,
        this.countHitsPerHourForRequestSubstringMenuItem});
        this.clearMenuItem.Name = "zn";
        resources.ApplyResources(this.clearMenuItem, "zn");
        // 
        // reportHitsPerHourFromDateMenuItem
        // 
        this.reportHitsPerHourFromDateMenuItem.Name = "zq";
        resources.ApplyResources(this.reportHitsPerHourFromDateMenuItem, "zq");
        this.reportHitsPerHourFromDateMenuItem.Click += new System.EventHandler(this.OnReportHitsPerHourFromDate);
        // 
        // reportHitsPerHourFromDateForIpAddressMenuItem
        // 
        this.reportHitsPerHourFromDateForIpAddressMenuItem.Name = "zo";
        resources.ApplyResources(this.reportHitsPerHourFromDateForIpAddressMenuItem, "zo");
        this.reportHitsPerHourFromDateForIpAddressMenuItem.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForIpAddress);
        // 
        // reportHitsPerHourFromDateForUserMenuItem
        // 
        this.reportHitsPerHourFromDateForUserMenuItem.Name = "agr";
        resources.ApplyResources(this.reportHitsPerHourFromDateForUserMenuItem, "agr");
        this.reportHitsPerHourFromDateForUserMenuItem.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForUser);
        // 
        // reportHitsPerHourFromDateForRequestPrefixMenuItem
        // 
        this.reportHitsPerHourFromDateForRequestPrefixMenuItem.Name = "zp";
        resources.ApplyResources(this.reportHitsPerHourFromDateForRequestPrefixMenuItem, "zp");
        this.reportHitsPerHourFromDateForRequestPrefixMenuItem.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForRequestPrefix);
        // 
        // reportHitsPerHourFromDateForRequestSubstringMenuItem
        // 
        this.reportHitsPerHourFromDateForRequestSubstringMenuItem.Name = "aaq";
        resources.ApplyResources(this.reportHitsPerHourFromDateForRequestSubstringMenuItem, "aaq");
        this.reportHitsPerHourFromDateForRequestSubstringMenuItem.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForRequestSubstring);
        // 
        // seventhSeparator06
        // 
        this.seventhSeparator06.Name = "ajd";
        resources.ApplyResources(this.seventhSeparator06, "ajd");
        // 
        // countHitsPerHourMenuItem
        // 
        this.countHitsPerHourMenuItem.Name = "aje";
        resources.ApplyResources(this.countHitsPerHourMenuItem, "aje");
        this.countHitsPerHourMenuItem.Click += new System.EventHandler(this.OnCountHitsPerHour);
        // 
        // countHitsPerHourForIpAddressMenuItem
        // 
        this.countHitsPerHourForIpAddressMenuItem.Name = "ajf";
        resources.ApplyResources(this.countHitsPerHourForIpAddressMenuItem, "ajf");
        this.countHitsPerHourForIpAddressMenuItem.Click += new System.EventHandler(this.OnCountHitsPerHourForIpAddress);
        // 
        // countHitsPerHourForUserMenuItem
        // 
        this.countHitsPerHourForUserMenuItem.Name = "ajg";
        resources.ApplyResources(this.countHitsPerHourForUserMenuItem, "ajg");
        this.countHitsPerHourForUserMenuItem.Click += new System.EventHandler(this.OnCountHitsPerHourForUser);
        // 
        // countHitsPerHourForRequestPrefixMenuItem
        // 
        this.countHitsPerHourForRequestPrefixMenuItem.Name = "ajh";
        resources.ApplyResources(this.countHitsPerHourForRequestPrefixMenuItem, "ajh");
        this.countHitsPerHourForRequestPrefixMenuItem.Click += new System.EventHandler(this.OnCountHitsPerHourForRequestPrefix);
        // 
        // countHitsPerHourForRequestSubstringMenuItem
        // 
        this.countHitsPerHourForRequestSubstringMenuItem.Name = "aji";
        resources.ApplyResources(this.countHitsPerHourForRequestSubstringMenuItem, "aji");
        this.countHitsPerHourForRequestSubstringMenuItem.Click += new System.EventHandler(this.OnCountHitsPerHourForRequestSubstring);
        // 
        // bandwidthStatsMenuItem
        // 
        this.bandwidthStatsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportHitsPerMinuteFromDateMenuItem,
        this.reportHitsPerMinuteFromDateForIpAddressMenuItem,
        this.reportHitsPerMinuteFromDateForUserMenuItem,
        this.reportHitsPerMinuteFromDateForRequestPrefixMenuItem,
        this.reportHitsPerMinuteFromDateForRequestSubstringMenuItem});
        this.bandwidthStatsMenuItem.Name = "ake";
        resources.ApplyResources(this.bandwidthStatsMenuItem, "ake");
        // 
        // reportHitsPerMinuteFromDateMenuItem
        // 
        this.reportHitsPerMinuteFromDateMenuItem.Name = "akf";
        resources.ApplyResources(this.reportHitsPerMinuteFromDateMenuItem, "akf");
        this.reportHitsPerMinuteFromDateMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDate);
        // 
        // reportHitsPerMinuteFromDateForIpAddressMenuItem
        // 
        this.reportHitsPerMinuteFromDateForIpAddressMenuItem.Name = "akg";
        resources.ApplyResources(this.reportHitsPerMinuteFromDateForIpAddressMenuItem, "akg");
        this.reportHitsPerMinuteFromDateForIpAddressMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForIpAddress);
        // 
        // reportHitsPerMinuteFromDateForUserMenuItem
        // 
        this.reportHitsPerMinuteFromDateForUserMenuItem.Name = "akh";
        resources.ApplyResources(this.reportHitsPerMinuteFromDateForUserMenuItem, "akh");
        this.reportHitsPerMinuteFromDateForUserMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForUser);
        // 
        // reportHitsPerMinuteFromDateForRequestPrefixMenuItem
        // 
        this.reportHitsPerMinuteFromDateForRequestPrefixMenuItem.Name = "aki";
        resources.ApplyResources(this.reportHitsPerMinuteFromDateForRequestPrefixMenuItem, "aki");
        this.reportHitsPerMinuteFromDateForRequestPrefixMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForRequestPrefix);
        // 
        // reportHitsPerMinuteFromDateForRequestSubstringMenuItem
        // 
        this.reportHitsPerMinuteFromDateForRequestSubstringMenuItem.Name = "akj";
        resources.ApplyResources(this.reportHitsPerMinuteFromDateForRequestSubstringMenuItem, "akj");
        this.reportHitsPerMinuteFromDateForRequestSubstringMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForRequestSubstring);
        // 
        // sixthMenuItem35
        // 
        this.sixthMenuItem35.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportHitsPerMonthMenuItem,
        this.hitsPerWeekReportMenuItem});
        this.sixthMenuItem35.Name = "aha";
        resources.ApplyResources(this.sixthMenuItem35, "aha");
        // 
        // reportHitsPerMonthMenuItem
        // 
        this.reportHitsPerMonthMenuItem.Name = "ahb";
        resources.ApplyResources(this.reportHitsPerMonthMenuItem, "ahb");
        this.reportHitsPerMonthMenuItem.Click += new System.EventHandler(this.OnReportHitsPerMonth);
        // 
        // hitsPerWeekReportMenuItem
        // 
        this.hitsPerWeekReportMenuItem.Name = "ahc";
        resources.ApplyResources(this.hitsPerWeekReportMenuItem, "ahc");
        this.hitsPerWeekReportMenuItem.Click += new System.EventHandler(this.OnHitsPerWeekReportClick);
        // 
        // eighthMenuItem14
        // 
        this.eighthMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportUniqueVisitsPerHourFromDateMenuItem,
        this.reportUniqueVisitsPerHourFromDateForIpAddressMenuItem,
        this.reportUniqueVisitsPerHourFromDateForUserMenuItem,
        this.reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem,
        this.reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem});
        this.eighthMenuItem14.Name = "ako";
        resources.ApplyResources(this.eighthMenuItem14, "ako");
        // 
        // reportUniqueVisitsPerHourFromDateMenuItem
        // 
        this.reportUniqueVisitsPerHourFromDateMenuItem.Name = "akp";
        resources.ApplyResources(this.reportUniqueVisitsPerHourFromDateMenuItem, "akp");
        this.reportUniqueVisitsPerHourFromDateMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDate);
        // 
        // reportUniqueVisitsPerHourFromDateForIpAddressMenuItem
        // 
        this.reportUniqueVisitsPerHourFromDateForIpAddressMenuItem.Name = "akq";
        resources.ApplyResources(this.reportUniqueVisitsPerHourFromDateForIpAddressMenuItem, "akq");
        this.reportUniqueVisitsPerHourFromDateForIpAddressMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForIpAddress);
        // 
        // reportUniqueVisitsPerHourFromDateForUserMenuItem
        // 
        this.reportUniqueVisitsPerHourFromDateForUserMenuItem.Name = "akr";
        resources.ApplyResources(this.reportUniqueVisitsPerHourFromDateForUserMenuItem, "akr");
        this.reportUniqueVisitsPerHourFromDateForUserMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForUser);
        // 
        // reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem
        // 
        this.reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem.Name = "aks";
        resources.ApplyResources(this.reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem, "aks");
        this.reportUniqueVisitsPerHourFromDateForRequestPrefixMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForRequestPrefix);
        // 
        // reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem
        // 
        this.reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem.Name = "akt";
        resources.ApplyResources(this.reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem, "akt");
        this.reportUniqueVisitsPerHourFromDateForRequestSubstringMenuItem.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForRequestSubstring);
        // 
        // operatingSystemsMenuItem
        // 
        this.operatingSystemsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportVisitsFromRobotsTxtAddressesMenuItem,
        this.reportVisitsFromBotAddressesMenuItem});
        this.operatingSystemsMenuItem.Name = "ahw";
        resources.ApplyResources(this.operatingSystemsMenuItem, "ahw");
        // 
        // reportVisitsFromRobotsTxtAddressesMenuItem
        // 
        this.reportVisitsFromRobotsTxtAddressesMenuItem.Name = "ahx";
        resources.ApplyResources(this.reportVisitsFromRobotsTxtAddressesMenuItem, "ahx");
        this.reportVisitsFromRobotsTxtAddressesMenuItem.Click += new System.EventHandler(this.OnReportVisitsFromRobotsTxtAddresses);
        // 
        // reportVisitsFromBotAddressesMenuItem
        // 
        this.reportVisitsFromBotAddressesMenuItem.Name = "ahy";
        resources.ApplyResources(this.reportVisitsFromBotAddressesMenuItem, "ahy");
        this.reportVisitsFromBotAddressesMenuItem.Click += new System.EventHandler(this.OnReportVisitsFromBotAddresses);
        // 
        // refreshMenuItem
        // 
        this.refreshMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ipv6VisitsPerDayReportMenuItem,
        this.ipv6VisitsByAddressReportMenuItem});
        this.refreshMenuItem.Name = "aak";
        resources.ApplyResources(this.refreshMenuItem, "aak");
        // 
        // ipv6VisitsPerDayReportMenuItem
        // 
        this.ipv6VisitsPerDayReportMenuItem.Name = "aal";
        resources.ApplyResources(this.ipv6VisitsPerDayReportMenuItem, "aal");
        this.ipv6VisitsPerDayReportMenuItem.Click += new System.EventHandler(this.OnIpv6VisitsPerDayReportClick);
        // 
        // ipv6VisitsByAddressReportMenuItem
        // 
        this.ipv6VisitsByAddressReportMenuItem.Name = "aam";
        resources.ApplyResources(this.ipv6VisitsByAddressReportMenuItem, "aam");
        this.ipv6VisitsByAddressReportMenuItem.Click += new System.EventHandler(this.OnIpv6VisitsByAddressReportClick);
        // 
        // fifthMenuItem23
        // 
        this.fifthMenuItem23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem24,
        this.fifthMenuItem25,
        this.enteredAddressesChartMenuItem});
        this.fifthMenuItem23.Name = "afe";
        resources.ApplyResources(this.fifthMenuItem23, "afe");
        // 
        // fifthMenuItem24
        // 
        this.fifthMenuItem24.Name = "aff";
        resources.ApplyResources(this.fifthMenuItem24, "aff");
        this.fifthMenuItem24.Click += new System.EventHandler(this.OnChartIpClick);
        // 
        // fifthMenuItem25
        // 
        this.fifthMenuItem25.Name = "afg";
        resources.ApplyResources(this.fifthMenuItem25, "afg");
        this.fifthMenuItem25.Click += new System.EventHandler(this.OnChartIpClick);
        // 
        // enteredAddressesChartMenuItem
        // 
        this.enteredAddressesChartMenuItem.Name = "afh";
        resources.ApplyResources(this.enteredAddressesChartMenuItem, "afh");
        this.enteredAddressesChartMenuItem.Click += new System.EventHandler(this.OnEnteredAddressesChartClick);
        // 
        // fifthMenuItem29
        // 
        this.fifthMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.reportRequestFoldersInDateRangeMenuItem,
        this.reportRequestPagesInDateRangeMenuItem,
        this.fifthSeparator08,
        this.sixthMenuItem01,
        this.sixthMenuItem02,
        this.sixthSeparator02,
        this.enteredRequestsChartMenuItem,
        this.averageTimeTakenPerRequestReportMenuItem,
        this.timeTakenPerHourReportMenuItem,
        this.seventhSeparator10,
        this.externallyReferredRequestsPerDayReportMenuItem});
        this.fifthMenuItem29.Name = "afk";
        resources.ApplyResources(this.fifthMenuItem29, "afk");
        // 
        // reportRequestFoldersInDateRangeMenuItem
        // 
        this.reportRequestFoldersInDateRangeMenuItem.Name = "afl";
        resources.ApplyResources(this.reportRequestFoldersInDateRangeMenuItem, "afl");
        this.reportRequestFoldersInDateRangeMenuItem.Click += new System.EventHandler(this.OnReportRequestFoldersInDateRange);
        // 
        // reportRequestPagesInDateRangeMenuItem
        // 
        this.reportRequestPagesInDateRangeMenuItem.Name = "ahz";
        resources.ApplyResources(this.reportRequestPagesInDateRangeMenuItem, "ahz");
        this.reportRequestPagesInDateRangeMenuItem.Click += new System.EventHandler(this.OnReportRequestPagesInDateRange);
        // 
        // fifthSeparator08
        // 
        this.fifthSeparator08.Name = "afm";
        resources.ApplyResources(this.fifthSeparator08, "afm");
        // 
        // sixthMenuItem01
        // 
        this.sixthMenuItem01.Name = "afn";
        resources.ApplyResources(this.sixthMenuItem01, "afn");
        this.sixthMenuItem01.Click += new System.EventHandler(this.OnChartRequestClick);
        // 
        // sixthMenuItem02
        // 
        this.sixthMenuItem02.Name = "afo";
        resources.ApplyResources(this.sixthMenuItem02, "afo");
        this.sixthMenuItem02.Click += new System.EventHandler(this.OnChartRequestClick);
        // 
        // sixthSeparator02
        // 
        this.sixthSeparator02.Name = "agu";
        resources.ApplyResources(this.sixthSeparator02, "agu");
        // 
        // enteredRequestsChartMenuItem
        // 
        this.enteredRequestsChartMenuItem.Name = "afp";
        resources.ApplyResources(this.enteredRequestsChartMenuItem, "afp");
        this.enteredRequestsChartMenuItem.Click += new System.EventHandler(this.OnEnteredRequestsChartClick);
        // 
        // averageTimeTakenPerRequestReportMenuItem
        // 
        this.averageTimeTakenPerRequestReportMenuItem.Name = "agt";
        resources.ApplyResources(this.averageTimeTakenPerRequestReportMenuItem, "agt");
        this.averageTimeTakenPerRequestReportMenuItem.Click += new System.EventHandler(this.OnAverageTimeTakenPerRequestReportClick);
        // 
        // timeTakenPerHourReportMenuItem
        // 
        this.timeTakenPerHourReportMenuItem.Name = "ahq";
        resources.ApplyResources(this.timeTakenPerHourReportMenuItem, "ahq");
        this.timeTakenPerHourReportMenuItem.Click += new System.EventHandler(this.OnTimeTakenPerHourReportClick);
        // 
        // seventhSeparator10
        // 
        this.seventhSeparator10.Name = "aka";
        resources.ApplyResources(this.seventhSeparator10, "aka");
        // 
        // externallyReferredRequestsPerDayReportMenuItem
        // 
        this.externallyReferredRequestsPerDayReportMenuItem.Name = "akb";
        resources.ApplyResources(this.externallyReferredRequestsPerDayReportMenuItem, "akb");
        this.externallyReferredRequestsPerDayReportMenuItem.Click += new System.EventHandler(this.OnExternallyReferredRequestsPerDayReportClick);
        // 
        // trafficSourcesReportMenuItem
        // 
        this.trafficSourcesReportMenuItem.Name = "yt";
        resources.ApplyResources(this.trafficSourcesReportMenuItem, "yt");
        this.trafficSourcesReportMenuItem.Click += new System.EventHandler(this.OnTrafficSourcesReportClick);
        // 
        // mainSeparator08
        // 
        this.mainSeparator08.Name = "yr";
        resources.ApplyResources(this.mainSeparator08, "yr");
        // 
        // mainMenuItem21
        // 
        this.mainMenuItem21.Name = "ys";
        resources.ApplyResources(this.mainMenuItem21, "ys");
        this.mainMenuItem21.Click += new System.EventHandler(this.ShowCountryHeatMap);
        // 
        // mainMenuItem23
        // 
        this.mainMenuItem23.Name = "yu";
        resources.ApplyResources(this.mainMenuItem23, "yu");
        this.mainMenuItem23.Click += new System.EventHandler(this.ShowCountryHeatMap);
        // 
        // mainSeparator09
        // 
        this.mainSeparator09.Name = "yx";
        resources.ApplyResources(this.mainSeparator09, "yx");
        // 
        // mainMenuItem26
        // 
        this.mainMenuItem26.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.searchEngineVisitsReportMenuItem,
        this.searchTermsPerDayReportMenuItem});
        this.mainMenuItem26.Name = "yy";
        resources.ApplyResources(this.mainMenuItem26, "yy");
        // 
        // searchEngineVisitsReportMenuItem
        // 
        this.searchEngineVisitsReportMenuItem.Name = "aes";
        resources.ApplyResources(this.searchEngineVisitsReportMenuItem, "aes");
        this.searchEngineVisitsReportMenuItem.Click += new System.EventHandler(this.OnSearchEngineVisitsReportClick);
        // 
        // searchTermsPerDayReportMenuItem
        // 
        this.searchTermsPerDayReportMenuItem.Name = "aet";
        resources.ApplyResources(this.searchTermsPerDayReportMenuItem, "aet");
        this.searchTermsPerDayReportMenuItem.Click += new System.EventHandler(this.OnSearchTermsPerDayReportClick);
        // 
        // spiderVisitsReportMenuItem
        // 
        this.spiderVisitsReportMenuItem.Name = "yz";
        resources.ApplyResources(this.spiderVisitsReportMenuItem, "yz");
        this.spiderVisitsReportMenuItem.Click += new System.EventHandler(this.OnSpiderVisitsReportClick);
        // 
        // secondSeparator01
        // 
        this.secondSeparator01.Name = "aao";
        resources.ApplyResources(this.secondSeparator01, "aao");
        // 
        // thirdMenuItem13
        // 
        this.thirdMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.thirdSeparator02,
        this.statusClassesReportMenuItem,
        this.statusCodesReportMenuItem,
        this.statusClassesPerDayReportMenuItem,
        this.statusCodesPerDayReportMenuItem,
        this.statusClassesPerHourReportMenuItem,
        this.statusCodesPerHourReportMenuItem});
        this.thirdMenuItem13.Name = "abk";
        resources.ApplyResources(this.thirdMenuItem13, "abk");
        // 
        // thirdSeparator02
        // 
        this.thirdSeparator02.Name = "abl";
        resources.ApplyResources(this.thirdSeparator02, "abl");
        // 
        // statusClassesReportMenuItem
        // 
        this.statusClassesReportMenuItem.Name = "abm";
        resources.ApplyResources(this.statusClassesReportMenuItem, "abm");
        this.statusClassesReportMenuItem.Click += new System.EventHandler(this.OnStatusClassesReportClick);
        // 
        // statusCodesReportMenuItem
        // 
        this.statusCodesReportMenuItem.Name = "alu";
        resources.ApplyResources(this.statusCodesReportMenuItem, "alu");
        this.statusCodesReportMenuItem.Click += new System.EventHandler(this.OnStatusCodesReportClick);
        // 
        // statusClassesPerDayReportMenuItem
        // 
        this.statusClassesPerDayReportMenuItem.Name = "abn";
        resources.ApplyResources(this.statusClassesPerDayReportMenuItem, "abn");
        this.statusClassesPerDayReportMenuItem.Click += new System.EventHandler(this.OnStatusClassesPerDayReportClick);
        // 
        // statusCodesPerDayReportMenuItem
        // 
        this.statusCodesPerDayReportMenuItem.Name = "garvedex";
        resources.ApplyResources(this.statusCodesPerDayReportMenuItem, "garvedex");
        this.statusCodesPerDayReportMenuItem.Click += new System.EventHandler(this.OnStatusCodesPerDayReportClick);
        // 
        // statusClassesPerHourReportMenuItem
        // 
        this.statusClassesPerHourReportMenuItem.Name = "ahp";
        resources.ApplyResources(this.statusClassesPerHourReportMenuItem, "ahp");
        this.statusClassesPerHourReportMenuItem.Click += new System.EventHandler(this.OnStatusClassesPerHourReportClick);
        // 
        // statusCodesPerHourReportMenuItem
        // 
        this.statusCodesPerHourReportMenuItem.Name = "alw";
        resources.ApplyResources(this.statusCodesPerHourReportMenuItem, "alw");
        this.statusCodesPerHourReportMenuItem.Click += new System.EventHandler(this.OnStatusCodesPerHourReportClick);
        // 
        // sixthMenuItem21
        // 
        this.sixthMenuItem21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.userRequestsPerDayReportMenuItem,
        this.averageTimeTakenPerUserReportMenuItem});
        this.sixthMenuItem21.Name = "agl";
        resources.ApplyResources(this.sixthMenuItem21, "agl");
        // 
        // userRequestsPerDayReportMenuItem
        // 
        this.userRequestsPerDayReportMenuItem.Name = "agm";
        resources.ApplyResources(this.userRequestsPerDayReportMenuItem, "agm");
        this.userRequestsPerDayReportMenuItem.Click += new System.EventHandler(this.OnUserRequestsPerDayReportClick);
        // 
        // averageTimeTakenPerUserReportMenuItem
        // 
        this.averageTimeTakenPerUserReportMenuItem.Name = "ags";
        resources.ApplyResources(this.averageTimeTakenPerUserReportMenuItem, "ags");
        this.averageTimeTakenPerUserReportMenuItem.Click += new System.EventHandler(this.OnAverageTimeTakenPerUserReportClick);
        // 
        // operatingSystemsReportMenuItem
        // 
        this.operatingSystemsReportMenuItem.Name = "aap";
        resources.ApplyResources(this.operatingSystemsReportMenuItem, "aap");
        this.operatingSystemsReportMenuItem.Click += new System.EventHandler(this.OnOperatingSystemsReportClick);
        // 
        // optionsMenuItem
        // 
        this.optionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.bandwidthPerDayChartMenuItem,
        this.bandwidthPerHourChartMenuItem,
        this.fileTypeBytesPerDayChartMenuItem,
        this.vhostBytesPerDayChartMenuItem});
        this.optionsMenuItem.Name = "abi";
        resources.ApplyResources(this.optionsMenuItem, "abi");
        // 
        // bandwidthPerDayChartMenuItem
        // 
        this.bandwidthPerDayChartMenuItem.Name = "abu";
        resources.ApplyResources(this.bandwidthPerDayChartMenuItem, "abu");
        this.bandwidthPerDayChartMenuItem.Click += new System.EventHandler(this.OnBandwidthPerDayChartClick);
        // 
        // bandwidthPerHourChartMenuItem
        // 
        this.bandwidthPerHourChartMenuItem.Name = "akw";
        resources.ApplyResources(this.bandwidthPerHourChartMenuItem, "akw");
        this.bandwidthPerHourChartMenuItem.Click += new System.EventHandler(this.OnBandwidthPerHourChartClick);
        // 
        // fileTypeBytesPerDayChartMenuItem
        // 
        this.fileTypeBytesPerDayChartMenuItem.Name = "abv";
        resources.ApplyResources(this.fileTypeBytesPerDayChartMenuItem, "abv");
        this.fileTypeBytesPerDayChartMenuItem.Click += new System.EventHandler(this.OnFileTypeBytesPerDayChartClick);
        // 
        // fileTypeHitsPerDayChartMenuItem
        // 
        this.fileTypeHitsPerDayChartMenuItem.Name = "abt";
        resources.ApplyResources(this.fileTypeHitsPerDayChartMenuItem, "abt");
        this.fileTypeHitsPerDayChartMenuItem.Click += new System.EventHandler(this.OnFileTypeHitsPerDayChartClick);
        // 
        // referringDomainsPerDayReportMenuItem
        // 
        this.referringDomainsPerDayReportMenuItem.Name = "abx";
        resources.ApplyResources(this.referringDomainsPerDayReportMenuItem, "abx");
        this.referringDomainsPerDayReportMenuItem.Click += new System.EventHandler(this.OnReferringDomainsPerDayReportClick);
        // 
        // columnsMenuItem
        // 
        this.columnsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem20,
        this.toggleStatsFullMenuItem,
        this.fifthSeparator04,
        this.hitsPerDayStatsMenuItem,
        this.showBytesPerDayMenuItem,
        this.eighthMenuItem11,
        this.mainSeparator03,
        this.showAllMenuItem,
        this.mainSeparator10,
        this.browsersMenuItem,
        this.showIpsInCountryMenuItem,
        this.showIpsInCityMenuItem,
        this.errorAddressesStatsMenuItem,
        this.mainSeparator11,
        this.daysMenuItem,
        this.showFileTypesPerDayMenuItem,
        this.showHitsPerIpMenuItem,
        this.showIpVersionsPerDayMenuItem,
        this.showIpHostNamesMenuItem,
        this.showHitsPerUrlMenuItem,
        this.seventhMenuItem31,
        this.errorsMenuItem,
        this.showSearchTermsMenuItem,
        this.bandwidthMenuItem,
        this.sixthMenuItem14,
        this.exitMenuItem,
        this.showVisitsPerIpMenuItem,
        this.eighthMenuItem42});
        this.columnsMenuItem.Name = "xr";
        resources.ApplyResources(this.columnsMenuItem, "xr");
        // 
        // eighthMenuItem20
        // 
        this.eighthMenuItem20.Name = "akv";
        resources.ApplyResources(this.eighthMenuItem20, "akv");
        this.eighthMenuItem20.Click += new System.EventHandler(this.OnHowToUnlockPage);
        // 
        // toggleStatsFullMenuItem
        // 
        this.toggleStatsFullMenuItem.CheckOnClick = true;
        this.toggleStatsFullMenuItem.Name = "aeo";
        resources.ApplyResources(this.toggleStatsFullMenuItem, "aeo");
        this.toggleStatsFullMenuItem.CheckedChanged += new System.EventHandler(this.ToggleStatsFull);
        // 
        // fifthSeparator04
        // 
        this.fifthSeparator04.Name = "aep";
        resources.ApplyResources(this.fifthSeparator04, "aep");
        // 
        // hitsPerDayStatsMenuItem
        // 
        this.hitsPerDayStatsMenuItem.Name = "xy";
        resources.ApplyResources(this.hitsPerDayStatsMenuItem, "xy");
        this.hitsPerDayStatsMenuItem.Click += new System.EventHandler(this.OnHitsPerDayStatsClick);
        // 
        // showBytesPerDayMenuItem
        // 
        this.showBytesPerDayMenuItem.Name = "xz";
        resources.ApplyResources(this.showBytesPerDayMenuItem, "xz");
        this.showBytesPerDayMenuItem.Click += new System.EventHandler(this.ShowBytesPerDay);
        // 
        // eighthMenuItem11
        // 
        this.eighthMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusClassesPerDayStatsMenuItem,
        this.showStatusCodesPerDayMenuItem});
        this.eighthMenuItem11.Name = "akl";
        resources.ApplyResources(this.eighthMenuItem11, "akl");
        // 
        // statusClassesPerDayStatsMenuItem
        // 
        this.statusClassesPerDayStatsMenuItem.Name = "akm";
        resources.ApplyResources(this.statusClassesPerDayStatsMenuItem, "akm");
        this.statusClassesPerDayStatsMenuItem.Click += new System.EventHandler(this.OnStatusClassesPerDayStatsClick);
        // 
        // showStatusCodesPerDayMenuItem
        // 
        this.showStatusCodesPerDayMenuItem.Name = "akn";
        resources.ApplyResources(this.showStatusCodesPerDayMenuItem, "akn");
        this.showStatusCodesPerDayMenuItem.Click += new System.EventHandler(this.ShowStatusCodesPerDay);
        // 
        // mainSeparator03
        // 
        this.mainSeparator03.Name = "ya";
        resources.ApplyResources(this.mainSeparator03, "ya");
        // 
        // showAllMenuItem
        // 
        this.showAllMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showTopClientErrorRequestsMenuItem,
        this.showTopClientErrorIpsMenuItem,
        this.topCountriesStatsMenuItem,
        this.statsIpMenuItem,
        this.topRequestsStatsMenuItem,
        this.topClientErrorRequestsStatsMenuItem,
        this.showTopReferrersMenuItem,
        this.showTopReferrerDomainsMenuItem,
        this.showTopUserAgentsMenuItem,
        this.showTopBrowsersMenuItem,
        this.showTopUsersMenuItem});
        this.showAllMenuItem.Name = "afq";
        resources.ApplyResources(this.showAllMenuItem, "afq");
        // 
        // showTopClientErrorRequestsMenuItem
        // 
        this.showTopClientErrorRequestsMenuItem.Name = "afr";
        resources.ApplyResources(this.showTopClientErrorRequestsMenuItem, "afr");
        this.showTopClientErrorRequestsMenuItem.Click += new System.EventHandler(this.ShowTopClientErrorRequests);
        // 
        // showTopClientErrorIpsMenuItem
        // 
        this.showTopClientErrorIpsMenuItem.Name = "afs";
        resources.ApplyResources(this.showTopClientErrorIpsMenuItem, "afs");
        this.showTopClientErrorIpsMenuItem.Click += new System.EventHandler(this.ShowTopClientErrorIps);
        // 
        // topCountriesStatsMenuItem
        // 
        this.topCountriesStatsMenuItem.Name = "aft";
        resources.ApplyResources(this.topCountriesStatsMenuItem, "aft");
        this.topCountriesStatsMenuItem.Click += new System.EventHandler(this.OnTopCountriesStatsClick);
        // 
        // statsIpMenuItem
        // 
        this.statsIpMenuItem.Name = "afu";
        resources.ApplyResources(this.statsIpMenuItem, "afu");
        this.statsIpMenuItem.Click += new System.EventHandler(this.OnStatsIpClick);
        // 
        // topRequestsStatsMenuItem
        // 
        this.topRequestsStatsMenuItem.Name = "afv";
        resources.ApplyResources(this.topRequestsStatsMenuItem, "afv");
        this.topRequestsStatsMenuItem.Click += new System.EventHandler(this.OnTopRequestsStatsClick);
        // 
        // topClientErrorRequestsStatsMenuItem
        // 
        this.topClientErrorRequestsStatsMenuItem.Name = "afw";
        resources.ApplyResources(this.topClientErrorRequestsStatsMenuItem, "afw");
        this.topClientErrorRequestsStatsMenuItem.Click += new System.EventHandler(this.OnTopClientErrorRequestsStatsClick);
        // 
        // showTopReferrersMenuItem
        // 
        this.showTopReferrersMenuItem.Name = "afx";
        resources.ApplyResources(this.showTopReferrersMenuItem, "afx");
        this.showTopReferrersMenuItem.Click += new System.EventHandler(this.ShowTopReferrers);
        // 
        // showTopReferrerDomainsMenuItem
        // 
        this.showTopReferrerDomainsMenuItem.Name = "afy";
        resources.ApplyResources(this.showTopReferrerDomainsMenuItem, "afy");
        this.showTopReferrerDomainsMenuItem.Click += new System.EventHandler(this.ShowTopReferrerDomains);
        // 
        // showTopUserAgentsMenuItem
        // 
        this.showTopUserAgentsMenuItem.Name = "afz";
        resources.ApplyResources(this.showTopUserAgentsMenuItem, "afz");
        this.showTopUserAgentsMenuItem.Click += new System.EventHandler(this.ShowTopUserAgents);
        // 
        // showTopBrowsersMenuItem
        // 
        this.showTopBrowsersMenuItem.Name = "akk";
        resources.ApplyResources(this.showTopBrowsersMenuItem, "akk");
        this.showTopBrowsersMenuItem.Click += new System.EventHandler(this.ShowTopBrowsers);
        // 
        // showTopUsersMenuItem
        // 
        this.showTopUsersMenuItem.Name = "agk";
        resources.ApplyResources(this.showTopUsersMenuItem, "agk");
        this.showTopUsersMenuItem.Click += new System.EventHandler(this.ShowTopUsers);
        // 
        // mainSeparator10
        // 
        this.mainSeparator10.Name = "zd";
        resources.ApplyResources(this.mainSeparator10, "zd");
        // 
        // browsersMenuItem
        // 
        this.browsersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showRobotsTxtIpsMenuItem,
        this.showRobotsTxtIpsAlternateTitleMenuItem,
        this.eighthSeparator01,
        this.showRobotsTxtUserAgentsMenuItem,
        this.showBotUserAgentsMenuItem,
        this.eighthSeparator02,
        this.showHitsPerBotMenuItem});
        this.browsersMenuItem.Name = "ahr";
        resources.ApplyResources(this.browsersMenuItem, "ahr");
        // 
        // showRobotsTxtIpsMenuItem
        // 
        this.showRobotsTxtIpsMenuItem.Name = "ahs";
        resources.ApplyResources(this.showRobotsTxtIpsMenuItem, "ahs");
        this.showRobotsTxtIpsMenuItem.Click += new System.EventHandler(this.ShowRobotsTxtIps);
        // 
        // showRobotsTxtIpsAlternateTitleMenuItem
        // 
        this.showRobotsTxtIpsAlternateTitleMenuItem.Name = "aht";
        resources.ApplyResources(this.showRobotsTxtIpsAlternateTitleMenuItem, "aht");
        this.showRobotsTxtIpsAlternateTitleMenuItem.Click += new System.EventHandler(this.ShowRobotsTxtIpsAlternateTitle);
        // 
        // eighthSeparator01
        // 
        this.eighthSeparator01.Name = "ala";
        resources.ApplyResources(this.eighthSeparator01, "ala");
        // 
        // showRobotsTxtUserAgentsMenuItem
        // 
        this.showRobotsTxtUserAgentsMenuItem.Name = "akx";
        resources.ApplyResources(this.showRobotsTxtUserAgentsMenuItem, "akx");
        this.showRobotsTxtUserAgentsMenuItem.Click += new System.EventHandler(this.ShowRobotsTxtUserAgents);
        // 
        // showBotUserAgentsMenuItem
        // 
        this.showBotUserAgentsMenuItem.Name = "aky";
        resources.ApplyResources(this.showBotUserAgentsMenuItem, "aky");
        this.showBotUserAgentsMenuItem.Click += new System.EventHandler(this.ShowBotUserAgents);
        // 
        // eighthSeparator02
        // 
        this.eighthSeparator02.Name = "alb";
        resources.ApplyResources(this.eighthSeparator02, "alb");
        // 
        // showHitsPerBotMenuItem
        // 
        this.showHitsPerBotMenuItem.Name = "akz";
        resources.ApplyResources(this.showHitsPerBotMenuItem, "akz");
        this.showHitsPerBotMenuItem.Click += new System.EventHandler(this.ShowHitsPerBot);
        // 
        // showIpsInCountryMenuItem
        // 
        this.showIpsInCountryMenuItem.Name = "zc";
        resources.ApplyResources(this.showIpsInCountryMenuItem, "zc");
        this.showIpsInCountryMenuItem.Click += new System.EventHandler(this.ShowIpsInCountry);
        // 
        // showIpsInCityMenuItem
        // 
        this.showIpsInCityMenuItem.Name = "alt";
        resources.ApplyResources(this.showIpsInCityMenuItem, "alt");
        this.showIpsInCityMenuItem.Click += new System.EventHandler(this.ShowIpsInCity);
        // 
        // errorAddressesStatsMenuItem
        // 
        this.errorAddressesStatsMenuItem.Name = "zr";
        resources.ApplyResources(this.errorAddressesStatsMenuItem, "zr");
        this.errorAddressesStatsMenuItem.Click += new System.EventHandler(this.OnErrorAddressesStatsClick);
        // 
        // mainSeparator11
        // 
        this.mainSeparator11.Name = "ze";
        resources.ApplyResources(this.mainSeparator11, "ze");
        // 
        // daysMenuItem
        // 
        this.daysMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem30,
        this.eighthMenuItem36});
        this.daysMenuItem.Name = "alj";
        resources.ApplyResources(this.daysMenuItem, "alj");
        // 
        // eighthMenuItem30
        // 
        this.eighthMenuItem30.Name = "alk";
        resources.ApplyResources(this.eighthMenuItem30, "alk");
        this.eighthMenuItem30.Click += new System.EventHandler(this.ShowCommonVisitorPaths);
        // 
        // eighthMenuItem36
        // 
        this.eighthMenuItem36.Name = "alr";
        resources.ApplyResources(this.eighthMenuItem36, "alr");
        this.eighthMenuItem36.Click += new System.EventHandler(this.ShowCommonVisitorPaths);
        // 
        // showFileTypesPerDayMenuItem
        // 
        this.showFileTypesPerDayMenuItem.Name = "zb";
        resources.ApplyResources(this.showFileTypesPerDayMenuItem, "zb");
        this.showFileTypesPerDayMenuItem.Click += new System.EventHandler(this.ShowFileTypesPerDay);
        // 
        // showHitsPerIpMenuItem
        // 
        this.showHitsPerIpMenuItem.Name = "ajj";
        resources.ApplyResources(this.showHitsPerIpMenuItem, "ajj");
        this.showHitsPerIpMenuItem.Click += new System.EventHandler(this.ShowHitsPerIp);
        // 
        // showIpVersionsPerDayMenuItem
        // 
        this.showIpVersionsPerDayMenuItem.Name = "abj";
        resources.ApplyResources(this.showIpVersionsPerDayMenuItem, "abj");
        this.showIpVersionsPerDayMenuItem.Click += new System.EventHandler(this.ShowIpVersionsPerDay);
        // 
        // showIpHostNamesMenuItem
        // 
        this.showIpHostNamesMenuItem.Name = "ali";
        resources.ApplyResources(this.showIpHostNamesMenuItem, "ali");
        this.showIpHostNamesMenuItem.Click += new System.EventHandler(this.ShowIpHostNames);
        // 
        // showHitsPerUrlMenuItem
        // 
        this.showHitsPerUrlMenuItem.Name = "ahi";
        resources.ApplyResources(this.showHitsPerUrlMenuItem, "ahi");
        this.showHitsPerUrlMenuItem.Click += new System.EventHandler(this.ShowHitsPerUrl);
        // 
        // seventhMenuItem31
        // 
        this.seventhMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showExternalReferrersMenuItem,
        this.showReferringSitesMenuItem,
        this.showHotlinkingReferrersMenuItem});
        this.seventhMenuItem31.Name = "aiy";
        resources.ApplyResources(this.seventhMenuItem31, "aiy");
        // 
        // showExternalReferrersMenuItem
        // 
        this.showExternalReferrersMenuItem.Name = "aiz";
        resources.ApplyResources(this.showExternalReferrersMenuItem, "aiz");
        this.showExternalReferrersMenuItem.Click += new System.EventHandler(this.ShowExternalReferrers);
        // 
        // showReferringSitesMenuItem
        // 
        this.showReferringSitesMenuItem.Name = "aja";
        resources.ApplyResources(this.showReferringSitesMenuItem, "aja");
        this.showReferringSitesMenuItem.Click += new System.EventHandler(this.ShowReferringSites);
        // 
        // showHotlinkingReferrersMenuItem
        // 
        this.showHotlinkingReferrersMenuItem.Name = "ajb";
        resources.ApplyResources(this.showHotlinkingReferrersMenuItem, "ajb");
        this.showHotlinkingReferrersMenuItem.Click += new System.EventHandler(this.ShowHotlinkingReferrers);
        // 
        // errorsMenuItem
        // 
        this.errorsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showTopRequestsWithoutParametersMenuItem,
        this.showTopDirectoriesMenuItem,
        this.showHitsPerRequestAndIpMenuItem,
        this.showHitsPerDirectoryAndIpMenuItem,
        this.seventhSeparator09,
        this.showRequestsFromExternalReferrersMenuItem});
        this.errorsMenuItem.Name = "aia";
        resources.ApplyResources(this.errorsMenuItem, "aia");
        // 
        // showTopRequestsWithoutParametersMenuItem
        // 
        this.showTopRequestsWithoutParametersMenuItem.Name = "aib";
        resources.ApplyResources(this.showTopRequestsWithoutParametersMenuItem, "aib");
        this.showTopRequestsWithoutParametersMenuItem.Click += new System.EventHandler(this.ShowTopRequestsWithoutParameters);
        // 
        // showTopDirectoriesMenuItem
        // 
        this.showTopDirectoriesMenuItem.Name = "aic";
        resources.ApplyResources(this.showTopDirectoriesMenuItem, "aic");
        this.showTopDirectoriesMenuItem.Click += new System.EventHandler(this.ShowTopDirectories);
        // 
        // showHitsPerRequestAndIpMenuItem
        // 
        this.showHitsPerRequestAndIpMenuItem.Name = "ajx";
        resources.ApplyResources(this.showHitsPerRequestAndIpMenuItem, "ajx");
        this.showHitsPerRequestAndIpMenuItem.Click += new System.EventHandler(this.ShowHitsPerRequestAndIp);
        // 
        // showHitsPerDirectoryAndIpMenuItem
        // 
        this.showHitsPerDirectoryAndIpMenuItem.Name = "ajw";
        resources.ApplyResources(this.showHitsPerDirectoryAndIpMenuItem, "ajw");
        this.showHitsPerDirectoryAndIpMenuItem.Click += new System.EventHandler(this.ShowHitsPerDirectoryAndIp);
        // 
        // seventhSeparator09
        // 
        this.seventhSeparator09.Name = "ajy";
        resources.ApplyResources(this.seventhSeparator09, "ajy");
        // 
        // showRequestsFromExternalReferrersMenuItem
        // 
        this.showRequestsFromExternalReferrersMenuItem.Name = "ajz";
        resources.ApplyResources(this.showRequestsFromExternalReferrersMenuItem, "ajz");
        this.showRequestsFromExternalReferrersMenuItem.Click += new System.EventHandler(this.ShowRequestsFromExternalReferrers);
        // 
        // showSearchTermsMenuItem
        // 
        this.showSearchTermsMenuItem.Name = "yv";
        resources.ApplyResources(this.showSearchTermsMenuItem, "yv");
        this.showSearchTermsMenuItem.Click += new System.EventHandler(this.ShowSearchTerms);
        // 
        // bandwidthMenuItem
        // 
        this.bandwidthMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showBytesPerUserMenuItem,
        this.showBytesPerRequestMenuItem});
        this.bandwidthMenuItem.Name = "ahk";
        resources.ApplyResources(this.bandwidthMenuItem, "ahk");
        // 
        // showBytesPerUserMenuItem
        // 
        this.showBytesPerUserMenuItem.Name = "ahl";
        resources.ApplyResources(this.showBytesPerUserMenuItem, "ahl");
        this.showBytesPerUserMenuItem.Click += new System.EventHandler(this.ShowBytesPerUser);
        // 
        // showBytesPerRequestMenuItem
        // 
        this.showBytesPerRequestMenuItem.Name = "ahm";
        resources.ApplyResources(this.showBytesPerRequestMenuItem, "ahm");
        this.showBytesPerRequestMenuItem.Click += new System.EventHandler(this.ShowBytesPerRequest);
        // 
        // sixthMenuItem14
        // 
        this.sixthMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showTimeTakenPerUserMenuItem,
        this.showTimeTakenPerRequestMenuItem});
        this.sixthMenuItem14.Name = "aga";
        resources.ApplyResources(this.sixthMenuItem14, "aga");
        // 
        // showTimeTakenPerUserMenuItem
        // 
        this.showTimeTakenPerUserMenuItem.Name = "agb";
        resources.ApplyResources(this.showTimeTakenPerUserMenuItem, "agb");
        this.showTimeTakenPerUserMenuItem.Click += new System.EventHandler(this.ShowTimeTakenPerUser);
        // 
        // showTimeTakenPerRequestMenuItem
        // 
        this.showTimeTakenPerRequestMenuItem.Name = "agc";
        resources.ApplyResources(this.showTimeTakenPerRequestMenuItem, "agc");
        this.showTimeTakenPerRequestMenuItem.Click += new System.EventHandler(this.ShowTimeTakenPerRequest);
        // 
        // exitMenuItem
        // 
        this.exitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showDistinctCountriesMenuItem,
        this.showDistinctIpsMenuItem,
        this.showDistinctRequestsMenuItem,
        this.showDistinctReferrersMenuItem,
        this.showDistinctUserAgentsMenuItem,
        this.showDistinctUsersMenuItem});
        this.exitMenuItem.Name = "abo";
        resources.ApplyResources(this.exitMenuItem, "abo");
        // 
        // showDistinctCountriesMenuItem
        // 
        this.showDistinctCountriesMenuItem.Name = "ahg";
        resources.ApplyResources(this.showDistinctCountriesMenuItem, "ahg");
        this.showDistinctCountriesMenuItem.Click += new System.EventHandler(this.ShowDistinctCountries);
        // 
        // showDistinctIpsMenuItem
        // 
        this.showDistinctIpsMenuItem.Name = "abp";
        resources.ApplyResources(this.showDistinctIpsMenuItem, "abp");
        this.showDistinctIpsMenuItem.Click += new System.EventHandler(this.ShowDistinctIps);
        // 
        // showDistinctRequestsMenuItem
        // 
        this.showDistinctRequestsMenuItem.Name = "abq";
        resources.ApplyResources(this.showDistinctRequestsMenuItem, "abq");
        this.showDistinctRequestsMenuItem.Click += new System.EventHandler(this.ShowDistinctRequests);
        // 
        // showDistinctReferrersMenuItem
        // 
        this.showDistinctReferrersMenuItem.Name = "abr";
        resources.ApplyResources(this.showDistinctReferrersMenuItem, "abr");
        this.showDistinctReferrersMenuItem.Click += new System.EventHandler(this.ShowDistinctReferrers);
        // 
        // showDistinctUserAgentsMenuItem
        // 
        this.showDistinctUserAgentsMenuItem.Name = "abs";
        resources.ApplyResources(this.showDistinctUserAgentsMenuItem, "abs");
        this.showDistinctUserAgentsMenuItem.Click += new System.EventHandler(this.ShowDistinctUserAgents);
        // 
        // showDistinctUsersMenuItem
        // 
        this.showDistinctUsersMenuItem.Name = "ahh";
        resources.ApplyResources(this.showDistinctUsersMenuItem, "ahh");
        this.showDistinctUsersMenuItem.Click += new System.EventHandler(this.ShowDistinctUsers);
        // 
        // showVisitsPerIpMenuItem
        // 
        this.showVisitsPerIpMenuItem.Name = "zm";
        resources.ApplyResources(this.showVisitsPerIpMenuItem, "zm");
        this.showVisitsPerIpMenuItem.Click += new System.EventHandler(this.ShowVisitsPerIp);
        // 
        // eighthMenuItem42
        // 
        this.eighthMenuItem42.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showHitsPerVirtualHostMenuItem,
        this.showVisitsPerVirtualHostMenuItem,
        this.showBytesPerVirtualHostMenuItem});
        this.eighthMenuItem42.Name = "alx";
        resources.ApplyResources(this.eighthMenuItem42, "alx");
        // 
        // showHitsPerVirtualHostMenuItem
        // 
        this.showHitsPerVirtualHostMenuItem.Name = "aly";
        resources.ApplyResources(this.showHitsPerVirtualHostMenuItem, "aly");
        this.showHitsPerVirtualHostMenuItem.Click += new System.EventHandler(this.ShowHitsPerVirtualHost);
        // 
        // showVisitsPerVirtualHostMenuItem
        // 
        this.showVisitsPerVirtualHostMenuItem.Name = "alz";
        resources.ApplyResources(this.showVisitsPerVirtualHostMenuItem, "alz");
        this.showVisitsPerVirtualHostMenuItem.Click += new System.EventHandler(this.ShowVisitsPerVirtualHost);
        // 
        // showBytesPerVirtualHostMenuItem
        // 
        this.showBytesPerVirtualHostMenuItem.Name = "ama";
        resources.ApplyResources(this.showBytesPerVirtualHostMenuItem, "ama");
        this.showBytesPerVirtualHostMenuItem.Click += new System.EventHandler(this.ShowBytesPerVirtualHost);
        // 
        // eighthMenuItem31
        // 
        this.eighthMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem34,
        this.toggleGraphFullMenuItem,
        this.eighthSeparator05,
        this.eighthMenuItem32,
        this.eighthMenuItem35});
        this.eighthMenuItem31.Name = "all";
        resources.ApplyResources(this.eighthMenuItem31, "all");
        // 
        // eighthMenuItem34
        // 
        this.eighthMenuItem34.Name = "alp";
        resources.ApplyResources(this.eighthMenuItem34, "alp");
        this.eighthMenuItem34.Click += new System.EventHandler(this.OnHowToUnlockPage);
        // 
        // toggleGraphFullMenuItem
        // 
        this.toggleGraphFullMenuItem.CheckOnClick = true;
        this.toggleGraphFullMenuItem.Name = "aln";
        resources.ApplyResources(this.toggleGraphFullMenuItem, "aln");
        this.toggleGraphFullMenuItem.CheckedChanged += new System.EventHandler(this.ToggleGraphFull);
        // 
        // eighthSeparator05
        // 
        this.eighthSeparator05.Name = "alo";
        resources.ApplyResources(this.eighthSeparator05, "alo");
        // 
        // eighthMenuItem32
        // 
        this.eighthMenuItem32.Name = "alm";
        resources.ApplyResources(this.eighthMenuItem32, "alm");
        this.eighthMenuItem32.Click += new System.EventHandler(this.ShowBehaviourFlowAsync);
        // 
        // eighthMenuItem35
        // 
        this.eighthMenuItem35.Name = "alq";
        resources.ApplyResources(this.eighthMenuItem35, "alq");
        this.eighthMenuItem35.Click += new System.EventHandler(this.ShowBehaviourFlowAsync);
        // 
        // viewMenuItem
        // 
        this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.trayMenuItem05,
        this.licencePageMenuItem,
        this.helpMenuItem,
        this.newsPageMenuItem,
        this.openWebsiteMenuItem,
        this.firstSeparator,
        this.mainMenuItem06,
        this.enterRegistrationKeyMenuItem,
        this.traySeparator01,
        this.viewOptionsMenuItem});
        this.viewMenuItem.Name = "wg";
        resources.ApplyResources(this.viewMenuItem, "wg");
        // 
        // trayMenuItem05
        // 
        this.trayMenuItem05.Name = "wu";
        resources.ApplyResources(this.trayMenuItem05, "wu");
        this.trayMenuItem05.Click += new System.EventHandler(this.OnSupportGARVEDEXPages);
        // 
        // licencePageMenuItem
        // 
        this.licencePageMenuItem.Name = "yk";
        resources.ApplyResources(this.licencePageMenuItem, "yk");
        this.licencePageMenuItem.Click += new System.EventHandler(this.OnLicencePage);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "wv";
        resources.ApplyResources(this.helpMenuItem, "wv");
        this.helpMenuItem.Click += new System.EventHandler(this.OnInformationPage);
        // 
        // newsPageMenuItem
        // 
        this.newsPageMenuItem.Name = "za";
        resources.ApplyResources(this.newsPageMenuItem, "za");
        this.newsPageMenuItem.Click += new System.EventHandler(this.OnNewsPage);
        // 
        // openWebsiteMenuItem
        // 
        this.openWebsiteMenuItem.Name = "afi";
        resources.ApplyResources(this.openWebsiteMenuItem, "afi");
        this.openWebsiteMenuItem.Click += new System.EventHandler(this.OpenWebsite);
        // 
        // firstSeparator
        // 
        this.firstSeparator.Name = "xt";
        resources.ApplyResources(this.firstSeparator, "xt");
        // 
        // mainMenuItem06
        // 
        this.mainMenuItem06.Name = "xx";
        resources.ApplyResources(this.mainMenuItem06, "xx");
        this.mainMenuItem06.Click += new System.EventHandler(this.OnHowToUnlockPage);
        // 
        // enterRegistrationKeyMenuItem
        // 
        this.enterRegistrationKeyMenuItem.Name = "xs";
        resources.ApplyResources(this.enterRegistrationKeyMenuItem, "xs");
        this.enterRegistrationKeyMenuItem.Click += new System.EventHandler(this.EnterRegistrationKey);
        // 
        // traySeparator01
        // 
        this.traySeparator01.Name = "ww";
        resources.ApplyResources(this.traySeparator01, "ww");
        // 
        // viewOptionsMenuItem
        // 
        this.viewOptionsMenuItem.Name = "wh";
        resources.ApplyResources(this.viewOptionsMenuItem, "wh");
        this.viewOptionsMenuItem.Click += new System.EventHandler(this.OnAboutClick);
        // 
        // refreshTimer
        // 
        this.refreshTimer.Interval = 30000;
        this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
        // 
        // mainStatusStrip
        // 
        this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusLabel,
        this.statusLabel02,
        this.eighthStatusLabel01,
        this.thirdStatusLabel01,
        this.statusLabel03,
        this.statusLabel04});
        resources.ApplyResources(this.mainStatusStrip, "wi");
        this.mainStatusStrip.Name = "wi";
        // 
        // statusLabel
        // 
        this.statusLabel.Name = "xd";
        resources.ApplyResources(this.statusLabel, "xd");
        // 
        // statusLabel02
        // 
        this.statusLabel02.Name = "xj";
        resources.ApplyResources(this.statusLabel02, "xj");
        this.statusLabel02.Spring = true;
        // 
        // eighthStatusLabel01
        // 
        this.eighthStatusLabel01.Name = "aku";
        resources.ApplyResources(this.eighthStatusLabel01, "aku");
        // 
        // thirdStatusLabel01
        // 
        this.thirdStatusLabel01.Name = "ace";
        resources.ApplyResources(this.thirdStatusLabel01, "ace");
        // 
        // statusLabel03
        // 
        this.statusLabel03.AutoToolTip = true;
        this.statusLabel03.IsLink = true;
        this.statusLabel03.Name = "xk";
        resources.ApplyResources(this.statusLabel03, "xk");
        this.statusLabel03.Click += new System.EventHandler(this.OpenProjectLink);
        // 
        // statusLabel04
        // 
        this.statusLabel04.Name = "xl";
        resources.ApplyResources(this.statusLabel04, "xl");
        // 
        // trayContextMenu
        // 
        this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.viewRowWebReferrerMenuItem,
        this.lookupRowHostNameMenuItem,
        this.mainSeparator05,
        this.trayMenuItem01,
        this.copyRowReferrerMenuItem,
        this.trayMenuItem02,
        this.copyRowUserAgentMenuItem,
        this.mainSeparator07,
        this.findRowRequestMenuItem,
        this.findRowIpAndRequestMenuItem});
        this.trayContextMenu.Name = "wp";
        resources.ApplyResources(this.trayContextMenu, "wp");
        // 
        // viewRowWebReferrerMenuItem
        // 
        this.viewRowWebReferrerMenuItem.Name = "yd";
        resources.ApplyResources(this.viewRowWebReferrerMenuItem, "yd");
        this.viewRowWebReferrerMenuItem.Click += new System.EventHandler(this.OnViewRowWebReferrer);
        // 
        // lookupRowHostNameMenuItem
        // 
        this.lookupRowHostNameMenuItem.Name = "zi";
        resources.ApplyResources(this.lookupRowHostNameMenuItem, "zi");
        this.lookupRowHostNameMenuItem.Click += new System.EventHandler(this.OnLookupRowHostName);
        // 
        // mainSeparator05
        // 
        this.mainSeparator05.Name = "ye";
        resources.ApplyResources(this.mainSeparator05, "ye");
        // 
        // trayMenuItem01
        // 
        this.trayMenuItem01.Name = "wq";
        resources.ApplyResources(this.trayMenuItem01, "wq");
        this.trayMenuItem01.Click += new System.EventHandler(this.OnCopyRowIpAddress);
        // 
        // copyRowReferrerMenuItem
        // 
        this.copyRowReferrerMenuItem.Name = "xg";
        resources.ApplyResources(this.copyRowReferrerMenuItem, "xg");
        this.copyRowReferrerMenuItem.Click += new System.EventHandler(this.OnCopyRowReferrer);
        // 
        // trayMenuItem02
        // 
        this.trayMenuItem02.Name = "wr";
        resources.ApplyResources(this.trayMenuItem02, "wr");
        this.trayMenuItem02.Click += new System.EventHandler(this.OnCopyRowRequest);
        // 
        // copyRowUserAgentMenuItem
        // 
        this.copyRowUserAgentMenuItem.Name = "ym";
        resources.ApplyResources(this.copyRowUserAgentMenuItem, "ym");
        this.copyRowUserAgentMenuItem.Click += new System.EventHandler(this.OnCopyRowUserAgent);
        // 
        // mainSeparator07
        // 
        this.mainSeparator07.Name = "yh";
        resources.ApplyResources(this.mainSeparator07, "yh");
        // 
        // findRowRequestMenuItem
        // 
        this.findRowRequestMenuItem.Name = "yi";
        resources.ApplyResources(this.findRowRequestMenuItem, "yi");
        this.findRowRequestMenuItem.Click += new System.EventHandler(this.OnFindRowRequest);
        // 
        // findRowIpAndRequestMenuItem
        // 
        this.findRowIpAndRequestMenuItem.Name = "yj";
        resources.ApplyResources(this.findRowIpAndRequestMenuItem, "yj");
        this.findRowIpAndRequestMenuItem.Click += new System.EventHandler(this.OnFindRowIpAndRequest);
        // 
        // trayNotifyIcon
        // 
        this.trayNotifyIcon.ContextMenuStrip = this.pageContextMenu;
        resources.ApplyResources(this.trayNotifyIcon, "wz");
        this.trayNotifyIcon.Click += new System.EventHandler(this.OnRestoreGarvedexWindow);
        this.trayNotifyIcon.DoubleClick += new System.EventHandler(this.OnTrayIconDoubleClick);
        // 
        // pageContextMenu
        // 
        this.pageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.trayIconDoubleClickMenuItem,
        this.pageMenuItem02});
        this.pageContextMenu.Name = "xa";
        resources.ApplyResources(this.pageContextMenu, "xa");
        // 
        // trayIconDoubleClickMenuItem
        // 
        this.trayIconDoubleClickMenuItem.Name = "xb";
        resources.ApplyResources(this.trayIconDoubleClickMenuItem, "xb");
        this.trayIconDoubleClickMenuItem.Click += new System.EventHandler(this.OnTrayIconDoubleClick);
        // 
        // pageMenuItem02
        // 
        this.pageMenuItem02.Name = "xc";
        resources.ApplyResources(this.pageMenuItem02, "xc");
        this.pageMenuItem02.Click += new System.EventHandler(this.OnExit);
        // 
        // styleController
        // 
        this.styleController.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.styleController.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.styleController.LookAndFeel.SkinName = "Blue";
        this.styleController.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
        // 
        // vhostBytesPerDayChartMenuItem
        // 
        this.vhostBytesPerDayChartMenuItem.Name = "amb";
        resources.ApplyResources(this.vhostBytesPerDayChartMenuItem, "amb");
        this.vhostBytesPerDayChartMenuItem.Click += new System.EventHandler(this.OnVhostBytesPerDayChartClick);
        // 
        // MainForm
        // 
        this.AllowDrop = true;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.toolStripContainer);
        this.Controls.Add(this.mainStatusStrip);
        this.Controls.Add(this.mainMenu);
        this.KeyPreview = true;
        this.MainMenuStrip = this.mainMenu;
        this.Name = "ae";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Shown += new System.EventHandler(this.OnRefreshFocus);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFileDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
        this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
        this.toolStripContainer.TopToolStripPanel.PerformLayout();
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.secondToolStrip.ResumeLayout(false);
        this.secondToolStrip.PerformLayout();
        this.fifthToolStrip.ResumeLayout(false);
        this.fifthToolStrip.PerformLayout();
        this.thirdToolStrip.ResumeLayout(false);
        this.thirdToolStrip.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.fourthToolStrip.ResumeLayout(false);
        this.fourthToolStrip.PerformLayout();
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.mainStatusStrip.ResumeLayout(false);
        this.mainStatusStrip.PerformLayout();
        this.trayContextMenu.ResumeLayout(false);
        this.pageContextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
