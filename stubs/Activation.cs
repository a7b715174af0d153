// Stand-in for the activation (licence) client and its activation server, which cannot be had
// here. The server always refuses: nothing is ever activated, and no key, setting or date
// changes that.
using System.Windows.Forms;

namespace Melvevio
{
    public class Activation
    {
        /// <summary>
        /// The user's choice in the last RunActivation: 1 is exit, anything else is back to the
        /// settings.
        /// </summary>
        public int m_RetAction;

        public bool IsActivated()
        {
            return false;
        }

        public void RunActivation()
        {
            DialogResult result = MessageBox.Show("The activation server refused to activate CacheRight.\r\n\r\nClick OK to return to the settings, or Cancel to exit.", "CacheRight Activation", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            m_RetAction = (result == DialogResult.Cancel) ? 1 : 0;
        }
    }
}
