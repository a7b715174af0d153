/*
 * Lists the web server's sites in a tree and lets the user edit two flags per site, "disable" and
 * "override", plus a set of defaults, all kept in the HKLM registry. The web site list is fetched
 * in the constructor by one of two helpers, chosen by OS major version. LoadSettings then turns
 * the registry into siteList, where index 0 is the defaults and each later index is one site.
 * LoadSites builds the tree, storing each node's siteList index in its Tag. Selection events move
 * the checkbox values in and out of the entry at curSite, and Shift or Control selection marks
 * other nodes as targets. OK and Apply copy the current entry's flags onto those targets and write
 * everything back with SaveSettings. The applyOverride flag keeps the code's own control updates
 * from enabling Apply, and the window and column widths are saved on close and restored at start.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using LidorSystems.IntegralUI.Lists;
using Melvevio;

namespace CacheRight
{
    public partial class CacheRightForm : Form
    {
        /// <summary>
        /// Read from the registry by LoadSettings and passed to the About dialog.
        /// </summary>
        private string version = "";
        /// <summary>
        /// Install folder read by LoadSettings and given a trailing backslash, so help,
        /// documentation and syntax checker paths are built by appending a bare file name.
        /// </summary>
        private string progFiles = "";
        /// <summary>
        /// While true, EnableApply does nothing. It starts true so that CheckedChanged events
        /// raised during construction leave Apply disabled, and the code sets it around each
        /// LoadSite call for the same reason.
        /// </summary>
        private bool applyOverride = true;
        /// <summary>
        /// Shared instance that supplies the registry key names, the activation object and the web
        /// info helpers.
        /// </summary>
        private Global g = Global.GetInstance();
        /// <summary>
        /// Holds SiteSettings entries: index 0 is the defaults, and indexes 1..n follow the web
        /// info order. Tree node Tags and curSite are indexes into this list.
        /// </summary>
        private ArrayList siteList = new ArrayList();
        private bool win2k;
        // -1 until the first selection, so that selecting the defaults first also loads them.
        private int curSite = -1;
        /// <summary>
        /// Set when the registry value is "1". When set, SaveSettings also copies the sites subtree
        /// to the WOW registry path, even on OS major version 5.
        /// </summary>
        private bool Is32bitApp;

        /// <summary>
        /// The web info must be fetched before LoadSettings reads it, and LoadSettings must run
        /// before LoadSites, because the tree is built from siteList.
        /// </summary>
        public CacheRightForm()
        {
            InitializeComponent();
            // Once the product is activated, the button that would run activation opens the About
            // box instead.
            if (g.act.IsActivated())
            {
                activateAbout.Text = "A&bout...";
            }
            win2k = (Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor == 0);

            // OS major version 6 or later uses one helper and older versions use another. Both
            // fill a webInfo list, which LoadSettings later reads using the same version test.
            bool GetWebFolderInfoRes = Global.os.Version.Major >= 6 ? Global.GetInstance().p80util.GetWebFolderInfo(true) : Global.GetInstance().metaUtl.GetWebFolderInfo();
            if (!GetWebFolderInfoRes)
            {
                MessageBox.Show("IIS must be installed to use httpZip.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Without the sites there is nothing to edit, so the form closes as soon as it loads.
                this.Load += delegate { this.Close(); };
            }
            else
            {
                LoadSettings();
                InitResizeData();
                LoadSites();
            }
            // From this point on, user changes to the checkboxes enable Apply.
            applyOverride = false;
        }

        /// <summary>
        /// Rebuilds siteList from the registry; it is also called again after an import. A site
        /// with no registry key gets the default flags, and its key is created and written at once
        /// so that SaveSettings can later open it.
        /// </summary>
        private void LoadSettings()
        {
            RegistryKey rkey;
            SiteSettings site;

            rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey);
            Is32bitApp = rkey.GetValue(g.Is32bitApp).ToString() == "1";
            version = rkey.GetValue(g.versionKey).ToString();
            progFiles = rkey.GetValue(g.progFilesKey).ToString();
            rkey.Close();
            // Ensures a trailing separator, e.g. "C:\Prog" becomes "C:\Prog\".
            if (progFiles[progFiles.Length - 1] != '\\')
            {
                progFiles += '\\';
            }
            // Clearing first keeps a reload from adding duplicates, and the defaults must land at
            // index 0 before any site is added.
            siteList.Clear();
            rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey + "\\Default site");
            site = new SiteSettings("", "", "", rkey);
            rkey.Close();
            siteList.Add(site);
            ArrayList webInfo = Global.os.Version.Major >= 6 ? Global.GetInstance().p80util.webInfo : Global.GetInstance().metaUtl.webInfo;
            foreach (MetabaseUtl.WebEntry web in webInfo)
            {
                string skey = g.rootSubKey + "\\Sites\\" + web.name;
                rkey = Registry.LocalMachine.OpenSubKey(skey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                // The path is stored with backslashes, e.g. "c:/web/root" becomes "c:\web\root",
                // so that "\rules.cr" can be appended in edit_Click and validate_Click.
                web.path = web.path.Replace('/', '\\');
                if (rkey != null)
                {
                    site = new SiteSettings(web.name, web.comment, web.path, rkey);
                }
                else
                {
                    // A new site inherits its flags from the defaults entry, which is why that
                    // entry is loaded first.
                    site = new SiteSettings(web.name, web.comment, web.path, (SiteSettings)siteList[0]);
                    rkey = Registry.LocalMachine.CreateSubKey(skey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    site.Save(rkey);
                }
                rkey.Close();
                siteList.Add(site);
            }
        }

        /// <summary>
        /// Writes every siteList entry back. Index 0 goes to "Default site" and each other entry
        /// goes to Sites\&lt;id&gt;, a key that LoadSettings made sure exists.
        /// </summary>
        private void SaveSettings()
        {
            RegistryKey rkey;

            rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey + "\\Default site", RegistryKeyPermissionCheck.ReadWriteSubTree);
            SiteSettings site = (SiteSettings)siteList[0];
            site.Save(rkey);
            rkey.Close();
            for (int i = 1; i < siteList.Count; i++)
            {
                site = (SiteSettings)siteList[i];
                rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey + "\\Sites\\" + site.id, RegistryKeyPermissionCheck.ReadWriteSubTree);
                site.Save(rkey);
                rkey.Close();
            }

            // On OS major version above 5, or when the 32-bit flag is set, the vsites subtree is
            // mirrored to the WOW root path.
            if (Environment.OSVersion.Version.Major > 5 || Is32bitApp)
            {
                var registryUtil = new Melvevio.IIS7ConifgUitlRegistry.RegistryUtil();
                registryUtil.CpyRegfolderFrmTo(g.rootSubKey + g.vsites, g.WOW_rootSubKey + g.vsites);
            }

            RegistryKey ekey = Registry.LocalMachine.OpenSubKey(g.rootSubKey + "\\EKey", true);
            // Flips the state value: a stored "1" becomes 0 and anything else becomes 1, so each
            // save changes it.
            ekey.SetValue(g.eStateKey, ekey.GetValue(g.eStateKey).ToString() == "1" ? 0 : 1);
            ekey.Close();
        }

        private ResizeDim resizeDim;

        /// <summary>
        /// Records the designer layout as fixed distances: the initial height, the minimum width,
        /// the list's left margin, the gap between list and tabs, the margin right of the tabs,
        /// both title widths, and each button's distance from the right edge. It then restores the
        /// saved sizes.
        /// </summary>
        private void InitResizeData()
        {
            resizeDim = new ResizeDim(
                this.Height,
                g.minWidth,
                this.sites.Left,
                this.tabs.Left - this.sites.Right,
                this.Width - this.tabs.Right,
                this.leftTitle.Width,
                this.rightTitle.Width,
                this.Width - this.ok.Left,
                this.Width - this.cancel.Left,
                this.Width - this.apply.Left);

            RegistryKey rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey);
            string size = rkey.GetValue(g.sizesKey).ToString();
            rkey.Close();
            // The saved value has the form "width col0 col1 col2", e.g. "800 200 60 27", which
            // sets Width to 800 and the three column widths. Any other number of parts is ignored.
            // Setting Width raises Resize, and resizeDim already exists by then, so the controls
            // are laid out for the restored width.
            if (size != "")
            {
                string[] w = size.Split(' ');
                if (w.Length == 4)
                {
                    this.Width = int.Parse(w[0]);
                    this.sites.Columns[0].Width = int.Parse(w[1]);
                    this.sites.Columns[1].Width = int.Parse(w[2]);
                    this.sites.Columns[2].Width = int.Parse(w[3]);
                }
            }
        }

        /// <summary>
        /// Shows siteList[curSite] in the controls. The checkbox means "enabled", so it is the
        /// inverse of disable. The defaults entry has no folder, so the rules file controls are
        /// disabled for it. Setting Checked raises CheckedChanged, so callers set applyOverride
        /// around this call.
        /// </summary>
        private void LoadSite()
        {
            SiteSettings site = (SiteSettings)siteList[curSite];
            string sname = (curSite == 0) ? "Default Settings" : site.name;
            this.disable.Text = "Enable CacheRight for " + sname;
            this.disable.Checked = !site.disable;
            this.overide.Checked = site.overide;
            this.path.Text = site.path;
            this.edit.Enabled = (curSite != 0);
            this.validate.Enabled = (curSite != 0);
            this.ccLabel.Enabled = (curSite != 0);
            this.ccGroupBox.Enabled = (curSite != 0);
        }

        /// <summary>
        /// In-memory flags for one site or for the defaults. id is the registry subkey name under
        /// Sites, name is the text shown in the tree, and path is the site folder. Flags are stored
        /// as "1" or "0", and any other stored value loads as false.
        /// </summary>
        private class SiteSettings
        {
            public string id;
            public string name;
            public string path;
            public bool disable;
            public bool overide;
            private Global g = Global.GetInstance();

            public SiteSettings(string id, string name, string path, SiteSettings site)
            {
                this.id = id;
                this.name = name;
                this.path = path;
                Copy(site);
            }

            public SiteSettings(string id, string name, string path, RegistryKey key)
            {
                this.id = id;
                this.name = name;
                this.path = path;
                Load(key);
            }

            /// <summary>
            /// Copies only the two flags and leaves id, name and path alone; OK and Apply use this
            /// to push one site's settings onto others.
            /// </summary>
            public void Copy(SiteSettings site)
            {
                this.disable = site.disable;
                this.overide = site.overide;
            }

            public void Load(RegistryKey key)
            {
                this.disable = key.GetValue(g.disableKey).ToString() == "1";
                this.overide = key.GetValue(g.overrideKey).ToString() == "1";
            }

            public void Save(RegistryKey key)
            {
                key.SetValue(g.disableKey, this.disable ? "1" : "0");
                key.SetValue(g.overrideKey, this.overide ? "1" : "0");
            }
        }

        /// <summary>
        /// Rebuilds the tree. Node 0 is the defaults (Tag 0), and node 1 is a container that cannot
        /// be selected. Its children are added in siteList order, so child k has Tag k+1, which
        /// disable_CheckedChanged relies on when it indexes Nodes[curSite - 1].
        /// </summary>
        private void LoadSites()
        {
            TreeListViewNode node;
            TreeListViewSubItem subitem;

            this.sites.SuspendUpdate();

            // Site tree
            sites.Nodes.Clear();
            node = new TreeListViewNode("Default Settings");
            sites.Nodes.Add(node);
            node = new TreeListViewNode("All Web Sites");
            sites.Nodes.Add(node);

            // Default site node
            sites.Nodes[0].Tag = 0;
            sites.Nodes[1].CanSelect = false;

            // Web site nodes
            TreeListViewSubItem status = null;
            for (int i = 1; i < siteList.Count; i++)
            {
                SiteSettings site = (SiteSettings)siteList[i];

                node = new TreeListViewNode();
                node.Tag = i;
                node.SubItems.Add(new TreeListViewSubItem(site.name));

                status = new TreeListViewSubItem();
                status.Text = site.disable ? "Disabled" : "Enabled";
                node.SubItems.Add(status);

                subitem = new TreeListViewSubItem();
                // In siteState, image 0 marks a disabled site and image 1 an enabled one; the same
                // mapping is used wherever the status is redrawn.
                subitem.Image = this.siteState.Images[site.disable ? 0 : 1];
                node.SubItems.Add(subitem);

                this.sites.Nodes[1].Nodes.Add(node);
            }
            this.sites.ResumeUpdate();
            sites.Nodes[1].Expand();
            // Starts on the first web site if there is one, otherwise on the defaults.
            sites.SelectedNode = (siteList.Count > 1) ? this.sites.Nodes[1].Nodes[0] : this.sites.Nodes[0];
            sites.FocusedNode = sites.SelectedNode;
            this.sites.Select();
            this.sites.Focus();
        }

        /// <summary>
        /// The counterpart of LoadSite: it stores the checkboxes into the current entry. It must
        /// run before curSite changes and before OK or Apply copy that entry onto targets.
        /// </summary>
        private void SaveSite()
        {
            // CacheRight tab
            SiteSettings site = (SiteSettings)siteList[curSite];
            site.disable = !this.disable.Checked;
            site.overide = this.overide.Checked;
        }

        #region File Import_Export
        /// <summary>
        /// Imports a registry file silently, using regedit on OS major version above 5 and reg.exe
        /// on older versions. It then rebuilds siteList and the tree from the registry.
        /// </summary>
        private void importSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "BRATETRO Registry Files (*.zeg)|*.zeg|Registry Files (*.reg)|*.reg|All Files (*.*)|*.*";

            Process p;
            if (open.ShowDialog() == DialogResult.OK)
            {
                if (System.Environment.OSVersion.Version.Major > 5)
                {
                    p = Process.Start("regedit.exe", "/S \"" + open.FileName + "\"");
                    p.WaitForInputIdle();
                }
                else
                {
                    p = Process.Start("reg.exe", "import \"" + open.FileName + "\"");
                }
                // The import must finish before the settings are reloaded from the registry. Only
                // regedit has a window to wait on, as reg is a console tool.
                p.WaitForExit();
                // The reload replaces every SiteSettings object, and curSite keeps its index, so
                // LoadSite shows the imported values for the same position.
                LoadSettings();
                LoadSites();
                applyOverride = true;
                LoadSite();
                applyOverride = false;
            }
        }

        /// <summary>
        /// Before exporting, the form's current values are stored and all settings are written to
        /// the registry, so the export matches the form and also commits any pending changes. The
        /// export process is started and is not waited on.
        /// </summary>
        private void exportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "BRATETRO Registry Files (*.zeg)|*.zeg|Registry Files (*.reg)|*.reg|All Files (*.*)|*.*";
            if (save.ShowDialog() == DialogResult.OK)
            {
                SaveSite();
                SaveSettings();
                if (System.Environment.OSVersion.Version.Major > 5)
                {
                    Process.Start("regedit.exe", "/E \"" + save.FileName + "\" \"HKEY_LOCAL_MACHINE\\Software\\Melvevio\\CacheRight\"");
                }
                else
                {
                    Process.Start("reg.exe", "export HKEY_LOCAL_MACHINE\\Software\\Melvevio\\CacheRight \"" + save.FileName + "\"");
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Help
        /// <summary>
        /// Opens the installed Documentation.htm if it exists, otherwise the online documentation
        /// page.
        /// </summary>
        private void cacheRightHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(progFiles + "Documentation.htm"))
            {
                Process.Start(progFiles + "Documentation.htm");
            }
            else
            {
                Process.Start("http://vendor.example/products/cacheright/docs");
            }
        }

        private void aboutCacheRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About(version);
            about.ShowDialog();
        }
        #endregion

        /// <summary>
        /// ModifierKeys.ToString() is exactly "Shift" or "Control" only when that single modifier
        /// is held. In that case the click only adds targets, and curSite and its unsaved values
        /// stay put. On any other click, the form's values are saved into the current entry before
        /// the selection moves.
        /// </summary>
        private void sites_BeforeSelect(object sender, LidorSystems.IntegralUI.ObjectCancelEventArgs e)
        {
            string key = Control.ModifierKeys.ToString();
            if (key != "Shift" && key != "Control")
            {
                if (this.sites.SelectedNode != null)
                {
                    SaveSite();
                }
            }
        }

        /// <summary>
        /// Image index 0 marks the source node whose values are shown, 1 marks a target and -1
        /// means neither. With Shift or Control, every mark except the source is cleared, and each
        /// selected non-source node becomes a target. For example, with site 2 shown,
        /// Control-clicking sites 3 and 4 marks them both, and OK then copies site 2's flags onto
        /// them.
        /// </summary>
        private void sites_AfterSelect(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            this.SuspendLayout();
            TreeListViewNode item = this.sites.SelectedNode;
            string key = Control.ModifierKeys.ToString();
            if (key == "Shift" || key == "Control")
            {
                if (this.sites.Nodes[0].SelectedImageIndex != 0)
                {
                    this.sites.Nodes[0].ImageIndex = this.sites.Nodes[0].SelectedImageIndex = -1;
                }
                foreach (TreeListViewNode node in this.sites.Nodes[1].Nodes)
                {
                    if (node.SelectedImageIndex != 0)
                    {
                        node.ImageIndex = node.SelectedImageIndex = -1;
                    }
                }
                foreach (TreeListViewNode nd in this.sites.SelectedNodes)
                {
                    if (nd.SelectedImageIndex != 0)
                    {
                        nd.ImageIndex = nd.SelectedImageIndex = 1;
                    }
                }
                EnableApply();
            }
            else
            {
                // On a plain click, all marks are cleared and the clicked node becomes the only
                // source.
                this.sites.Nodes[0].ImageIndex = this.sites.Nodes[0].SelectedImageIndex = -1;
                foreach (TreeListViewNode node in this.sites.Nodes[1].Nodes)
                {
                    node.ImageIndex = node.SelectedImageIndex = -1;
                }
                item.ImageIndex = item.SelectedImageIndex = 0;
                // Clicking the node that is already current leaves the controls as they are, so
                // pending edits stay on screen.
                if (curSite != (int)item.Tag)
                {
                    curSite = (int)item.Tag;
                    applyOverride = true;
                    LoadSite();
                    applyOverride = false;
                }
            }
            this.ResumeLayout();
        }

        #region Form Resize
        private void CacheRightForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized && resizeDim != null)
            {
                this.SuspendLayout();

                // Height is pinned to its initial value and width is clamped to g.minWidth. The
                // step is skipped while minimized, when the size is not meaningful, and before
                // InitResizeData has measured the layout (auto-scaling resizes the form earlier).
                this.Height = resizeDim.MaxHeight();
                if (this.Width < resizeDim.MinWidth())
                {
                    this.Width = resizeDim.MinWidth();
                }
                // The middle title fills the width left over by the two fixed titles; e.g. a width
                // of 900 with titles 200 and 300 wide gives a middle of 400. The right title then
                // follows it.
                this.midTitle.Width = this.Width - resizeDim.Width();
                this.rightTitle.Location = new Point(this.midTitle.Right, this.rightTitle.Location.Y);
                // The site list takes all the width not used by the tabs and the three margins.
                // The tabs and the checkbox keep their width and move right.
                this.sites.Width = this.Width - (this.tabs.Width + resizeDim.Gap());
                this.disable.Location = new Point(this.sites.Right + resizeDim.Mid(), this.disable.Location.Y);
                this.tabs.Location = new Point(this.sites.Right + resizeDim.Mid(), this.tabs.Location.Y);
                this.divider.Width = this.Width;
                // Each button keeps the distance from the right edge that it had in the designer
                // layout.
                this.ok.Location = new Point(this.Width - resizeDim.Ok(), this.ok.Location.Y);
                this.cancel.Location = new Point(this.Width - resizeDim.Cancel(), this.cancel.Location.Y);
                this.apply.Location = new Point(this.Width - resizeDim.Apply(), this.apply.Location.Y);

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// A fixed snapshot of the measurements taken by InitResizeData. Gap is the sum of the
        /// three horizontal margins, and Width is the combined width of the two fixed titles.
        /// </summary>
        private class ResizeDim
        {
            private int maxHeight;
            private int minWidth;
            private int ltw;
            private int rtw;
            private int left;
            private int mid;
            private int right;
            private int ok;
            private int cancel;
            private int apply;

            public ResizeDim(
                int maxHeight,
                int minWidth,
                int left,
                int mid,
                int right,
                int ltw,
                int rtw,
                int ok,
                int cancel,
                int apply)
            {
                this.maxHeight = maxHeight;
                this.minWidth = minWidth;
                this.left = left;
                this.mid = mid;
                this.right = right;
                this.ltw = ltw;
                this.rtw = rtw;
                this.ok = ok;
                this.cancel = cancel;
                this.apply = apply;
            }

            public int MaxHeight()
            {
                return this.maxHeight;
            }

            public int MinWidth()
            {
                return this.minWidth;
            }

            public int Gap()
            {
                return this.left + this.mid + this.right;
            }

            public int Mid()
            {
                return this.mid;
            }

            public int Width()
            {
                return this.ltw + this.rtw;
            }

            public int Ok()
            {
                return this.ok;
            }

            public int Cancel()
            {
                return this.cancel;
            }

            public int Apply()
            {
                return this.apply;
            }
        }
        #endregion

        #region Form Closing
        /// <summary>
        /// Saves the width and column widths in the "width col0 col1 col2" form that InitResizeData
        /// parses. This runs on every close, including Cancel.
        /// </summary>
        private void CacheRightForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RegistryKey rkey = Registry.LocalMachine.OpenSubKey(g.rootSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            rkey.SetValue(g.sizesKey, this.Width + " " + this.sites.Columns[0].Width + " " + this.sites.Columns[1].Width + " " + this.sites.Columns[2].Width);
            rkey.Close();
        }
        #endregion

        #region Cache Right Tab
        private void disable_CheckedChanged(object sender, EventArgs e)
        {
            // Only sites have a row in the tree, so the defaults entry skips this. A site's row
            // sits at curSite - 1 because its children start at siteList index 1.
            if (curSite > 0)
            {
                this.sites.Nodes[1].Nodes[curSite - 1].SubItems[1].Text = (this.disable.Checked ? "Enabled" : "Disabled");
                this.sites.Nodes[1].Nodes[curSite - 1].SubItems[2].Image = this.siteState.Images[this.disable.Checked ? 1 : 0];
            }
            this.sites.Refresh();
            EnableApply();
        }
        private void overide_CheckedChanged(object sender, EventArgs e)
        {
            EnableApply();
        }

        /// <summary>
        /// Opens the site's rules.cr in Notepad. If the file is missing and the user agrees, it
        /// first tries to copy rules.cr from the install folder. If there is no copy to take, found
        /// stays true and the built-in sample text is written instead. Answering No cancels, and an
        /// exception is reported with its stack trace and also cancels.
        /// </summary>
        private void edit_Click(object sender, EventArgs e)
        {
            SiteSettings site = (SiteSettings)siteList[curSite];
            string rfile = site.path + @"\rules.cr";
            bool found = true;
            try
            {
                if (!File.Exists(rfile))
                {
                    DialogResult result = MessageBox.Show("Could not find " + rfile + "\r\nDo you want to create a new file?", "CacheRight", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        RegistryKey key = Registry.LocalMachine.OpenSubKey(g.rootSubKey);
                        if (key != null)
                        {
                            string path = (string)key.GetValue(g.progFilesKey);
                            if (0 != path.Length)
                            {
                                if (path[path.Length - 1] != '\\')
                                    path += '\\';
                                path += @"\rules.cr";
                                if (File.Exists(path))
                                {
                                    StreamReader sr = new StreamReader(path);
                                    string oldf = sr.ReadToEnd();
                                    sr.Close();
                                    StreamWriter sw = new StreamWriter(rfile);
                                    sw.Write(oldf);
                                    sw.Close();
                                    found = false;
                                }
                            }
                        }
                    }
                    else
                        return;
                }
                else
                    found = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show(String.Format(@"Exception Occured : {0}, {1}", exp.Message, exp.StackTrace));
                return;
            }

            if (found)
            {
                StreamWriter stream = new StreamWriter(rfile);
                // The sample is written as one string whose lines are separated by CR LF pairs.
                stream.Write(
        "{	CacheRight SAMPLE RULES FILE (rules.cr)\r\n\r" +
        "\nusing the cr_reset query parameter:  \r\n\r" +
        "\n	http://hostname/?cr_reset\r\n\r" +
        "\nCacheRight EXAMPLE RULES\r\n\r" +
        "\nFour types of CacheRight rules are available:\r\n\r" +
        "\n	1. ExpiresDefault\r" +
        "\n	2. ExpiresByType\r" +
        "\n	3. ExpiresByPath\r" +
        "\n	4. BlockByPath	\r\n}");
                stream.Close();
            }
            System.Diagnostics.Process.Start(@"notepad.exe", "\"" + rfile + "\"");
        }

        /// <summary>
        /// Runs the syntax checker from the install folder on the site's rules.cr, quoting the
        /// path. LoadSite disables this button for the defaults entry.
        /// </summary>
        private void validate_Click(object sender, EventArgs e)
        {
            SiteSettings site = (SiteSettings)siteList[curSite];

            if (File.Exists(progFiles + "SyntaxCheckerGUI.exe"))
            {
                Process.Start(progFiles + "SyntaxCheckerGUI.exe", "\"" + site.path + "\\rules.cr\"");
            }
            else
            {
                MessageBox.Show("SyntaxCheckerGUI.exe does not exist.  Please check your CacheRight installation or reinstall.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// When already activated, shows About. Otherwise it hides the form while activation runs.
        /// A return action of 1 closes the form; any other value shows the form again, with the
        /// label changed if activation has now succeeded.
        /// </summary>
        private void activateAbout_Click(object sender, EventArgs e)
        {
            if (g.act.IsActivated())
            {
                About about = new About(version);
                about.ShowDialog();
            }
            else
            {
                this.Hide();
                g.act.RunActivation();
                if (g.act.m_RetAction != 1)
                {
                    if (g.act.IsActivated())
                    {
                        activateAbout.Text = "&About...";
                    }
                    this.Show();
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region Buttons
        private void help_Click(object sender, EventArgs e)
        {
            if (File.Exists(progFiles + "Documentation.htm"))
            {
                Process.Start(progFiles + "Documentation.htm");
            }
            else
            {
                Process.Start("http://vendor.example/products/cacheright/docs");
            }
        }

        /// <summary>
        /// Stores the form's values, copies the current entry's flags onto every node marked as a
        /// target, updates those rows, writes everything to the registry and closes. Apply below
        /// does the same but stays open.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            SaveSite();
            // Default site
            SiteSettings root = (SiteSettings)siteList[0];
            // The source carries image 0, not 1, so it is never copied onto itself.
            if (this.sites.Nodes[0].SelectedImageIndex == 1)
            {
                root.Copy((SiteSettings)siteList[curSite]);
            }
            // Selected sites
            SiteSettings site;
            foreach (TreeListViewNode node in this.sites.Nodes[1].Nodes)
            {
                if (node.SelectedImageIndex == 1)
                {
                    site = (SiteSettings)siteList[(int)node.Tag];
                    site.Copy((SiteSettings)siteList[curSite]);
                    node.SubItems[1].Text = site.disable ? "Disabled" : "Enabled";
                    node.SubItems[2].Image = this.siteState.Images[site.disable ? 0 : 1];
                }
            }
            this.sites.Refresh();
            SaveSettings();
            this.Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void apply_Click(object sender, EventArgs e)
        {
            SaveSite();
            // Default site
            SiteSettings root = (SiteSettings)siteList[0];
            if (this.sites.Nodes[0].SelectedImageIndex == 1)
            {
                root.Copy((SiteSettings)siteList[curSite]);
            }
            // Selected sites
            SiteSettings site;
            foreach (TreeListViewNode node in this.sites.Nodes[1].Nodes)
            {
                if (node.SelectedImageIndex == 1)
                {
                    site = (SiteSettings)siteList[(int)node.Tag];
                    site.Copy((SiteSettings)siteList[curSite]);
                    node.SubItems[1].Text = site.disable ? "Disabled" : "Enabled";
                    node.SubItems[2].Image = this.siteState.Images[site.disable ? 0 : 1];
                }
            }
            this.sites.Refresh();
            SaveSettings();
            // Apply is enabled again only by a later user edit, through EnableApply.
            this.apply.Enabled = false;
        }

        /// <summary>
        /// Ignored while applyOverride is set, so only changes the user makes enable Apply.
        /// </summary>
        private void EnableApply()
        {
            if (!applyOverride)
            {
                this.apply.Enabled = true;
            }
        }
        #endregion

    }
}
