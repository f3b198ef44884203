using System;
using System.Windows.Forms;

namespace FrmPUB
{
    /// <summary>
    /// The base of every screen: Form_Load runs on Load and FrmBase_FormClosing on FormClosing,
    /// so a screen overrides them (calling the base) instead of wiring the events.
    /// </summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            this.Load += new EventHandler(Form_Load);
            this.FormClosing += new FormClosingEventHandler(FrmBase_FormClosing);
        }

        protected virtual void Form_Load(object sender, EventArgs e)
        {
        }

        protected virtual void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
