// Stand-in for DevExpress (namespace DevExpress.XtraTab): XtraTabControl and XtraTabPage on the
// WinForms TabControl/TabPage. Written from the project's callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pendingPage;

        [Browsable(false)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                // The designer names the page before adding the pages.
                if (value != null && !TabPages.Contains(value)) pendingPage = value;
                else SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pendingPage != null && e.Control == pendingPage)
            {
                pendingPage = null;
                SelectedTab = (TabPage)e.Control;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
