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
        this.mainToolButton01 = new System.Windows.Forms.ToolStripButton();
        this.mainToolButton04 = new System.Windows.Forms.ToolStripButton();
        this.mainToolButton02 = new System.Windows.Forms.ToolStripButton();
        this.mainSeparator12 = new System.Windows.Forms.ToolStripSeparator();
        this.mainToolButton03 = new System.Windows.Forms.ToolStripButton();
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
        this.fourthMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.fourthMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.fourthDropDown04 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fourthMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.fourthToolButton01 = new System.Windows.Forms.ToolStripButton();
        this.fourthToolButton02 = new System.Windows.Forms.ToolStripButton();
        this.fourthSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthDropDown04 = new System.Windows.Forms.ToolStripDropDownButton();
        this.fifthMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.fifthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.clearFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.trayMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.traySeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.pageMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator13 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.pageSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.toolsMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator06 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.secondMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.openLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.manualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.pageMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.sixthMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator07 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator06 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.operatingSystemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator08 = new System.Windows.Forms.ToolStripSeparator();
        this.sixthMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.sixthMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator08 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator09 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.thirdMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
        this.secondMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.columnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthSeparator04 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator03 = new System.Windows.Forms.ToolStripSeparator();
        this.showAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.browsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator02 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.daysMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.errorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
        this.seventhSeparator09 = new System.Windows.Forms.ToolStripSeparator();
        this.seventhMenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.bandwidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.thirdMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.sixthMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.eighthMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
        this.eighthMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
        this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
        this.fifthMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
        this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
        this.fileOpenMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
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
        this.mainMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator05 = new System.Windows.Forms.ToolStripSeparator();
        this.trayMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.pageMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
        this.trayMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainSeparator07 = new System.Windows.Forms.ToolStripSeparator();
        this.mainMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.mainMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.trayNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
        this.pageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.pageMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
        this.pageMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
        this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
        this.eighthMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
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
        this.secondSplitButton.ButtonClick += new System.EventHandler(this.ApplySelectedFilter);
        // 
        // secondMenuItem01
        // 
        this.secondMenuItem01.Name = "aaa";
        resources.ApplyResources(this.secondMenuItem01, "aaa");
        this.secondMenuItem01.Tag = "1";
        this.secondMenuItem01.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // secondMenuItem02
        // 
        this.secondMenuItem02.Name = "aab";
        resources.ApplyResources(this.secondMenuItem02, "aab");
        this.secondMenuItem02.Tag = "2";
        this.secondMenuItem02.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // secondMenuItem03
        // 
        this.secondMenuItem03.Name = "aac";
        resources.ApplyResources(this.secondMenuItem03, "aac");
        this.secondMenuItem03.Tag = "3";
        this.secondMenuItem03.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // secondMenuItem04
        // 
        this.secondMenuItem04.Name = "aad";
        resources.ApplyResources(this.secondMenuItem04, "aad");
        this.secondMenuItem04.Tag = "4";
        this.secondMenuItem04.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // eighthMenuItem37
        // 
        this.eighthMenuItem37.Name = "als";
        resources.ApplyResources(this.eighthMenuItem37, "als");
        this.eighthMenuItem37.Tag = "15";
        this.eighthMenuItem37.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // secondMenuItem05
        // 
        this.secondMenuItem05.Name = "aae";
        resources.ApplyResources(this.secondMenuItem05, "aae");
        this.secondMenuItem05.Tag = "5";
        this.secondMenuItem05.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // thirdMenuItem01
        // 
        this.thirdMenuItem01.Name = "aav";
        resources.ApplyResources(this.thirdMenuItem01, "aav");
        this.thirdMenuItem01.Tag = "6";
        this.thirdMenuItem01.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // sixthMenuItem39
        // 
        this.sixthMenuItem39.Name = "ahf";
        resources.ApplyResources(this.sixthMenuItem39, "ahf");
        this.sixthMenuItem39.Tag = "10";
        this.sixthMenuItem39.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // sixthMenuItem30
        // 
        this.sixthMenuItem30.Name = "agv";
        resources.ApplyResources(this.sixthMenuItem30, "agv");
        this.sixthMenuItem30.Tag = "9";
        this.sixthMenuItem30.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // sixthMenuItem25
        // 
        this.sixthMenuItem25.Name = "agp";
        resources.ApplyResources(this.sixthMenuItem25, "agp");
        this.sixthMenuItem25.Tag = "7";
        this.sixthMenuItem25.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // sixthMenuItem26
        // 
        this.sixthMenuItem26.Name = "agq";
        resources.ApplyResources(this.sixthMenuItem26, "agq");
        this.sixthMenuItem26.Tag = "8";
        this.sixthMenuItem26.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // seventhMenuItem47
        // 
        this.seventhMenuItem47.Name = "aju";
        resources.ApplyResources(this.seventhMenuItem47, "aju");
        this.seventhMenuItem47.Tag = "11";
        this.seventhMenuItem47.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // secondMenuItem10
        // 
        this.secondMenuItem10.Name = "aaj";
        resources.ApplyResources(this.secondMenuItem10, "aaj");
        this.secondMenuItem10.Tag = "-1";
        this.secondMenuItem10.Click += new System.EventHandler(this.SetSelectedCategory);
        // 
        // sixthToolButton01
        // 
        this.sixthToolButton01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sixthToolButton01.Image = LocalizedResources.ResourceBitmap279();
        resources.ApplyResources(this.sixthToolButton01, "ahn");
        this.sixthToolButton01.Name = "ahn";
        this.sixthToolButton01.Click += new System.EventHandler(this.ApplyFilterFromButton);
        // 
        // sixthToolButton02
        // 
        this.sixthToolButton02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sixthToolButton02.Image = LocalizedResources.ResourceBitmap280();
        resources.ApplyResources(this.sixthToolButton02, "aho");
        this.sixthToolButton02.Name = "aho";
        this.sixthToolButton02.Click += new System.EventHandler(this.ApplyFilterFromButton);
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
        this.mainToolButton01,
        this.mainToolButton04,
        this.mainToolButton02,
        this.mainSeparator12,
        this.mainToolButton03,
        this.eighthToolButton01});
        this.mainToolStrip.Name = "xo";
        // 
        // mainToolButton01
        // 
        this.mainToolButton01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.mainToolButton01, "xp");
        this.mainToolButton01.Name = "xp";
        this.mainToolButton01.Click += new System.EventHandler(this.OpenLogFilesAndRefresh);
        // 
        // mainToolButton04
        // 
        this.mainToolButton04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.mainToolButton04, "zj");
        this.mainToolButton04.Name = "zj";
        this.mainToolButton04.Click += new System.EventHandler(this.OpenLogFile);
        // 
        // mainToolButton02
        // 
        this.mainToolButton02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.mainToolButton02, "zf");
        this.mainToolButton02.Name = "zf";
        this.mainToolButton02.Click += new System.EventHandler(this.BrowseLogFile);
        // 
        // mainSeparator12
        // 
        this.mainSeparator12.Name = "zg";
        resources.ApplyResources(this.mainSeparator12, "zg");
        // 
        // mainToolButton03
        // 
        this.mainToolButton03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.mainToolButton03, "zh");
        this.mainToolButton03.Name = "zh";
        this.mainToolButton03.Click += new System.EventHandler(this.ConfirmCloseLog);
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
        this.fourthToolButton01,
        this.fourthToolButton02,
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
        this.fourthMenuItem07,
        this.seventhMenuItem06,
        this.fourthMenuItem08,
        this.fourthMenuItem09,
        this.fourthMenuItem10,
        this.seventhSeparator01,
        this.fourthMenuItem11});
        resources.ApplyResources(this.fourthDropDown03, "acu");
        this.fourthDropDown03.Name = "acu";
        // 
        // fourthMenuItem07
        // 
        this.fourthMenuItem07.Name = "acv";
        resources.ApplyResources(this.fourthMenuItem07, "acv");
        this.fourthMenuItem07.Click += new System.EventHandler(this.ShowTopHosts);
        // 
        // seventhMenuItem06
        // 
        this.seventhMenuItem06.Name = "ahu";
        resources.ApplyResources(this.seventhMenuItem06, "ahu");
        this.seventhMenuItem06.Click += new System.EventHandler(this.ShowTopRequests);
        // 
        // fourthMenuItem08
        // 
        this.fourthMenuItem08.Name = "acw";
        resources.ApplyResources(this.fourthMenuItem08, "acw");
        this.fourthMenuItem08.Click += new System.EventHandler(this.ShowSearchResults);
        // 
        // fourthMenuItem09
        // 
        this.fourthMenuItem09.Name = "acx";
        resources.ApplyResources(this.fourthMenuItem09, "acx");
        this.fourthMenuItem09.Click += new System.EventHandler(this.ShowTopAgents);
        // 
        // fourthMenuItem10
        // 
        this.fourthMenuItem10.Name = "acy";
        resources.ApplyResources(this.fourthMenuItem10, "acy");
        this.fourthMenuItem10.Click += new System.EventHandler(this.ShowUniqueEntries);
        // 
        // seventhSeparator01
        // 
        this.seventhSeparator01.Name = "ahv";
        resources.ApplyResources(this.seventhSeparator01, "ahv");
        // 
        // fourthMenuItem11
        // 
        this.fourthMenuItem11.Name = "acz";
        resources.ApplyResources(this.fourthMenuItem11, "acz");
        this.fourthMenuItem11.Click += new System.EventHandler(this.ClearIpFilterText);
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
        // fourthToolButton01
        // 
        this.fourthToolButton01.Image = LocalizedResources.ResourceBitmap028();
        resources.ApplyResources(this.fourthToolButton01, "adj");
        this.fourthToolButton01.Name = "adj";
        this.fourthToolButton01.Click += new System.EventHandler(this.ApplyFilter);
        // 
        // fourthToolButton02
        // 
        this.fourthToolButton02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.fourthToolButton02, "adl");
        this.fourthToolButton02.Name = "adl";
        this.fourthToolButton02.Click += new System.EventHandler(this.ResetAllFilters);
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
        this.fifthMenuItem10,
        this.fifthMenuItem11,
        this.fifthSeparator03,
        this.fifthMenuItem14,
        this.fifthSeparator05,
        this.clearFilterMenuItem});
        this.fifthDropDown04.Image = LocalizedResources.ResourceBitmap031();
        resources.ApplyResources(this.fifthDropDown04, "aej");
        this.fifthDropDown04.Name = "aej";
        // 
        // fifthMenuItem10
        // 
        this.fifthMenuItem10.Image = LocalizedResources.ResourceBitmap029();
        this.fifthMenuItem10.Name = "aek";
        resources.ApplyResources(this.fifthMenuItem10, "aek");
        this.fifthMenuItem10.Click += new System.EventHandler(this.ImportFilter);
        // 
        // fifthMenuItem11
        // 
        this.fifthMenuItem11.Image = LocalizedResources.ResourceBitmap033();
        this.fifthMenuItem11.Name = "ael";
        resources.ApplyResources(this.fifthMenuItem11, "ael");
        this.fifthMenuItem11.Click += new System.EventHandler(this.ExportFilter);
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
        this.sixthMenuItem43,
        this.fifthMenuItem28,
        this.seventhMenuItem30,
        this.seventhMenuItem35,
        this.mainMenuItem09,
        this.mainSeparator04,
        this.thirdMenuItem26,
        this.thirdSeparator03,
        this.trayMenuItem03,
        this.trayMenuItem04,
        this.traySeparator02,
        this.seventhMenuItem48,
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
        this.fileOpenMenuItem.Click += new System.EventHandler(this.OpenLogFilesAndRefresh);
        // 
        // sixthMenuItem43
        // 
        this.sixthMenuItem43.Name = "ahj";
        resources.ApplyResources(this.sixthMenuItem43, "ahj");
        this.sixthMenuItem43.Click += new System.EventHandler(this.OpenLogFileMenu);
        // 
        // fifthMenuItem28
        // 
        this.fifthMenuItem28.Name = "afj";
        resources.ApplyResources(this.fifthMenuItem28, "afj");
        this.fifthMenuItem28.Click += new System.EventHandler(this.OpenMultipleLogFiles);
        // 
        // seventhMenuItem30
        // 
        this.seventhMenuItem30.Name = "aix";
        resources.ApplyResources(this.seventhMenuItem30, "aix");
        this.seventhMenuItem30.Click += new System.EventHandler(this.OpenRemoteLog);
        // 
        // seventhMenuItem35
        // 
        this.seventhMenuItem35.Name = "ajc";
        resources.ApplyResources(this.seventhMenuItem35, "ajc");
        this.seventhMenuItem35.Click += new System.EventHandler(this.AddRemoteLog);
        // 
        // mainMenuItem09
        // 
        this.mainMenuItem09.Name = "yb";
        resources.ApplyResources(this.mainMenuItem09, "yb");
        this.mainMenuItem09.Click += new System.EventHandler(this.OnCloseLogClick);
        // 
        // mainSeparator04
        // 
        this.mainSeparator04.Name = "yc";
        resources.ApplyResources(this.mainSeparator04, "yc");
        // 
        // thirdMenuItem26
        // 
        this.thirdMenuItem26.Name = "aby";
        resources.ApplyResources(this.thirdMenuItem26, "aby");
        this.thirdMenuItem26.Click += new System.EventHandler(this.OnReloadClick);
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
        // seventhMenuItem48
        // 
        this.seventhMenuItem48.Name = "ajv";
        resources.ApplyResources(this.seventhMenuItem48, "ajv");
        this.seventhMenuItem48.Click += new System.EventHandler(this.ShowRemoteMessageLog);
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
        this.mainMenuItem19,
        this.pageMenuItem03,
        this.mainSeparator13,
        this.mainMenuItem01,
        this.mainMenuItem32,
        this.thirdMenuItem24,
        this.pageSeparator01,
        this.toolsMenuItem02,
        this.toolsMenuItem03,
        this.toolsMenuItem05,
        this.thirdSeparator04,
        this.thirdMenuItem27,
        this.mainSeparator06,
        this.mainMenuItem11,
        this.mainMenuItem20,
        this.eighthSeparator03,
        this.eighthMenuItem25,
        this.toolsSeparator01,
        this.secondMenuItem06,
        this.toolsMenuItem04});
        this.toolsMenuItem01.Name = "wj";
        resources.ApplyResources(this.toolsMenuItem01, "wj");
        // 
        // mainMenuItem19
        // 
        this.mainMenuItem19.Name = "yp";
        resources.ApplyResources(this.mainMenuItem19, "yp");
        this.mainMenuItem19.Click += new System.EventHandler(this.CopySelectedLogLines);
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
        // mainMenuItem01
        // 
        this.mainMenuItem01.Name = "xq";
        resources.ApplyResources(this.mainMenuItem01, "xq");
        this.mainMenuItem01.Click += new System.EventHandler(this.OnClearSelectionClick);
        // 
        // mainMenuItem32
        // 
        this.mainMenuItem32.Name = "zl";
        resources.ApplyResources(this.mainMenuItem32, "zl");
        this.mainMenuItem32.Click += new System.EventHandler(this.OnShowSelectionCountClick);
        // 
        // thirdMenuItem24
        // 
        this.thirdMenuItem24.Name = "abw";
        resources.ApplyResources(this.thirdMenuItem24, "abw");
        this.thirdMenuItem24.Click += new System.EventHandler(this.OnInvertSelectionClick);
        // 
        // pageSeparator01
        // 
        this.pageSeparator01.Name = "xf";
        resources.ApplyResources(this.pageSeparator01, "xf");
        // 
        // toolsMenuItem02
        // 
        this.toolsMenuItem02.Name = "wk";
        resources.ApplyResources(this.toolsMenuItem02, "wk");
        this.toolsMenuItem02.Click += new System.EventHandler(this.StartNewSearch);
        // 
        // toolsMenuItem03
        // 
        this.toolsMenuItem03.Name = "wl";
        resources.ApplyResources(this.toolsMenuItem03, "wl");
        this.toolsMenuItem03.Click += new System.EventHandler(this.ContinueSearch);
        // 
        // toolsMenuItem05
        // 
        this.toolsMenuItem05.Name = "wo";
        resources.ApplyResources(this.toolsMenuItem05, "wo");
        this.toolsMenuItem05.Click += new System.EventHandler(this.OnFindNext);
        // 
        // thirdSeparator04
        // 
        this.thirdSeparator04.Name = "aca";
        resources.ApplyResources(this.thirdSeparator04, "aca");
        // 
        // thirdMenuItem27
        // 
        this.thirdMenuItem27.Name = "acb";
        resources.ApplyResources(this.thirdMenuItem27, "acb");
        this.thirdMenuItem27.Click += new System.EventHandler(this.ShowCurrentItemCount);
        // 
        // mainSeparator06
        // 
        this.mainSeparator06.Name = "yg";
        resources.ApplyResources(this.mainSeparator06, "yg");
        // 
        // mainMenuItem11
        // 
        this.mainMenuItem11.Name = "yf";
        resources.ApplyResources(this.mainMenuItem11, "yf");
        this.mainMenuItem11.Click += new System.EventHandler(this.LookupIpLocation);
        // 
        // mainMenuItem20
        // 
        this.mainMenuItem20.Name = "yq";
        resources.ApplyResources(this.mainMenuItem20, "yq");
        this.mainMenuItem20.Click += new System.EventHandler(this.LookupHostName);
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
        this.eighthMenuItem27});
        this.eighthMenuItem25.Name = "ald";
        resources.ApplyResources(this.eighthMenuItem25, "ald");
        // 
        // eighthMenuItem26
        // 
        this.eighthMenuItem26.Name = "ale";
        resources.ApplyResources(this.eighthMenuItem26, "ale");
        this.eighthMenuItem26.Click += new System.EventHandler(this.EditHighlights);
        // 
        // eighthMenuItem27
        // 
        this.eighthMenuItem27.Name = "alf";
        resources.ApplyResources(this.eighthMenuItem27, "alf");
        this.eighthMenuItem27.Click += new System.EventHandler(this.ClearHighlights);
        // 
        // toolsSeparator01
        // 
        this.toolsSeparator01.Name = "wm";
        resources.ApplyResources(this.toolsSeparator01, "wm");
        // 
        // secondMenuItem06
        // 
        this.secondMenuItem06.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.secondMenuItem07,
        this.secondMenuItem08,
        this.secondMenuItem09,
        this.secondMenuItem14,
        this.secondMenuItem17});
        this.secondMenuItem06.Name = "aaf";
        resources.ApplyResources(this.secondMenuItem06, "aaf");
        // 
        // secondMenuItem07
        // 
        this.secondMenuItem07.Name = "aag";
        resources.ApplyResources(this.secondMenuItem07, "aag");
        this.secondMenuItem07.Click += new System.EventHandler(this.ToggleMainToolStrip);
        // 
        // secondMenuItem08
        // 
        this.secondMenuItem08.Name = "aah";
        resources.ApplyResources(this.secondMenuItem08, "aah");
        this.secondMenuItem08.Click += new System.EventHandler(this.ToggleFilterToolStrip);
        // 
        // secondMenuItem09
        // 
        this.secondMenuItem09.Name = "aai";
        resources.ApplyResources(this.secondMenuItem09, "aai");
        this.secondMenuItem09.Click += new System.EventHandler(this.ToggleViewToolStrip);
        // 
        // secondMenuItem14
        // 
        this.secondMenuItem14.Name = "aan";
        resources.ApplyResources(this.secondMenuItem14, "aan");
        this.secondMenuItem14.Click += new System.EventHandler(this.ToggleSortToolStrip);
        // 
        // secondMenuItem17
        // 
        this.secondMenuItem17.Name = "aar";
        resources.ApplyResources(this.secondMenuItem17, "aar");
        this.secondMenuItem17.Click += new System.EventHandler(this.ToggleReportToolStrip);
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
        this.mainMenuItem22,
        this.mainSeparator08,
        this.mainMenuItem21,
        this.mainMenuItem23,
        this.mainSeparator09,
        this.mainMenuItem26,
        this.mainMenuItem27,
        this.secondSeparator01,
        this.thirdMenuItem13,
        this.sixthMenuItem21,
        this.secondMenuItem15,
        this.optionsMenuItem,
        this.thirdMenuItem21,
        this.thirdMenuItem25});
        this.openLogMenuItem.Name = "xh";
        resources.ApplyResources(this.openLogMenuItem, "xh");
        // 
        // sixthMenuItem34
        // 
        this.sixthMenuItem34.Name = "agz";
        resources.ApplyResources(this.sixthMenuItem34, "agz");
        this.sixthMenuItem34.Click += new System.EventHandler(this.OnCommonMenuClick);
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
        this.seventhMenuItem14,
        this.seventhSeparator02,
        this.seventhMenuItem15,
        this.seventhMenuItem16,
        this.seventhSeparator03,
        this.seventhMenuItem17,
        this.seventhMenuItem18});
        this.pageMenuItem06.Name = "xi";
        resources.ApplyResources(this.pageMenuItem06, "xi");
        // 
        // seventhMenuItem14
        // 
        this.seventhMenuItem14.Name = "aid";
        resources.ApplyResources(this.seventhMenuItem14, "aid");
        this.seventhMenuItem14.Click += new System.EventHandler(this.OnAnalyseByHits);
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
        // seventhMenuItem16
        // 
        this.seventhMenuItem16.Name = "aig";
        resources.ApplyResources(this.seventhMenuItem16, "aig");
        this.seventhMenuItem16.Click += new System.EventHandler(this.OnFilterMobileBrowsers);
        // 
        // seventhSeparator03
        // 
        this.seventhSeparator03.Name = "aih";
        resources.ApplyResources(this.seventhSeparator03, "aih");
        // 
        // seventhMenuItem17
        // 
        this.seventhMenuItem17.Name = "aii";
        resources.ApplyResources(this.seventhMenuItem17, "aii");
        this.seventhMenuItem17.Click += new System.EventHandler(this.OnFilterRequestContains);
        // 
        // seventhMenuItem18
        // 
        this.seventhMenuItem18.Name = "aij";
        resources.ApplyResources(this.seventhMenuItem18, "aij");
        this.seventhMenuItem18.Click += new System.EventHandler(this.OnFilterByCountry);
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
        this.sixthMenuItem32,
        this.sixthMenuItem33,
        this.seventhMenuItem27,
        this.sixthSeparator03,
        this.sixthMenuItem38});
        this.sixthMenuItem31.Name = "agw";
        resources.ApplyResources(this.sixthMenuItem31, "agw");
        // 
        // sixthMenuItem32
        // 
        this.sixthMenuItem32.Name = "agx";
        resources.ApplyResources(this.sixthMenuItem32, "agx");
        this.sixthMenuItem32.Click += new System.EventHandler(this.OnVisitsByCountryReportClick);
        // 
        // sixthMenuItem33
        // 
        this.sixthMenuItem33.Name = "agy";
        resources.ApplyResources(this.sixthMenuItem33, "agy");
        this.sixthMenuItem33.Click += new System.EventHandler(this.OnVisitsByMainCountriesReportClick);
        // 
        // seventhMenuItem27
        // 
        this.seventhMenuItem27.Name = "ais";
        resources.ApplyResources(this.seventhMenuItem27, "ais");
        this.seventhMenuItem27.Click += new System.EventHandler(this.OnVisitsByTopCountriesReportClick);
        // 
        // sixthSeparator03
        // 
        this.sixthSeparator03.Name = "ahe";
        resources.ApplyResources(this.sixthSeparator03, "ahe");
        // 
        // sixthMenuItem38
        // 
        this.sixthMenuItem38.Name = "ahd";
        resources.ApplyResources(this.sixthMenuItem38, "ahd");
        this.sixthMenuItem38.Click += new System.EventHandler(this.OnVisitsByRegionReportClick);
        // 
        // aboutMenuItem
        // 
        this.aboutMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.thirdMenuItem03,
        this.thirdMenuItem05,
        this.thirdMenuItem04,
        this.thirdSeparator01,
        this.thirdMenuItem06,
        this.thirdMenuItem07});
        this.aboutMenuItem.Name = "aax";
        resources.ApplyResources(this.aboutMenuItem, "aax");
        // 
        // thirdMenuItem03
        // 
        this.thirdMenuItem03.Name = "aay";
        resources.ApplyResources(this.thirdMenuItem03, "aay");
        this.thirdMenuItem03.Click += new System.EventHandler(this.OnFilterDesktopBrowsers);
        // 
        // thirdMenuItem05
        // 
        this.thirdMenuItem05.Name = "aba";
        resources.ApplyResources(this.thirdMenuItem05, "aba");
        this.thirdMenuItem05.Click += new System.EventHandler(this.OnFilterMobile);
        // 
        // thirdMenuItem04
        // 
        this.thirdMenuItem04.Name = "aaz";
        resources.ApplyResources(this.thirdMenuItem04, "aaz");
        this.thirdMenuItem04.Click += new System.EventHandler(this.OnSplitByDevice);
        // 
        // thirdSeparator01
        // 
        this.thirdSeparator01.Name = "abc";
        resources.ApplyResources(this.thirdSeparator01, "abc");
        // 
        // thirdMenuItem06
        // 
        this.thirdMenuItem06.Name = "abd";
        resources.ApplyResources(this.thirdMenuItem06, "abd");
        this.thirdMenuItem06.Click += new System.EventHandler(this.OnFilterRequestText);
        // 
        // thirdMenuItem07
        // 
        this.thirdMenuItem07.Name = "abe";
        resources.ApplyResources(this.thirdMenuItem07, "abe");
        this.thirdMenuItem07.Click += new System.EventHandler(this.OnFilterCountryMatch);
        // 
        // mainSeparator02
        // 
        this.mainSeparator02.Name = "xu";
        resources.ApplyResources(this.mainSeparator02, "xu");
        // 
        // exportMenuItem
        // 
        this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mainMenuItem05,
        this.mainMenuItem18,
        this.mainMenuItem04,
        this.mainMenuItem17,
        this.mainMenuItem15,
        this.sixthMenuItem23});
        this.exportMenuItem.Name = "yw";
        resources.ApplyResources(this.exportMenuItem, "yw");
        // 
        // mainMenuItem05
        // 
        this.mainMenuItem05.Name = "xw";
        resources.ApplyResources(this.mainMenuItem05, "xw");
        this.mainMenuItem05.Click += new System.EventHandler(this.OnReportVisitsForIpAddress);
        // 
        // mainMenuItem18
        // 
        this.mainMenuItem18.Name = "yo";
        resources.ApplyResources(this.mainMenuItem18, "yo");
        this.mainMenuItem18.Click += new System.EventHandler(this.OnReportVisitsForReferrer);
        // 
        // mainMenuItem04
        // 
        this.mainMenuItem04.Name = "xv";
        resources.ApplyResources(this.mainMenuItem04, "xv");
        this.mainMenuItem04.Click += new System.EventHandler(this.OnReportVisitsForRequest);
        // 
        // mainMenuItem17
        // 
        this.mainMenuItem17.Name = "yn";
        resources.ApplyResources(this.mainMenuItem17, "yn");
        this.mainMenuItem17.Click += new System.EventHandler(this.OnReportVisitsForCountry);
        // 
        // mainMenuItem15
        // 
        this.mainMenuItem15.Name = "yl";
        resources.ApplyResources(this.mainMenuItem15, "yl");
        this.mainMenuItem15.Click += new System.EventHandler(this.OnReportVisitsForUserAgent);
        // 
        // sixthMenuItem23
        // 
        this.sixthMenuItem23.Name = "agn";
        resources.ApplyResources(this.sixthMenuItem23, "agn");
        this.sixthMenuItem23.Click += new System.EventHandler(this.OnReportVisitsForUser);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem20,
        this.fifthMenuItem21,
        this.fifthMenuItem22,
        this.fifthSeparator07,
        this.seventhMenuItem29,
        this.seventhSeparator05,
        this.mainMenuItem40,
        this.mainMenuItem41,
        this.mainMenuItem42,
        this.mainMenuItem43,
        this.mainMenuItem44,
        this.thirdMenuItem08,
        this.thirdMenuItem09,
        this.thirdMenuItem10,
        this.sixthMenuItem24});
        this.closeMenuItem.Name = "zs";
        resources.ApplyResources(this.closeMenuItem, "zs");
        // 
        // fifthMenuItem20
        // 
        this.fifthMenuItem20.Name = "afa";
        resources.ApplyResources(this.fifthMenuItem20, "afa");
        this.fifthMenuItem20.Click += new System.EventHandler(this.OnReportUniqueVisits);
        // 
        // fifthMenuItem21
        // 
        this.fifthMenuItem21.Name = "afb";
        resources.ApplyResources(this.fifthMenuItem21, "afb");
        this.fifthMenuItem21.Click += new System.EventHandler(this.OnReportUniqueVisitsWithoutRobotsTxtAddresses);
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
        // seventhMenuItem29
        // 
        this.seventhMenuItem29.Name = "aiv";
        resources.ApplyResources(this.seventhMenuItem29, "aiv");
        this.seventhMenuItem29.Click += new System.EventHandler(this.OnReportUniqueVisitsPerMonth);
        // 
        // seventhSeparator05
        // 
        this.seventhSeparator05.Name = "aiw";
        resources.ApplyResources(this.seventhSeparator05, "aiw");
        // 
        // mainMenuItem40
        // 
        this.mainMenuItem40.Name = "zt";
        resources.ApplyResources(this.mainMenuItem40, "zt");
        this.mainMenuItem40.Click += new System.EventHandler(this.OnReportUniqueVisitsForIpAddress);
        // 
        // mainMenuItem41
        // 
        this.mainMenuItem41.Name = "zu";
        resources.ApplyResources(this.mainMenuItem41, "zu");
        this.mainMenuItem41.Click += new System.EventHandler(this.OnReportUniqueVisitsForRequest);
        // 
        // mainMenuItem42
        // 
        this.mainMenuItem42.Name = "zv";
        resources.ApplyResources(this.mainMenuItem42, "zv");
        this.mainMenuItem42.Click += new System.EventHandler(this.OnReportUniqueVisitsForReferrer);
        // 
        // mainMenuItem43
        // 
        this.mainMenuItem43.Name = "zw";
        resources.ApplyResources(this.mainMenuItem43, "zw");
        this.mainMenuItem43.Click += new System.EventHandler(this.OnReportUniqueVisitsForCountry);
        // 
        // mainMenuItem44
        // 
        this.mainMenuItem44.Name = "zx";
        resources.ApplyResources(this.mainMenuItem44, "zx");
        this.mainMenuItem44.Click += new System.EventHandler(this.OnReportUniqueVisitsForUserAgent);
        // 
        // thirdMenuItem08
        // 
        this.thirdMenuItem08.Name = "abf";
        resources.ApplyResources(this.thirdMenuItem08, "abf");
        this.thirdMenuItem08.Click += new System.EventHandler(this.OnReportUniqueVisitsForIpAddressAndRequest);
        // 
        // thirdMenuItem09
        // 
        this.thirdMenuItem09.Name = "abg";
        resources.ApplyResources(this.thirdMenuItem09, "abg");
        this.thirdMenuItem09.Click += new System.EventHandler(this.OnReportUniqueVisitsForRequestAndUserAgent);
        // 
        // thirdMenuItem10
        // 
        this.thirdMenuItem10.Name = "abh";
        resources.ApplyResources(this.thirdMenuItem10, "abh");
        this.thirdMenuItem10.Click += new System.EventHandler(this.OnReportUniqueVisitsForCountryAndRequest);
        // 
        // sixthMenuItem24
        // 
        this.sixthMenuItem24.Name = "ago";
        resources.ApplyResources(this.sixthMenuItem24, "ago");
        this.sixthMenuItem24.Click += new System.EventHandler(this.OnReportUniqueVisitsForUser);
        // 
        // clearMenuItem
        // 
        this.clearMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mainMenuItem37,
        this.mainMenuItem35,
        this.sixthMenuItem27,
        this.mainMenuItem36,
        this.secondMenuItem16,
        this.seventhSeparator06,
        this.seventhMenuItem36,
        this.seventhMenuItem37,
        this.seventhMenuItem38,
        this.seventhMenuItem39,
        this.seventhMenuItem40});
        this.clearMenuItem.Name = "zn";
        resources.ApplyResources(this.clearMenuItem, "zn");
        // 
        // mainMenuItem37
        // 
        this.mainMenuItem37.Name = "zq";
        resources.ApplyResources(this.mainMenuItem37, "zq");
        this.mainMenuItem37.Click += new System.EventHandler(this.OnReportHitsPerHourFromDate);
        // 
        // mainMenuItem35
        // 
        this.mainMenuItem35.Name = "zo";
        resources.ApplyResources(this.mainMenuItem35, "zo");
        this.mainMenuItem35.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForIpAddress);
        // 
        // sixthMenuItem27
        // 
        this.sixthMenuItem27.Name = "agr";
        resources.ApplyResources(this.sixthMenuItem27, "agr");
        this.sixthMenuItem27.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForUser);
        // 
        // mainMenuItem36
        // 
        this.mainMenuItem36.Name = "zp";
        resources.ApplyResources(this.mainMenuItem36, "zp");
        this.mainMenuItem36.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForRequestPrefix);
        // 
        // secondMenuItem16
        // 
        this.secondMenuItem16.Name = "aaq";
        resources.ApplyResources(this.secondMenuItem16, "aaq");
        this.secondMenuItem16.Click += new System.EventHandler(this.OnReportHitsPerHourFromDateForRequestSubstring);
        // 
        // seventhSeparator06
        // 
        this.seventhSeparator06.Name = "ajd";
        resources.ApplyResources(this.seventhSeparator06, "ajd");
        // 
        // seventhMenuItem36
        // 
        this.seventhMenuItem36.Name = "aje";
        resources.ApplyResources(this.seventhMenuItem36, "aje");
        this.seventhMenuItem36.Click += new System.EventHandler(this.OnCountHitsPerHour);
        // 
        // seventhMenuItem37
        // 
        this.seventhMenuItem37.Name = "ajf";
        resources.ApplyResources(this.seventhMenuItem37, "ajf");
        this.seventhMenuItem37.Click += new System.EventHandler(this.OnCountHitsPerHourForIpAddress);
        // 
        // seventhMenuItem38
        // 
        this.seventhMenuItem38.Name = "ajg";
        resources.ApplyResources(this.seventhMenuItem38, "ajg");
        this.seventhMenuItem38.Click += new System.EventHandler(this.OnCountHitsPerHourForUser);
        // 
        // seventhMenuItem39
        // 
        this.seventhMenuItem39.Name = "ajh";
        resources.ApplyResources(this.seventhMenuItem39, "ajh");
        this.seventhMenuItem39.Click += new System.EventHandler(this.OnCountHitsPerHourForRequestPrefix);
        // 
        // seventhMenuItem40
        // 
        this.seventhMenuItem40.Name = "aji";
        resources.ApplyResources(this.seventhMenuItem40, "aji");
        this.seventhMenuItem40.Click += new System.EventHandler(this.OnCountHitsPerHourForRequestSubstring);
        // 
        // bandwidthStatsMenuItem
        // 
        this.bandwidthStatsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem05,
        this.eighthMenuItem06,
        this.eighthMenuItem07,
        this.eighthMenuItem08,
        this.eighthMenuItem09});
        this.bandwidthStatsMenuItem.Name = "ake";
        resources.ApplyResources(this.bandwidthStatsMenuItem, "ake");
        // 
        // eighthMenuItem05
        // 
        this.eighthMenuItem05.Name = "akf";
        resources.ApplyResources(this.eighthMenuItem05, "akf");
        this.eighthMenuItem05.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDate);
        // 
        // eighthMenuItem06
        // 
        this.eighthMenuItem06.Name = "akg";
        resources.ApplyResources(this.eighthMenuItem06, "akg");
        this.eighthMenuItem06.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForIpAddress);
        // 
        // eighthMenuItem07
        // 
        this.eighthMenuItem07.Name = "akh";
        resources.ApplyResources(this.eighthMenuItem07, "akh");
        this.eighthMenuItem07.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForUser);
        // 
        // eighthMenuItem08
        // 
        this.eighthMenuItem08.Name = "aki";
        resources.ApplyResources(this.eighthMenuItem08, "aki");
        this.eighthMenuItem08.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForRequestPrefix);
        // 
        // eighthMenuItem09
        // 
        this.eighthMenuItem09.Name = "akj";
        resources.ApplyResources(this.eighthMenuItem09, "akj");
        this.eighthMenuItem09.Click += new System.EventHandler(this.OnReportHitsPerMinuteFromDateForRequestSubstring);
        // 
        // sixthMenuItem35
        // 
        this.sixthMenuItem35.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem36,
        this.sixthMenuItem37});
        this.sixthMenuItem35.Name = "aha";
        resources.ApplyResources(this.sixthMenuItem35, "aha");
        // 
        // sixthMenuItem36
        // 
        this.sixthMenuItem36.Name = "ahb";
        resources.ApplyResources(this.sixthMenuItem36, "ahb");
        this.sixthMenuItem36.Click += new System.EventHandler(this.OnReportHitsPerMonth);
        // 
        // sixthMenuItem37
        // 
        this.sixthMenuItem37.Name = "ahc";
        resources.ApplyResources(this.sixthMenuItem37, "ahc");
        this.sixthMenuItem37.Click += new System.EventHandler(this.OnHitsPerWeekReportClick);
        // 
        // eighthMenuItem14
        // 
        this.eighthMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem15,
        this.eighthMenuItem16,
        this.eighthMenuItem17,
        this.eighthMenuItem18,
        this.eighthMenuItem19});
        this.eighthMenuItem14.Name = "ako";
        resources.ApplyResources(this.eighthMenuItem14, "ako");
        // 
        // eighthMenuItem15
        // 
        this.eighthMenuItem15.Name = "akp";
        resources.ApplyResources(this.eighthMenuItem15, "akp");
        this.eighthMenuItem15.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDate);
        // 
        // eighthMenuItem16
        // 
        this.eighthMenuItem16.Name = "akq";
        resources.ApplyResources(this.eighthMenuItem16, "akq");
        this.eighthMenuItem16.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForIpAddress);
        // 
        // eighthMenuItem17
        // 
        this.eighthMenuItem17.Name = "akr";
        resources.ApplyResources(this.eighthMenuItem17, "akr");
        this.eighthMenuItem17.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForUser);
        // 
        // eighthMenuItem18
        // 
        this.eighthMenuItem18.Name = "aks";
        resources.ApplyResources(this.eighthMenuItem18, "aks");
        this.eighthMenuItem18.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForRequestPrefix);
        // 
        // eighthMenuItem19
        // 
        this.eighthMenuItem19.Name = "akt";
        resources.ApplyResources(this.eighthMenuItem19, "akt");
        this.eighthMenuItem19.Click += new System.EventHandler(this.OnReportUniqueVisitsPerHourFromDateForRequestSubstring);
        // 
        // operatingSystemsMenuItem
        // 
        this.operatingSystemsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.seventhMenuItem08,
        this.seventhMenuItem09});
        this.operatingSystemsMenuItem.Name = "ahw";
        resources.ApplyResources(this.operatingSystemsMenuItem, "ahw");
        // 
        // seventhMenuItem08
        // 
        this.seventhMenuItem08.Name = "ahx";
        resources.ApplyResources(this.seventhMenuItem08, "ahx");
        this.seventhMenuItem08.Click += new System.EventHandler(this.OnReportVisitsFromRobotsTxtAddresses);
        // 
        // seventhMenuItem09
        // 
        this.seventhMenuItem09.Name = "ahy";
        resources.ApplyResources(this.seventhMenuItem09, "ahy");
        this.seventhMenuItem09.Click += new System.EventHandler(this.OnReportVisitsFromBotAddresses);
        // 
        // refreshMenuItem
        // 
        this.refreshMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.secondMenuItem12,
        this.secondMenuItem13});
        this.refreshMenuItem.Name = "aak";
        resources.ApplyResources(this.refreshMenuItem, "aak");
        // 
        // secondMenuItem12
        // 
        this.secondMenuItem12.Name = "aal";
        resources.ApplyResources(this.secondMenuItem12, "aal");
        this.secondMenuItem12.Click += new System.EventHandler(this.OnIpv6VisitsPerDayReportClick);
        // 
        // secondMenuItem13
        // 
        this.secondMenuItem13.Name = "aam";
        resources.ApplyResources(this.secondMenuItem13, "aam");
        this.secondMenuItem13.Click += new System.EventHandler(this.OnIpv6VisitsByAddressReportClick);
        // 
        // fifthMenuItem23
        // 
        this.fifthMenuItem23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem24,
        this.fifthMenuItem25,
        this.fifthMenuItem26});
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
        // fifthMenuItem26
        // 
        this.fifthMenuItem26.Name = "afh";
        resources.ApplyResources(this.fifthMenuItem26, "afh");
        this.fifthMenuItem26.Click += new System.EventHandler(this.OnEnteredAddressesChartClick);
        // 
        // fifthMenuItem29
        // 
        this.fifthMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fifthMenuItem30,
        this.seventhMenuItem10,
        this.fifthSeparator08,
        this.sixthMenuItem01,
        this.sixthMenuItem02,
        this.sixthSeparator02,
        this.sixthMenuItem03,
        this.sixthMenuItem29,
        this.seventhMenuItem02,
        this.seventhSeparator10,
        this.eighthMenuItem01});
        this.fifthMenuItem29.Name = "afk";
        resources.ApplyResources(this.fifthMenuItem29, "afk");
        // 
        // fifthMenuItem30
        // 
        this.fifthMenuItem30.Name = "afl";
        resources.ApplyResources(this.fifthMenuItem30, "afl");
        this.fifthMenuItem30.Click += new System.EventHandler(this.OnReportRequestFoldersInDateRange);
        // 
        // seventhMenuItem10
        // 
        this.seventhMenuItem10.Name = "ahz";
        resources.ApplyResources(this.seventhMenuItem10, "ahz");
        this.seventhMenuItem10.Click += new System.EventHandler(this.OnReportRequestPagesInDateRange);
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
        // sixthMenuItem03
        // 
        this.sixthMenuItem03.Name = "afp";
        resources.ApplyResources(this.sixthMenuItem03, "afp");
        this.sixthMenuItem03.Click += new System.EventHandler(this.OnEnteredRequestsChartClick);
        // 
        // sixthMenuItem29
        // 
        this.sixthMenuItem29.Name = "agt";
        resources.ApplyResources(this.sixthMenuItem29, "agt");
        this.sixthMenuItem29.Click += new System.EventHandler(this.OnAverageTimeTakenPerRequestReportClick);
        // 
        // seventhMenuItem02
        // 
        this.seventhMenuItem02.Name = "ahq";
        resources.ApplyResources(this.seventhMenuItem02, "ahq");
        this.seventhMenuItem02.Click += new System.EventHandler(this.OnTimeTakenPerHourReportClick);
        // 
        // seventhSeparator10
        // 
        this.seventhSeparator10.Name = "aka";
        resources.ApplyResources(this.seventhSeparator10, "aka");
        // 
        // eighthMenuItem01
        // 
        this.eighthMenuItem01.Name = "akb";
        resources.ApplyResources(this.eighthMenuItem01, "akb");
        this.eighthMenuItem01.Click += new System.EventHandler(this.OnExternallyReferredRequestsPerDayReportClick);
        // 
        // mainMenuItem22
        // 
        this.mainMenuItem22.Name = "yt";
        resources.ApplyResources(this.mainMenuItem22, "yt");
        this.mainMenuItem22.Click += new System.EventHandler(this.OnTrafficSourcesReportClick);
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
        this.fifthMenuItem15,
        this.fifthMenuItem16});
        this.mainMenuItem26.Name = "yy";
        resources.ApplyResources(this.mainMenuItem26, "yy");
        // 
        // fifthMenuItem15
        // 
        this.fifthMenuItem15.Name = "aes";
        resources.ApplyResources(this.fifthMenuItem15, "aes");
        this.fifthMenuItem15.Click += new System.EventHandler(this.OnSearchEngineVisitsReportClick);
        // 
        // fifthMenuItem16
        // 
        this.fifthMenuItem16.Name = "aet";
        resources.ApplyResources(this.fifthMenuItem16, "aet");
        this.fifthMenuItem16.Click += new System.EventHandler(this.OnSearchTermsPerDayReportClick);
        // 
        // mainMenuItem27
        // 
        this.mainMenuItem27.Name = "yz";
        resources.ApplyResources(this.mainMenuItem27, "yz");
        this.mainMenuItem27.Click += new System.EventHandler(this.OnSpiderVisitsReportClick);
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
        this.thirdMenuItem14,
        this.eighthMenuItem39,
        this.thirdMenuItem15,
        this.eighthMenuItem40,
        this.seventhMenuItem01,
        this.eighthMenuItem41});
        this.thirdMenuItem13.Name = "abk";
        resources.ApplyResources(this.thirdMenuItem13, "abk");
        // 
        // thirdSeparator02
        // 
        this.thirdSeparator02.Name = "abl";
        resources.ApplyResources(this.thirdSeparator02, "abl");
        // 
        // thirdMenuItem14
        // 
        this.thirdMenuItem14.Name = "abm";
        resources.ApplyResources(this.thirdMenuItem14, "abm");
        this.thirdMenuItem14.Click += new System.EventHandler(this.OnStatusClassesReportClick);
        // 
        // eighthMenuItem39
        // 
        this.eighthMenuItem39.Name = "alu";
        resources.ApplyResources(this.eighthMenuItem39, "alu");
        this.eighthMenuItem39.Click += new System.EventHandler(this.OnStatusCodesReportClick);
        // 
        // thirdMenuItem15
        // 
        this.thirdMenuItem15.Name = "abn";
        resources.ApplyResources(this.thirdMenuItem15, "abn");
        this.thirdMenuItem15.Click += new System.EventHandler(this.OnStatusClassesPerDayReportClick);
        // 
        // eighthMenuItem40
        // 
        this.eighthMenuItem40.Name = "garvedex";
        resources.ApplyResources(this.eighthMenuItem40, "garvedex");
        this.eighthMenuItem40.Click += new System.EventHandler(this.OnStatusCodesPerDayReportClick);
        // 
        // seventhMenuItem01
        // 
        this.seventhMenuItem01.Name = "ahp";
        resources.ApplyResources(this.seventhMenuItem01, "ahp");
        this.seventhMenuItem01.Click += new System.EventHandler(this.OnStatusClassesPerHourReportClick);
        // 
        // eighthMenuItem41
        // 
        this.eighthMenuItem41.Name = "alw";
        resources.ApplyResources(this.eighthMenuItem41, "alw");
        this.eighthMenuItem41.Click += new System.EventHandler(this.OnStatusCodesPerHourReportClick);
        // 
        // sixthMenuItem21
        // 
        this.sixthMenuItem21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem22,
        this.sixthMenuItem28});
        this.sixthMenuItem21.Name = "agl";
        resources.ApplyResources(this.sixthMenuItem21, "agl");
        // 
        // sixthMenuItem22
        // 
        this.sixthMenuItem22.Name = "agm";
        resources.ApplyResources(this.sixthMenuItem22, "agm");
        this.sixthMenuItem22.Click += new System.EventHandler(this.OnUserRequestsPerDayReportClick);
        // 
        // sixthMenuItem28
        // 
        this.sixthMenuItem28.Name = "ags";
        resources.ApplyResources(this.sixthMenuItem28, "ags");
        this.sixthMenuItem28.Click += new System.EventHandler(this.OnAverageTimeTakenPerUserReportClick);
        // 
        // secondMenuItem15
        // 
        this.secondMenuItem15.Name = "aap";
        resources.ApplyResources(this.secondMenuItem15, "aap");
        this.secondMenuItem15.Click += new System.EventHandler(this.OnOperatingSystemsReportClick);
        // 
        // optionsMenuItem
        // 
        this.optionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.thirdMenuItem22,
        this.eighthMenuItem21,
        this.thirdMenuItem23,
        this.eighthMenuItem46});
        this.optionsMenuItem.Name = "abi";
        resources.ApplyResources(this.optionsMenuItem, "abi");
        // 
        // thirdMenuItem22
        // 
        this.thirdMenuItem22.Name = "abu";
        resources.ApplyResources(this.thirdMenuItem22, "abu");
        this.thirdMenuItem22.Click += new System.EventHandler(this.OnBandwidthPerDayChartClick);
        // 
        // eighthMenuItem21
        // 
        this.eighthMenuItem21.Name = "akw";
        resources.ApplyResources(this.eighthMenuItem21, "akw");
        this.eighthMenuItem21.Click += new System.EventHandler(this.OnBandwidthPerHourChartClick);
        // 
        // thirdMenuItem23
        // 
        this.thirdMenuItem23.Name = "abv";
        resources.ApplyResources(this.thirdMenuItem23, "abv");
        this.thirdMenuItem23.Click += new System.EventHandler(this.OnFileTypeBytesPerDayChartClick);
        // 
        // thirdMenuItem21
        // 
        this.thirdMenuItem21.Name = "abt";
        resources.ApplyResources(this.thirdMenuItem21, "abt");
        this.thirdMenuItem21.Click += new System.EventHandler(this.OnFileTypeHitsPerDayChartClick);
        // 
        // thirdMenuItem25
        // 
        this.thirdMenuItem25.Name = "abx";
        resources.ApplyResources(this.thirdMenuItem25, "abx");
        this.thirdMenuItem25.Click += new System.EventHandler(this.OnReferringDomainsPerDayReportClick);
        // 
        // columnsMenuItem
        // 
        this.columnsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem20,
        this.fifthMenuItem13,
        this.fifthSeparator04,
        this.mainMenuItem07,
        this.mainMenuItem08,
        this.eighthMenuItem11,
        this.mainSeparator03,
        this.showAllMenuItem,
        this.mainSeparator10,
        this.browsersMenuItem,
        this.mainMenuItem30,
        this.eighthMenuItem38,
        this.mainMenuItem38,
        this.mainSeparator11,
        this.daysMenuItem,
        this.mainMenuItem29,
        this.seventhMenuItem41,
        this.thirdMenuItem12,
        this.eighthMenuItem28,
        this.sixthMenuItem42,
        this.seventhMenuItem31,
        this.errorsMenuItem,
        this.mainMenuItem24,
        this.bandwidthMenuItem,
        this.sixthMenuItem14,
        this.exitMenuItem,
        this.mainMenuItem33,
        this.eighthMenuItem42});
        this.columnsMenuItem.Name = "xr";
        resources.ApplyResources(this.columnsMenuItem, "xr");
        // 
        // eighthMenuItem20
        // 
        this.eighthMenuItem20.Name = "akv";
        resources.ApplyResources(this.eighthMenuItem20, "akv");
        this.eighthMenuItem20.Click += new System.EventHandler(this.OnCommonMenuClick);
        // 
        // fifthMenuItem13
        // 
        this.fifthMenuItem13.CheckOnClick = true;
        this.fifthMenuItem13.Name = "aeo";
        resources.ApplyResources(this.fifthMenuItem13, "aeo");
        this.fifthMenuItem13.CheckedChanged += new System.EventHandler(this.ToggleStatsFull);
        // 
        // fifthSeparator04
        // 
        this.fifthSeparator04.Name = "aep";
        resources.ApplyResources(this.fifthSeparator04, "aep");
        // 
        // mainMenuItem07
        // 
        this.mainMenuItem07.Name = "xy";
        resources.ApplyResources(this.mainMenuItem07, "xy");
        this.mainMenuItem07.Click += new System.EventHandler(this.OnHitsPerDayStatsClick);
        // 
        // mainMenuItem08
        // 
        this.mainMenuItem08.Name = "xz";
        resources.ApplyResources(this.mainMenuItem08, "xz");
        this.mainMenuItem08.Click += new System.EventHandler(this.ShowBytesPerDay);
        // 
        // eighthMenuItem11
        // 
        this.eighthMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem12,
        this.eighthMenuItem13});
        this.eighthMenuItem11.Name = "akl";
        resources.ApplyResources(this.eighthMenuItem11, "akl");
        // 
        // eighthMenuItem12
        // 
        this.eighthMenuItem12.Name = "akm";
        resources.ApplyResources(this.eighthMenuItem12, "akm");
        this.eighthMenuItem12.Click += new System.EventHandler(this.OnStatusClassesPerDayStatsClick);
        // 
        // eighthMenuItem13
        // 
        this.eighthMenuItem13.Name = "akn";
        resources.ApplyResources(this.eighthMenuItem13, "akn");
        this.eighthMenuItem13.Click += new System.EventHandler(this.ShowStatusCodesPerDay);
        // 
        // mainSeparator03
        // 
        this.mainSeparator03.Name = "ya";
        resources.ApplyResources(this.mainSeparator03, "ya");
        // 
        // showAllMenuItem
        // 
        this.showAllMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem05,
        this.sixthMenuItem06,
        this.sixthMenuItem07,
        this.sixthMenuItem08,
        this.sixthMenuItem09,
        this.sixthMenuItem10,
        this.sixthMenuItem11,
        this.sixthMenuItem12,
        this.sixthMenuItem13,
        this.eighthMenuItem10,
        this.sixthMenuItem20});
        this.showAllMenuItem.Name = "afq";
        resources.ApplyResources(this.showAllMenuItem, "afq");
        // 
        // sixthMenuItem05
        // 
        this.sixthMenuItem05.Name = "afr";
        resources.ApplyResources(this.sixthMenuItem05, "afr");
        this.sixthMenuItem05.Click += new System.EventHandler(this.ShowTopClientErrorRequests);
        // 
        // sixthMenuItem06
        // 
        this.sixthMenuItem06.Name = "afs";
        resources.ApplyResources(this.sixthMenuItem06, "afs");
        this.sixthMenuItem06.Click += new System.EventHandler(this.ShowTopClientErrorIps);
        // 
        // sixthMenuItem07
        // 
        this.sixthMenuItem07.Name = "aft";
        resources.ApplyResources(this.sixthMenuItem07, "aft");
        this.sixthMenuItem07.Click += new System.EventHandler(this.OnTopCountriesStatsClick);
        // 
        // sixthMenuItem08
        // 
        this.sixthMenuItem08.Name = "afu";
        resources.ApplyResources(this.sixthMenuItem08, "afu");
        this.sixthMenuItem08.Click += new System.EventHandler(this.OnStatsIpClick);
        // 
        // sixthMenuItem09
        // 
        this.sixthMenuItem09.Name = "afv";
        resources.ApplyResources(this.sixthMenuItem09, "afv");
        this.sixthMenuItem09.Click += new System.EventHandler(this.OnTopRequestsStatsClick);
        // 
        // sixthMenuItem10
        // 
        this.sixthMenuItem10.Name = "afw";
        resources.ApplyResources(this.sixthMenuItem10, "afw");
        this.sixthMenuItem10.Click += new System.EventHandler(this.OnTopClientErrorRequestsStatsClick);
        // 
        // sixthMenuItem11
        // 
        this.sixthMenuItem11.Name = "afx";
        resources.ApplyResources(this.sixthMenuItem11, "afx");
        this.sixthMenuItem11.Click += new System.EventHandler(this.ShowTopReferrers);
        // 
        // sixthMenuItem12
        // 
        this.sixthMenuItem12.Name = "afy";
        resources.ApplyResources(this.sixthMenuItem12, "afy");
        this.sixthMenuItem12.Click += new System.EventHandler(this.ShowTopReferrerDomains);
        // 
        // sixthMenuItem13
        // 
        this.sixthMenuItem13.Name = "afz";
        resources.ApplyResources(this.sixthMenuItem13, "afz");
        this.sixthMenuItem13.Click += new System.EventHandler(this.ShowTopUserAgents);
        // 
        // eighthMenuItem10
        // 
        this.eighthMenuItem10.Name = "akk";
        resources.ApplyResources(this.eighthMenuItem10, "akk");
        this.eighthMenuItem10.Click += new System.EventHandler(this.ShowTopBrowsers);
        // 
        // sixthMenuItem20
        // 
        this.sixthMenuItem20.Name = "agk";
        resources.ApplyResources(this.sixthMenuItem20, "agk");
        this.sixthMenuItem20.Click += new System.EventHandler(this.ShowTopUsers);
        // 
        // mainSeparator10
        // 
        this.mainSeparator10.Name = "zd";
        resources.ApplyResources(this.mainSeparator10, "zd");
        // 
        // browsersMenuItem
        // 
        this.browsersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.seventhMenuItem04,
        this.seventhMenuItem05,
        this.eighthSeparator01,
        this.eighthMenuItem22,
        this.eighthMenuItem23,
        this.eighthSeparator02,
        this.eighthMenuItem24});
        this.browsersMenuItem.Name = "ahr";
        resources.ApplyResources(this.browsersMenuItem, "ahr");
        // 
        // seventhMenuItem04
        // 
        this.seventhMenuItem04.Name = "ahs";
        resources.ApplyResources(this.seventhMenuItem04, "ahs");
        this.seventhMenuItem04.Click += new System.EventHandler(this.ShowRobotsTxtIps);
        // 
        // seventhMenuItem05
        // 
        this.seventhMenuItem05.Name = "aht";
        resources.ApplyResources(this.seventhMenuItem05, "aht");
        this.seventhMenuItem05.Click += new System.EventHandler(this.ShowRobotsTxtIpsAlternateTitle);
        // 
        // eighthSeparator01
        // 
        this.eighthSeparator01.Name = "ala";
        resources.ApplyResources(this.eighthSeparator01, "ala");
        // 
        // eighthMenuItem22
        // 
        this.eighthMenuItem22.Name = "akx";
        resources.ApplyResources(this.eighthMenuItem22, "akx");
        this.eighthMenuItem22.Click += new System.EventHandler(this.ShowRobotsTxtUserAgents);
        // 
        // eighthMenuItem23
        // 
        this.eighthMenuItem23.Name = "aky";
        resources.ApplyResources(this.eighthMenuItem23, "aky");
        this.eighthMenuItem23.Click += new System.EventHandler(this.ShowBotUserAgents);
        // 
        // eighthSeparator02
        // 
        this.eighthSeparator02.Name = "alb";
        resources.ApplyResources(this.eighthSeparator02, "alb");
        // 
        // eighthMenuItem24
        // 
        this.eighthMenuItem24.Name = "akz";
        resources.ApplyResources(this.eighthMenuItem24, "akz");
        this.eighthMenuItem24.Click += new System.EventHandler(this.ShowHitsPerBot);
        // 
        // mainMenuItem30
        // 
        this.mainMenuItem30.Name = "zc";
        resources.ApplyResources(this.mainMenuItem30, "zc");
        this.mainMenuItem30.Click += new System.EventHandler(this.ShowIpsInCountry);
        // 
        // eighthMenuItem38
        // 
        this.eighthMenuItem38.Name = "alt";
        resources.ApplyResources(this.eighthMenuItem38, "alt");
        this.eighthMenuItem38.Click += new System.EventHandler(this.ShowIpsInCity);
        // 
        // mainMenuItem38
        // 
        this.mainMenuItem38.Name = "zr";
        resources.ApplyResources(this.mainMenuItem38, "zr");
        this.mainMenuItem38.Click += new System.EventHandler(this.OnErrorAddressesStatsClick);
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
        // mainMenuItem29
        // 
        this.mainMenuItem29.Name = "zb";
        resources.ApplyResources(this.mainMenuItem29, "zb");
        this.mainMenuItem29.Click += new System.EventHandler(this.ShowFileTypesPerDay);
        // 
        // seventhMenuItem41
        // 
        this.seventhMenuItem41.Name = "ajj";
        resources.ApplyResources(this.seventhMenuItem41, "ajj");
        this.seventhMenuItem41.Click += new System.EventHandler(this.ShowHitsPerIp);
        // 
        // thirdMenuItem12
        // 
        this.thirdMenuItem12.Name = "abj";
        resources.ApplyResources(this.thirdMenuItem12, "abj");
        this.thirdMenuItem12.Click += new System.EventHandler(this.ShowIpVersionsPerDay);
        // 
        // eighthMenuItem28
        // 
        this.eighthMenuItem28.Name = "ali";
        resources.ApplyResources(this.eighthMenuItem28, "ali");
        this.eighthMenuItem28.Click += new System.EventHandler(this.ShowIpHostNames);
        // 
        // sixthMenuItem42
        // 
        this.sixthMenuItem42.Name = "ahi";
        resources.ApplyResources(this.sixthMenuItem42, "ahi");
        this.sixthMenuItem42.Click += new System.EventHandler(this.ShowHitsPerUrl);
        // 
        // seventhMenuItem31
        // 
        this.seventhMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.seventhMenuItem32,
        this.seventhMenuItem33,
        this.seventhMenuItem34});
        this.seventhMenuItem31.Name = "aiy";
        resources.ApplyResources(this.seventhMenuItem31, "aiy");
        // 
        // seventhMenuItem32
        // 
        this.seventhMenuItem32.Name = "aiz";
        resources.ApplyResources(this.seventhMenuItem32, "aiz");
        this.seventhMenuItem32.Click += new System.EventHandler(this.ShowExternalReferrers);
        // 
        // seventhMenuItem33
        // 
        this.seventhMenuItem33.Name = "aja";
        resources.ApplyResources(this.seventhMenuItem33, "aja");
        this.seventhMenuItem33.Click += new System.EventHandler(this.ShowReferringSites);
        // 
        // seventhMenuItem34
        // 
        this.seventhMenuItem34.Name = "ajb";
        resources.ApplyResources(this.seventhMenuItem34, "ajb");
        this.seventhMenuItem34.Click += new System.EventHandler(this.ShowHotlinkingReferrers);
        // 
        // errorsMenuItem
        // 
        this.errorsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.seventhMenuItem12,
        this.seventhMenuItem13,
        this.seventhMenuItem50,
        this.seventhMenuItem49,
        this.seventhSeparator09,
        this.seventhMenuItem51});
        this.errorsMenuItem.Name = "aia";
        resources.ApplyResources(this.errorsMenuItem, "aia");
        // 
        // seventhMenuItem12
        // 
        this.seventhMenuItem12.Name = "aib";
        resources.ApplyResources(this.seventhMenuItem12, "aib");
        this.seventhMenuItem12.Click += new System.EventHandler(this.ShowTopRequestsWithoutParameters);
        // 
        // seventhMenuItem13
        // 
        this.seventhMenuItem13.Name = "aic";
        resources.ApplyResources(this.seventhMenuItem13, "aic");
        this.seventhMenuItem13.Click += new System.EventHandler(this.ShowTopDirectories);
        // 
        // seventhMenuItem50
        // 
        this.seventhMenuItem50.Name = "ajx";
        resources.ApplyResources(this.seventhMenuItem50, "ajx");
        this.seventhMenuItem50.Click += new System.EventHandler(this.ShowHitsPerRequestAndIp);
        // 
        // seventhMenuItem49
        // 
        this.seventhMenuItem49.Name = "ajw";
        resources.ApplyResources(this.seventhMenuItem49, "ajw");
        this.seventhMenuItem49.Click += new System.EventHandler(this.ShowHitsPerDirectoryAndIp);
        // 
        // seventhSeparator09
        // 
        this.seventhSeparator09.Name = "ajy";
        resources.ApplyResources(this.seventhSeparator09, "ajy");
        // 
        // seventhMenuItem51
        // 
        this.seventhMenuItem51.Name = "ajz";
        resources.ApplyResources(this.seventhMenuItem51, "ajz");
        this.seventhMenuItem51.Click += new System.EventHandler(this.ShowRequestsFromExternalReferrers);
        // 
        // mainMenuItem24
        // 
        this.mainMenuItem24.Name = "yv";
        resources.ApplyResources(this.mainMenuItem24, "yv");
        this.mainMenuItem24.Click += new System.EventHandler(this.ShowSearchTerms);
        // 
        // bandwidthMenuItem
        // 
        this.bandwidthMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem45,
        this.sixthMenuItem46});
        this.bandwidthMenuItem.Name = "ahk";
        resources.ApplyResources(this.bandwidthMenuItem, "ahk");
        // 
        // sixthMenuItem45
        // 
        this.sixthMenuItem45.Name = "ahl";
        resources.ApplyResources(this.sixthMenuItem45, "ahl");
        this.sixthMenuItem45.Click += new System.EventHandler(this.ShowBytesPerUser);
        // 
        // sixthMenuItem46
        // 
        this.sixthMenuItem46.Name = "ahm";
        resources.ApplyResources(this.sixthMenuItem46, "ahm");
        this.sixthMenuItem46.Click += new System.EventHandler(this.ShowBytesPerRequest);
        // 
        // sixthMenuItem14
        // 
        this.sixthMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem15,
        this.sixthMenuItem16});
        this.sixthMenuItem14.Name = "aga";
        resources.ApplyResources(this.sixthMenuItem14, "aga");
        // 
        // sixthMenuItem15
        // 
        this.sixthMenuItem15.Name = "agb";
        resources.ApplyResources(this.sixthMenuItem15, "agb");
        this.sixthMenuItem15.Click += new System.EventHandler(this.ShowTimeTakenPerUser);
        // 
        // sixthMenuItem16
        // 
        this.sixthMenuItem16.Name = "agc";
        resources.ApplyResources(this.sixthMenuItem16, "agc");
        this.sixthMenuItem16.Click += new System.EventHandler(this.ShowTimeTakenPerRequest);
        // 
        // exitMenuItem
        // 
        this.exitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sixthMenuItem40,
        this.thirdMenuItem17,
        this.thirdMenuItem18,
        this.thirdMenuItem19,
        this.thirdMenuItem20,
        this.sixthMenuItem41});
        this.exitMenuItem.Name = "abo";
        resources.ApplyResources(this.exitMenuItem, "abo");
        // 
        // sixthMenuItem40
        // 
        this.sixthMenuItem40.Name = "ahg";
        resources.ApplyResources(this.sixthMenuItem40, "ahg");
        this.sixthMenuItem40.Click += new System.EventHandler(this.ShowDistinctCountries);
        // 
        // thirdMenuItem17
        // 
        this.thirdMenuItem17.Name = "abp";
        resources.ApplyResources(this.thirdMenuItem17, "abp");
        this.thirdMenuItem17.Click += new System.EventHandler(this.ShowDistinctIps);
        // 
        // thirdMenuItem18
        // 
        this.thirdMenuItem18.Name = "abq";
        resources.ApplyResources(this.thirdMenuItem18, "abq");
        this.thirdMenuItem18.Click += new System.EventHandler(this.ShowDistinctRequests);
        // 
        // thirdMenuItem19
        // 
        this.thirdMenuItem19.Name = "abr";
        resources.ApplyResources(this.thirdMenuItem19, "abr");
        this.thirdMenuItem19.Click += new System.EventHandler(this.ShowDistinctReferrers);
        // 
        // thirdMenuItem20
        // 
        this.thirdMenuItem20.Name = "abs";
        resources.ApplyResources(this.thirdMenuItem20, "abs");
        this.thirdMenuItem20.Click += new System.EventHandler(this.ShowDistinctUserAgents);
        // 
        // sixthMenuItem41
        // 
        this.sixthMenuItem41.Name = "ahh";
        resources.ApplyResources(this.sixthMenuItem41, "ahh");
        this.sixthMenuItem41.Click += new System.EventHandler(this.ShowDistinctUsers);
        // 
        // mainMenuItem33
        // 
        this.mainMenuItem33.Name = "zm";
        resources.ApplyResources(this.mainMenuItem33, "zm");
        this.mainMenuItem33.Click += new System.EventHandler(this.ShowVisitsPerIp);
        // 
        // eighthMenuItem42
        // 
        this.eighthMenuItem42.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem43,
        this.eighthMenuItem44,
        this.eighthMenuItem45});
        this.eighthMenuItem42.Name = "alx";
        resources.ApplyResources(this.eighthMenuItem42, "alx");
        // 
        // eighthMenuItem43
        // 
        this.eighthMenuItem43.Name = "aly";
        resources.ApplyResources(this.eighthMenuItem43, "aly");
        this.eighthMenuItem43.Click += new System.EventHandler(this.ShowHitsPerVirtualHost);
        // 
        // eighthMenuItem44
        // 
        this.eighthMenuItem44.Name = "alz";
        resources.ApplyResources(this.eighthMenuItem44, "alz");
        this.eighthMenuItem44.Click += new System.EventHandler(this.ShowVisitsPerVirtualHost);
        // 
        // eighthMenuItem45
        // 
        this.eighthMenuItem45.Name = "ama";
        resources.ApplyResources(this.eighthMenuItem45, "ama");
        this.eighthMenuItem45.Click += new System.EventHandler(this.ShowBytesPerVirtualHost);
        // 
        // eighthMenuItem31
        // 
        this.eighthMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eighthMenuItem34,
        this.eighthMenuItem33,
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
        this.eighthMenuItem34.Click += new System.EventHandler(this.OnCommonMenuClick);
        // 
        // eighthMenuItem33
        // 
        this.eighthMenuItem33.CheckOnClick = true;
        this.eighthMenuItem33.Name = "aln";
        resources.ApplyResources(this.eighthMenuItem33, "aln");
        this.eighthMenuItem33.CheckedChanged += new System.EventHandler(this.ToggleGraphFull);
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
        this.eighthMenuItem32.Click += new System.EventHandler(this.HighlightAllAsync);
        // 
        // eighthMenuItem35
        // 
        this.eighthMenuItem35.Name = "alq";
        resources.ApplyResources(this.eighthMenuItem35, "alq");
        this.eighthMenuItem35.Click += new System.EventHandler(this.HighlightAllAsync);
        // 
        // viewMenuItem
        // 
        this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.trayMenuItem05,
        this.mainMenuItem14,
        this.helpMenuItem,
        this.mainMenuItem28,
        this.fifthMenuItem27,
        this.firstSeparator,
        this.mainMenuItem06,
        this.fileOpenMenuItem2,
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
        // mainMenuItem14
        // 
        this.mainMenuItem14.Name = "yk";
        resources.ApplyResources(this.mainMenuItem14, "yk");
        this.mainMenuItem14.Click += new System.EventHandler(this.OnLicencePage);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "wv";
        resources.ApplyResources(this.helpMenuItem, "wv");
        this.helpMenuItem.Click += new System.EventHandler(this.OnInformationPage);
        // 
        // mainMenuItem28
        // 
        this.mainMenuItem28.Name = "za";
        resources.ApplyResources(this.mainMenuItem28, "za");
        this.mainMenuItem28.Click += new System.EventHandler(this.OnNewsPage);
        // 
        // fifthMenuItem27
        // 
        this.fifthMenuItem27.Name = "afi";
        resources.ApplyResources(this.fifthMenuItem27, "afi");
        this.fifthMenuItem27.Click += new System.EventHandler(this.OpenWebsite);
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
        this.mainMenuItem06.Click += new System.EventHandler(this.OnCommonMenuClick);
        // 
        // fileOpenMenuItem2
        // 
        this.fileOpenMenuItem2.Name = "xs";
        resources.ApplyResources(this.fileOpenMenuItem2, "xs");
        this.fileOpenMenuItem2.Click += new System.EventHandler(this.EnterRegistrationKey);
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
        this.mainMenuItem10,
        this.mainMenuItem31,
        this.mainSeparator05,
        this.trayMenuItem01,
        this.pageMenuItem04,
        this.trayMenuItem02,
        this.mainMenuItem16,
        this.mainSeparator07,
        this.mainMenuItem12,
        this.mainMenuItem13});
        this.trayContextMenu.Name = "wp";
        resources.ApplyResources(this.trayContextMenu, "wp");
        // 
        // mainMenuItem10
        // 
        this.mainMenuItem10.Name = "yd";
        resources.ApplyResources(this.mainMenuItem10, "yd");
        this.mainMenuItem10.Click += new System.EventHandler(this.OnViewRowWebReferrer);
        // 
        // mainMenuItem31
        // 
        this.mainMenuItem31.Name = "zi";
        resources.ApplyResources(this.mainMenuItem31, "zi");
        this.mainMenuItem31.Click += new System.EventHandler(this.OnIPLocator);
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
        this.trayMenuItem01.Click += new System.EventHandler(this.OnViewRowMenu);
        // 
        // pageMenuItem04
        // 
        this.pageMenuItem04.Name = "xg";
        resources.ApplyResources(this.pageMenuItem04, "xg");
        this.pageMenuItem04.Click += new System.EventHandler(this.OnViewRowMenuReferrer);
        // 
        // trayMenuItem02
        // 
        this.trayMenuItem02.Name = "wr";
        resources.ApplyResources(this.trayMenuItem02, "wr");
        this.trayMenuItem02.Click += new System.EventHandler(this.OnViewRowMenuRequest);
        // 
        // mainMenuItem16
        // 
        this.mainMenuItem16.Name = "ym";
        resources.ApplyResources(this.mainMenuItem16, "ym");
        this.mainMenuItem16.Click += new System.EventHandler(this.OnViewRowMenuUserAgent);
        // 
        // mainSeparator07
        // 
        this.mainSeparator07.Name = "yh";
        resources.ApplyResources(this.mainSeparator07, "yh");
        // 
        // mainMenuItem12
        // 
        this.mainMenuItem12.Name = "yi";
        resources.ApplyResources(this.mainMenuItem12, "yi");
        this.mainMenuItem12.Click += new System.EventHandler(this.OnViewRowRequestFilter);
        // 
        // mainMenuItem13
        // 
        this.mainMenuItem13.Name = "yj";
        resources.ApplyResources(this.mainMenuItem13, "yj");
        this.mainMenuItem13.Click += new System.EventHandler(this.OnViewRowIPRequestFilter);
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
        this.pageMenuItem01,
        this.pageMenuItem02});
        this.pageContextMenu.Name = "xa";
        resources.ApplyResources(this.pageContextMenu, "xa");
        // 
        // pageMenuItem01
        // 
        this.pageMenuItem01.Name = "xb";
        resources.ApplyResources(this.pageMenuItem01, "xb");
        this.pageMenuItem01.Click += new System.EventHandler(this.OnTrayIconDoubleClick);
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
        // eighthMenuItem46
        // 
        this.eighthMenuItem46.Name = "amb";
        resources.ApplyResources(this.eighthMenuItem46, "amb");
        this.eighthMenuItem46.Click += new System.EventHandler(this.OnVhostBytesPerDayChartClick);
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
