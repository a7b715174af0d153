/*
 * Drives the settings form end to end through the Harness base class. Each test writes registry
 * values with Write, starts the form with Start, acts through named controls, menus and rows of
 * the site tree, then checks the registry with Read and the tree's texts. Message boxes are
 * answered by Answering, which returns what each box showed, caption first. Click takes a row
 * counted from the top of the expanded tree: 0 is Default Settings, 1 is All Web Sites, and 2 to 4
 * are sites 1 to 3. Site(n) is the node for site n.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melvevio;
using Xunit;

namespace CacheRight.Tests
{
    public class FormTests : Harness
    {
        /// <summary>
        /// The control is named disable, but checked means CacheRight is on for the site: the first
        /// test shows that a Disable value of 1 leaves it unchecked.
        /// </summary>
        private CheckBox Enable
        {
            get { return Find<CheckBox>("disable"); }
        }

        private CheckBox Override
        {
            get { return Find<CheckBox>("overide"); }
        }

        private Button Apply
        {
            get { return Find<Button>("apply"); }
        }

        [Fact]
        public void StartListsTheSitesAndGivesSitesWithoutKeysTheDefaults()
        {
            // Sites 1 and 3 have no keys, so at start they take the Default site values: site 1
            // shows Disabled and gets Disable 1, and site 3 gets Override 0 written. Site 2 keeps
            // its own values.
            Write(Key + "\\Default site", "Disable", "1");
            Write(Key + "\\Sites\\2", "Disable", "0");
            Write(Key + "\\Sites\\2", "Override", "1");
            Start();
            Assert.Equal(new[] { "Default Settings", "All Web Sites" }, Sites.Nodes.Select(n => n.Text));
            Assert.Equal(new[] { "Default Web Site Disabled", "Shop Enabled", "Intranet Disabled" }, Sites.Nodes[1].Nodes.Select(n => n.SubItems[0].Text + " " + n.SubItems[1].Text));
            Assert.Same(Site(1), Sites.SelectedNode);
            Assert.Equal("Enable CacheRight for Default Web Site", Enable.Text);
            Assert.False(Enable.Checked);
            Assert.Equal("1", Read(Key + "\\Sites\\1", "Disable"));
            Assert.Equal("0", Read(Key + "\\Sites\\3", "Override"));
            Assert.Equal("1", Read(Key + "\\Sites\\2", "Override"));
        }

        [Fact]
        public void WithoutIisTheFormSaysIisMustBeInstalledAndCloses()
        {
            // Points windir at a folder that holds neither IIS file, so both readers report no
            // IIS, as the last test also shows.
            Environment.SetEnvironmentVariable("windir", Temp);
            List<string> seen = Answering(() => Start(), "OK");
            Assert.Equal("Error: IIS must be installed to use httpZip.", Assert.Single(seen));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SelectingASiteLoadsItAndKeepsTheEditsOfTheSiteLeft()
        {
            Start();
            // This edit to site 1 is not applied before the site is left. It is still checked on
            // coming back to row 2, so unsaved edits are kept per site.
            Override.Checked = true;
            Click(3, Keys.None);
            Assert.Equal("Enable CacheRight for Shop", Enable.Text);
            Assert.False(Override.Checked);
            Assert.EndsWith("inetpub\\shop", Find<Label>("path").Text);
            Click(2, Keys.None);
            Assert.True(Override.Checked);
            Click(0, Keys.None);
            Assert.Equal("Enable CacheRight for Default Settings", Enable.Text);
            // The Default Settings row is the only place where the edit button is shown disabled.
            Assert.False(Find<Button>("edit").Enabled);
        }

        [Fact]
        public void ApplyWritesTheSiteCopiesSitesToWowAndTogglesTheEKeyState()
        {
            Start();
            Click(3, Keys.None);
            // Unchecking Enable changes the tree's status column before Apply. Apply then writes
            // site 2 under both the main key and the Wow6432Node key. EKey State reads 1 after a
            // disabled site is applied and 0 after it is enabled again.
            Enable.Checked = false;
            Override.Checked = true;
            Assert.Equal("Disabled", Site(2).SubItems[1].Text);
            Apply.PerformClick();
            Assert.Equal("1", Read(Key + "\\Sites\\2", "Disable"));
            Assert.Equal("1", Read(Key + "\\Sites\\2", "Override"));
            Assert.Equal("1", Read("Software\\Wow6432Node\\Melvevio\\CacheRight\\Sites\\2", "Disable"));
            Assert.Equal("1", Read(Key + "\\EKey", "State"));
            // Apply is greyed out after applying until the next edit.
            Assert.False(Apply.Enabled);
            Enable.Checked = true;
            Apply.PerformClick();
            Assert.Equal("0", Read("Software\\Wow6432Node\\Melvevio\\CacheRight\\Sites\\2", "Disable"));
            Assert.Equal("0", Read(Key + "\\EKey", "State"));
        }

        [Fact]
        public void OkSavesAndClosesWhileCancelAndExitCloseWithoutSaving()
        {
            Start();
            Override.Checked = true;
            Find<Button>("cancel").PerformClick();
            Assert.True(form.IsDisposed);
            Start();
            Override.Checked = true;
            Menu("&File", "E&xit");
            Assert.True(form.IsDisposed);
            // Cancel and Exit both left Override at 0. OK below saves it as 1 before closing.
            Assert.Equal("0", Read(Key + "\\Sites\\1", "Override"));
            Start();
            Override.Checked = true;
            Find<Button>("ok").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("1", Read(Key + "\\Sites\\1", "Override"));
        }

        [Fact]
        public void CtrlClickedTargetsGetTheFlagsOfTheSourceSite()
        {
            Start();
            // Site 1 is selected at start. Ctrl-clicking adds Intranet and Default Settings while
            // the checkboxes keep site 1's values. Apply copies site 1's Disable and Override to
            // both targets, and Shop, which was never selected, keeps Override 0.
            Enable.Checked = false;
            Override.Checked = true;
            Click(4, Keys.Control);
            Click(0, Keys.Control);
            Assert.Equal("Enable CacheRight for Default Web Site", Enable.Text);
            Apply.PerformClick();
            Assert.Equal("Disabled", Site(3).SubItems[1].Text);
            Assert.Equal("1", Read(Key + "\\Sites\\3", "Disable"));
            Assert.Equal("1", Read(Key + "\\Default site", "Override"));
            Assert.Equal("0", Read(Key + "\\Sites\\2", "Override"));
        }

        [Fact]
        public void WidthFollowsTheUserAboveTheMinimumAndSizesComeBackAtTheNextStart()
        {
            Start();
            int height = form.Height;
            // Widths below minWidth are raised to it, and the height does not follow changes.
            form.Width = 300;
            Assert.Equal(Global.GetInstance().minWidth, form.Width);
            form.Height = height + 50;
            Assert.Equal(height, form.Height);
            form.Width = 900;
            Sites.Columns[0].Width = 150;
            form.Close();
            // Sizes holds the form width and then each column's width, separated by spaces: 900,
            // then 150, 53 and 27.
            Assert.Equal("900 150 53 27", Read(Key, "Sizes"));
            Start();
            Assert.Equal(900, form.Width);
            Assert.Equal(150, Sites.Columns[0].Width);
            form.Close();
            // With fewer numbers than the form saves, the stored 100 is not used, and column 0
            // comes out 167.
            Write(Key, "Sizes", "700 100");
            Start();
            Assert.Equal(167, Sites.Columns[0].Width);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Start();
            List<string> seen = Answering(() => Menu("&Help", "&About CacheRight"), "OK");
            Assert.StartsWith("About CacheRight:", seen[0]);
            Assert.Contains("Version 1.0", seen[0]);
        }

        [Fact]
        public void ActivationIsRefusedAndTheUserGoesBackOrExits()
        {
            Start();
            Button activate = Find<Button>("activateAbout");
            // The activation stub always refuses. OK keeps the form open, and Cancel closes it.
            List<string> seen = Answering(() => activate.PerformClick(), "OK");
            Assert.StartsWith("CacheRight Activation: The activation server refused", seen[0]);
            Assert.True(form.Visible);
            Assert.Equal("Ac&tivate...", activate.Text);
            Answering(() => activate.PerformClick(), "Cancel");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EachIisReaderListsTheSitesOfItsOwnFileAndFailsWithoutIt()
        {
            MetabaseUtl metabase = new MetabaseUtl();
            IIS7ConfigUtil config = new IIS7ConfigUtil();
            // The expanded paths show that %SystemDrive% stands for this folder during the tests.
            string drive = Temp + "/drive";
            Assert.True(metabase.GetWebFolderInfo());
            Assert.True(config.GetWebFolderInfo(true));
            // Without expansion the IIS 7 reader keeps %SystemDrive% in the path. Entry 1 is Shop.
            Assert.True(config.GetWebFolderInfo(false));
            string[] sites = { "1 Default Web Site " + drive + "\\inetpub\\wwwroot", "2 Shop " + drive + "\\inetpub\\shop", "3 Intranet " + drive + "\\inetpub\\intranet" };
            Assert.Equal(sites, metabase.webInfo.Cast<MetabaseUtl.WebEntry>().Select(w => w.name + " " + w.comment + " " + w.path));
            Assert.Equal("%SystemDrive%\\inetpub\\shop", ((MetabaseUtl.WebEntry)config.webInfo[1]).path);
            Assert.True(config.GetWebFolderInfo(true));
            Assert.Equal(sites, config.webInfo.Cast<MetabaseUtl.WebEntry>().Select(w => w.name + " " + w.comment + " " + w.path));
            Environment.SetEnvironmentVariable("windir", Temp);
            Assert.False(metabase.GetWebFolderInfo());
            Assert.False(config.GetWebFolderInfo(true));
            // A failed read still leaves webInfo empty, because each refill clears it before
            // looking for the file.
            Assert.Empty(config.webInfo);
        }
    }
}
