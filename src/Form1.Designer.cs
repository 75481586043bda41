namespace tpminfo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.appMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.homeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.themeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.infoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.securityProcessorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tpmManagementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.howToEnableTpmMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanelBackGround = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTpmInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbTpm = new System.Windows.Forms.Label();
            this.pbTpm = new System.Windows.Forms.PictureBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanelBackGround.SuspendLayout();
            this.tableLayoutPanelTpmInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTpm)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenu,
            this.themeMenu,
            this.infoMenu,
            this.refreshMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(472, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutMenu
            // 
            this.aboutMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.appMenu,
            this.versionMenu,
            this.homeMenu});
            this.aboutMenu.Image = global::tpminfo.Properties.Resources.about;
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(85, 25);
            this.aboutMenu.Text = "About";
            this.aboutMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.aboutMenu_DropDownItemClicked);
            // 
            // appMenu
            // 
            this.appMenu.Name = "appMenu";
            this.appMenu.Size = new System.Drawing.Size(137, 26);
            this.appMenu.Text = "App";
            // 
            // versionMenu
            // 
            this.versionMenu.Image = global::tpminfo.Properties.Resources.version;
            this.versionMenu.Name = "versionMenu";
            this.versionMenu.Size = new System.Drawing.Size(137, 26);
            this.versionMenu.Text = "Version";
            // 
            // homeMenu
            // 
            this.homeMenu.Image = global::tpminfo.Properties.Resources.home;
            this.homeMenu.Name = "homeMenu";
            this.homeMenu.Size = new System.Drawing.Size(137, 26);
            this.homeMenu.Text = "Home";
            // 
            // themeMenu
            // 
            this.themeMenu.Image = global::tpminfo.Properties.Resources.darklight;
            this.themeMenu.Name = "themeMenu";
            this.themeMenu.Size = new System.Drawing.Size(90, 25);
            this.themeMenu.Text = "Theme";
            this.themeMenu.Click += new System.EventHandler(this.themeMenu_Click);
            // 
            // infoMenu
            // 
            this.infoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.securityProcessorMenu,
            this.tpmManagementMenu,
            this.toolStripSeparator1,
            this.howToEnableTpmMenu});
            this.infoMenu.Image = global::tpminfo.Properties.Resources.info;
            this.infoMenu.Name = "infoMenu";
            this.infoMenu.Size = new System.Drawing.Size(69, 25);
            this.infoMenu.Text = "Info";
            this.infoMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.infoMenu_DropDownItemClicked);
            // 
            // securityProcessorMenu
            // 
            this.securityProcessorMenu.Name = "securityProcessorMenu";
            this.securityProcessorMenu.Size = new System.Drawing.Size(274, 26);
            this.securityProcessorMenu.Text = "Security processor details";
            // 
            // tpmManagementMenu
            // 
            this.tpmManagementMenu.Name = "tpmManagementMenu";
            this.tpmManagementMenu.Size = new System.Drawing.Size(274, 26);
            this.tpmManagementMenu.Text = "TPM Management";
            // 
            // howToEnableTpmMenu
            // 
            this.howToEnableTpmMenu.Name = "howToEnableTpmMenu";
            this.howToEnableTpmMenu.Size = new System.Drawing.Size(274, 26);
            this.howToEnableTpmMenu.Text = "How to Enable TPM";
            // 
            // refreshMenu
            // 
            this.refreshMenu.Image = global::tpminfo.Properties.Resources.refresh;
            this.refreshMenu.Name = "refreshMenu";
            this.refreshMenu.Size = new System.Drawing.Size(95, 25);
            this.refreshMenu.Text = "Refresh";
            this.refreshMenu.Click += new System.EventHandler(this.refreshMenu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 262);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(472, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbInfo
            // 
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(174, 21);
            this.lbInfo.Text = "toolStripStatusLabel1";
            // 
            // tableLayoutPanelBackGround
            // 
            this.tableLayoutPanelBackGround.ColumnCount = 1;
            this.tableLayoutPanelBackGround.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBackGround.Controls.Add(this.tableLayoutPanelTpmInfo, 0, 0);
            this.tableLayoutPanelBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBackGround.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanelBackGround.Name = "tableLayoutPanelBackGround";
            this.tableLayoutPanelBackGround.RowCount = 1;
            this.tableLayoutPanelBackGround.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBackGround.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tableLayoutPanelBackGround.Size = new System.Drawing.Size(472, 233);
            this.tableLayoutPanelBackGround.TabIndex = 3;
            // 
            // tableLayoutPanelTpmInfo
            // 
            this.tableLayoutPanelTpmInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanelTpmInfo.AutoSize = true;
            this.tableLayoutPanelTpmInfo.ColumnCount = 2;
            this.tableLayoutPanelTpmInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTpmInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTpmInfo.Controls.Add(this.lbTpm, 1, 0);
            this.tableLayoutPanelTpmInfo.Controls.Add(this.pbTpm, 0, 0);
            this.tableLayoutPanelTpmInfo.Location = new System.Drawing.Point(162, 88);
            this.tableLayoutPanelTpmInfo.Name = "tableLayoutPanelTpmInfo";
            this.tableLayoutPanelTpmInfo.RowCount = 1;
            this.tableLayoutPanelTpmInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTpmInfo.Size = new System.Drawing.Size(147, 56);
            this.tableLayoutPanelTpmInfo.TabIndex = 3;
            // 
            // lbTpm
            // 
            this.lbTpm.AutoSize = true;
            this.lbTpm.Location = new System.Drawing.Point(109, 0);
            this.lbTpm.Name = "lbTpm";
            this.lbTpm.Size = new System.Drawing.Size(35, 13);
            this.lbTpm.TabIndex = 0;
            this.lbTpm.Text = "label1";
            // 
            // pbTpm
            // 
            this.pbTpm.Location = new System.Drawing.Point(3, 3);
            this.pbTpm.Name = "pbTpm";
            this.pbTpm.Size = new System.Drawing.Size(100, 50);
            this.pbTpm.TabIndex = 1;
            this.pbTpm.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(271, 6);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 288);
            this.Controls.Add(this.tableLayoutPanelBackGround);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanelBackGround.ResumeLayout(false);
            this.tableLayoutPanelBackGround.PerformLayout();
            this.tableLayoutPanelTpmInfo.ResumeLayout(false);
            this.tableLayoutPanelTpmInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTpm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem themeMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMenu;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbInfo;
        private System.Windows.Forms.ToolStripMenuItem infoMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBackGround;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTpmInfo;
        private System.Windows.Forms.Label lbTpm;
        private System.Windows.Forms.PictureBox pbTpm;
        private System.Windows.Forms.ToolStripMenuItem refreshMenu;
        private System.Windows.Forms.ToolStripMenuItem appMenu;
        private System.Windows.Forms.ToolStripMenuItem versionMenu;
        private System.Windows.Forms.ToolStripMenuItem homeMenu;
        private System.Windows.Forms.ToolStripMenuItem securityProcessorMenu;
        private System.Windows.Forms.ToolStripMenuItem tpmManagementMenu;
        private System.Windows.Forms.ToolStripMenuItem howToEnableTpmMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
