using System.Windows.Forms;

namespace HK.Controls.LookUpControl
{
    /// <summary>
    /// The base of the lookup controls: the LookUpClose event.
    /// </summary>
    public class UCLookUpBase : UserControl
    {
        public delegate void LookUpClosed(object sender, LookUpEventArgs e);

        /// <summary>Raised after the user closed the popup with a choice.</summary>
        public event LookUpClosed LookUpClose;

        protected void OnLookUpClose()
        {
            LookUpClose?.Invoke(this, new LookUpEventArgs());
        }
    }
}
