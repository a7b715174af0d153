namespace CacheRight
{
    partial class CacheRightForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheRightForm));
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn1 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn2 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn3 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cacheRightHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCacheRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightTitle = new System.Windows.Forms.PictureBox();
            this.leftTitle = new System.Windows.Forms.PictureBox();
            this.midTitle = new System.Windows.Forms.PictureBox();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tab = new System.Windows.Forms.TabPage();
            this.ccGroupBox = new System.Windows.Forms.GroupBox();
            this.path = new System.Windows.Forms.Label();
            this.validate = new System.Windows.Forms.Button();
            this.edit = new System.Windows.Forms.Button();
            this.ccLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.overide = new System.Windows.Forms.CheckBox();
            this.disable = new System.Windows.Forms.CheckBox();
            this.divider = new System.Windows.Forms.GroupBox();
            this.activateAbout = new System.Windows.Forms.Button();
            this.help = new System.Windows.Forms.Button();
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.selectedSite = new System.Windows.Forms.ImageList(this.components);
            this.siteState = new System.Windows.Forms.ImageList(this.components);
            this.sites = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.midTitle)).BeginInit();
            this.tabs.SuspendLayout();
            this.tab.SuspendLayout();
            this.ccGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sites)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(736, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importSettingsToolStripMenuItem,
            this.exportSettingsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importSettingsToolStripMenuItem
            // 
            this.importSettingsToolStripMenuItem.Name = "importSettingsToolStripMenuItem";
            this.importSettingsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.importSettingsToolStripMenuItem.Text = "&Import Settings";
            this.importSettingsToolStripMenuItem.Click += new System.EventHandler(this.importSettingsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem
            // 
            this.exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            this.exportSettingsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exportSettingsToolStripMenuItem.Text = "&Export Settings";
            this.exportSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportSettingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cacheRightHelpToolStripMenuItem,
            this.aboutCacheRightToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // cacheRightHelpToolStripMenuItem
            // 
            this.cacheRightHelpToolStripMenuItem.Name = "cacheRightHelpToolStripMenuItem";
            this.cacheRightHelpToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.cacheRightHelpToolStripMenuItem.Text = "&CacheRight Help";
            this.cacheRightHelpToolStripMenuItem.Click += new System.EventHandler(this.cacheRightHelpToolStripMenuItem_Click);
            // 
            // aboutCacheRightToolStripMenuItem
            // 
            this.aboutCacheRightToolStripMenuItem.Name = "aboutCacheRightToolStripMenuItem";
            this.aboutCacheRightToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.aboutCacheRightToolStripMenuItem.Text = "&About CacheRight";
            this.aboutCacheRightToolStripMenuItem.Click += new System.EventHandler(this.aboutCacheRightToolStripMenuItem_Click);
            // 
            // rightTitle
            // 
            this.rightTitle.Image = ((System.Drawing.Image)(resources.GetObject("rightTitle.Image")));
            this.rightTitle.Location = new System.Drawing.Point(437, 24);
            this.rightTitle.Name = "rightTitle";
            this.rightTitle.Size = new System.Drawing.Size(300, 40);
            this.rightTitle.TabIndex = 2;
            this.rightTitle.TabStop = false;
            // 
            // leftTitle
            // 
            this.leftTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftTitle.Image = ((System.Drawing.Image)(resources.GetObject("leftTitle.Image")));
            this.leftTitle.Location = new System.Drawing.Point(0, 24);
            this.leftTitle.Name = "leftTitle";
            this.leftTitle.Size = new System.Drawing.Size(200, 40);
            this.leftTitle.TabIndex = 3;
            this.leftTitle.TabStop = false;
            // 
            // midTitle
            // 
            this.midTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(224)))), ((int)(((byte)(204)))));
            this.midTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.midTitle.Location = new System.Drawing.Point(200, 24);
            this.midTitle.Name = "midTitle";
            this.midTitle.Size = new System.Drawing.Size(237, 40);
            this.midTitle.TabIndex = 4;
            this.midTitle.TabStop = false;
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tab);
            this.tabs.Location = new System.Drawing.Point(316, 115);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(406, 259);
            this.tabs.TabIndex = 5;
            // 
            // tab
            // 
            this.tab.Controls.Add(this.ccGroupBox);
            this.tab.Controls.Add(this.groupBox1);
            this.tab.Location = new System.Drawing.Point(4, 22);
            this.tab.Name = "tab";
            this.tab.Padding = new System.Windows.Forms.Padding(3);
            this.tab.Size = new System.Drawing.Size(398, 233);
            this.tab.TabIndex = 1;
            this.tab.Text = "General";
            this.tab.UseVisualStyleBackColor = true;
            // 
            // ccGroupBox
            // 
            this.ccGroupBox.Controls.Add(this.path);
            this.ccGroupBox.Controls.Add(this.validate);
            this.ccGroupBox.Controls.Add(this.edit);
            this.ccGroupBox.Controls.Add(this.ccLabel);
            this.ccGroupBox.Location = new System.Drawing.Point(15, 102);
            this.ccGroupBox.Name = "ccGroupBox";
            this.ccGroupBox.Size = new System.Drawing.Size(366, 113);
            this.ccGroupBox.TabIndex = 1;
            this.ccGroupBox.TabStop = false;
            this.ccGroupBox.Text = "Cache Control Rules Files";
            // 
            // path
            // 
            this.path.AutoSize = true;
            this.path.Location = new System.Drawing.Point(21, 44);
            this.path.Name = "path";
            this.path.Size = new System.Drawing.Size(42, 13);
            this.path.TabIndex = 3;
            this.path.Text = "c:\\path";
            // 
            // validate
            // 
            this.validate.Location = new System.Drawing.Point(106, 70);
            this.validate.Name = "validate";
            this.validate.Size = new System.Drawing.Size(75, 23);
            this.validate.TabIndex = 2;
            this.validate.Text = "&Validate...";
            this.validate.UseVisualStyleBackColor = true;
            this.validate.Click += new System.EventHandler(this.validate_Click);
            // 
            // edit
            // 
            this.edit.Location = new System.Drawing.Point(21, 70);
            this.edit.Name = "edit";
            this.edit.Size = new System.Drawing.Size(75, 23);
            this.edit.TabIndex = 1;
            this.edit.Text = "&Edit...";
            this.edit.UseVisualStyleBackColor = true;
            this.edit.Click += new System.EventHandler(this.edit_Click);
            // 
            // ccLabel
            // 
            this.ccLabel.AutoSize = true;
            this.ccLabel.Location = new System.Drawing.Point(19, 28);
            this.ccLabel.Name = "ccLabel";
            this.ccLabel.Size = new System.Drawing.Size(78, 13);
            this.ccLabel.TabIndex = 0;
            this.ccLabel.Text = "Rules File Path";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.overide);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 71);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // overide
            // 
            this.overide.AutoSize = true;
            this.overide.Location = new System.Drawing.Point(18, 32);
            this.overide.Name = "overide";
            this.overide.Size = new System.Drawing.Size(213, 17);
            this.overide.TabIndex = 0;
            this.overide.Text = "Override existing cache control headers";
            this.overide.UseVisualStyleBackColor = true;
            this.overide.CheckedChanged += new System.EventHandler(this.overide_CheckedChanged);
            // 
            // disable
            // 
            this.disable.AutoSize = true;
            this.disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disable.Location = new System.Drawing.Point(317, 87);
            this.disable.Name = "disable";
            this.disable.Size = new System.Drawing.Size(154, 17);
            this.disable.TabIndex = 6;
            this.disable.Text = "Enable CacheRight for";
            this.disable.UseVisualStyleBackColor = true;
            this.disable.CheckedChanged += new System.EventHandler(this.disable_CheckedChanged);
            // 
            // divider
            // 
            this.divider.Location = new System.Drawing.Point(0, 389);
            this.divider.Name = "divider";
            this.divider.Size = new System.Drawing.Size(740, 2);
            this.divider.TabIndex = 7;
            this.divider.TabStop = false;
            this.divider.Text = "groupBox3";
            // 
            // activateAbout
            // 
            this.activateAbout.Location = new System.Drawing.Point(11, 406);
            this.activateAbout.Name = "activateAbout";
            this.activateAbout.Size = new System.Drawing.Size(75, 23);
            this.activateAbout.TabIndex = 8;
            this.activateAbout.Text = "Ac&tivate...";
            this.activateAbout.UseVisualStyleBackColor = true;
            this.activateAbout.Click += new System.EventHandler(this.activateAbout_Click);
            // 
            // help
            // 
            this.help.Location = new System.Drawing.Point(93, 406);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 9;
            this.help.Text = "&Help";
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // apply
            // 
            this.apply.Enabled = false;
            this.apply.Location = new System.Drawing.Point(647, 405);
            this.apply.Name = "apply";
            this.apply.Size = new System.Drawing.Size(75, 23);
            this.apply.TabIndex = 10;
            this.apply.Text = "&Apply";
            this.apply.UseVisualStyleBackColor = true;
            this.apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(566, 405);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 11;
            this.cancel.Text = "&Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(485, 405);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 12;
            this.ok.Text = "&OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // selectedSite
            // 
            this.selectedSite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("selectedSite.ImageStream")));
            this.selectedSite.TransparentColor = System.Drawing.Color.Transparent;
            this.selectedSite.Images.SetKeyName(0, "selectedSite.gif");
            this.selectedSite.Images.SetKeyName(1, "targetSite.gif");
            // 
            // siteState
            // 
            this.siteState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("siteState.ImageStream")));
            this.siteState.TransparentColor = System.Drawing.Color.Transparent;
            this.siteState.Images.SetKeyName(0, "srvdwn16.JPG");
            this.siteState.Images.SetKeyName(1, "srvup16.JPG");
            // 
            // sites
            // 
            treeListViewColumn1.FooterText = "Footer 1";
            treeListViewColumn1.HeaderText = "Web Sites";
            treeListViewColumn1.Width = 167;
            treeListViewColumn2.FooterText = "Footer 2";
            treeListViewColumn2.HeaderText = "Status";
            treeListViewColumn2.Width = 53;
            treeListViewColumn3.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Image;
            treeListViewColumn3.FooterText = "Footer 3";
            treeListViewColumn3.Width = 27;
            this.sites.Columns.AddRange(new object[] {
            treeListViewColumn1,
            treeListViewColumn2,
            treeListViewColumn3});
            this.sites.Footer = false;
            this.sites.ImageList = this.selectedSite;
            this.sites.Location = new System.Drawing.Point(13, 81);
            this.sites.Name = "sites";
            this.sites.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.sites.Size = new System.Drawing.Size(277, 292);
            this.sites.TabIndex = 13;
            this.sites.Text = "treeListView1";
            this.sites.UseTheme = true;
            this.sites.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.sites_AfterSelect);
            this.sites.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.sites_BeforeSelect);
            // 
            // CacheRightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 440);
            this.Controls.Add(this.sites);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.help);
            this.Controls.Add(this.activateAbout);
            this.Controls.Add(this.divider);
            this.Controls.Add(this.disable);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.midTitle);
            this.Controls.Add(this.leftTitle);
            this.Controls.Add(this.rightTitle);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CacheRightForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CacheRight Settings Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CacheRightForm_FormClosing);
            this.Resize += new System.EventHandler(this.CacheRightForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.midTitle)).EndInit();
            this.tabs.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.ccGroupBox.ResumeLayout(false);
            this.ccGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cacheRightHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutCacheRightToolStripMenuItem;
        private System.Windows.Forms.PictureBox rightTitle;
        private System.Windows.Forms.PictureBox leftTitle;
        private System.Windows.Forms.PictureBox midTitle;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tab;
        private System.Windows.Forms.CheckBox disable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox overide;
        private System.Windows.Forms.GroupBox ccGroupBox;
        private System.Windows.Forms.Button validate;
        private System.Windows.Forms.Button edit;
        private System.Windows.Forms.Label ccLabel;
        private System.Windows.Forms.GroupBox divider;
        private System.Windows.Forms.Button activateAbout;
        private System.Windows.Forms.Button help;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.ImageList siteState;
        private System.Windows.Forms.ImageList selectedSite;
        private System.Windows.Forms.Label path;
        private LidorSystems.IntegralUI.Lists.TreeListView sites;
    }
}
