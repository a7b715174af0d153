/*
 * Shows a fixed-size About dialog whose label reads "Version " plus the given text.
 */
using System.Windows.Forms;

namespace CacheRight
{
    public partial class About : Form
    {
        public About(string version)
        {
            InitializeComponent();
            this.versionLabel.Text = "Version " + version;
        }
    }
}
