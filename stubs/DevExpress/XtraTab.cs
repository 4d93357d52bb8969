// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage) and DevExpress.XtraTab.ViewInfo,
// which no registry serves. Thin subclasses of TabControl/TabPage with the members the program
// calls. A page is closed by the close gesture, which raises CloseButtonClick with the page:
// a middle click on its header, or Ctrl+F4 for the selected page (when ClosePageButtonShowMode is
// InAllTabPageHeaders). The skin name is kept as a value and changes nothing.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabPage : TabPage
    {
        /// <summary>Text shown when the mouse rests on the page's header.</summary>
        public string Tooltip {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage reportedPage;

        public XtraTabControl() {
            LookAndFeel = new UserLookAndFeel();
            ShowToolTips = true;
        }

        /// <summary>Raised whenever another page (or none) becomes the selected one.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>Raised by the close gesture; the args are a ClosePageButtonEventArgs.</summary>
        public event EventHandler CloseButtonClick;

        public UserLookAndFeel LookAndFeel { get; private set; }

        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public XtraTabPage SelectedTabPage {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(false); }

        // TabControl does not report the first page added or the last one removed as a change of
        // selection, so every change is checked against the page last reported.
        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            ReportSelectedPage();
        }

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            ReportSelectedPage();
        }

        protected override void OnControlRemoved(ControlEventArgs e) {
            base.OnControlRemoved(e);
            // TabControl may still name the removed page as selected here: once the window exists,
            // the selection is read after the removal has settled.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ReportSelectedPage));
            else
                ReportSelectedPage();
        }

        private void ReportSelectedPage() {
            XtraTabPage page = SelectedTabPage;
            if (page != null && !TabPages.Contains(page))
                page = null;
            if (page == reportedPage)
                return;
            reportedPage = page;
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs(page));
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Middle)
                return;
            for (int i = 0; i < TabCount; i++) {
                if (GetTabRect(i).Contains(e.Location)) {
                    ClosePage(TabPages[i] as XtraTabPage);
                    return;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == (Keys.Control | Keys.F4) && ClosePage(SelectedTabPage))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool ClosePage(XtraTabPage page) {
            if (page == null || ClosePageButtonShowMode != ClosePageButtonShowMode.InAllTabPageHeaders || CloseButtonClick == null)
                return false;
            CloseButtonClick(this, new ClosePageButtonEventArgs(page));
            return true;
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page) { Page = page; }

        /// <summary>The page whose close gesture was made.</summary>
        public XtraTabPage Page { get; private set; }
    }
}
