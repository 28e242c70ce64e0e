namespace Updater
{
    partial class FrmMain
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelSide = new System.Windows.Forms.Panel();
            this.cbDownloadBetaVersion = new System.Windows.Forms.CheckBox();
            this.SidePanel = new System.Windows.Forms.Panel();
            this.btnInstallComponents = new System.Windows.Forms.Button();
            this.btnCompleteInstallation = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.lbServerAvaiable = new System.Windows.Forms.Label();
            this.pbServerAvaiable = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelForm = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tbrLogging = new System.Windows.Forms.RichTextBox();
            this.progressBarInstallationProgress = new System.Windows.Forms.ProgressBar();
            this.pbSdkDatabaseComponentExists = new System.Windows.Forms.PictureBox();
            this.lbSdkDatabase = new System.Windows.Forms.Label();
            this.pbSdkDatabaseInstalled = new System.Windows.Forms.PictureBox();
            this.pbPassportDatabaseComponentExists = new System.Windows.Forms.PictureBox();
            this.lbPassportDatabase = new System.Windows.Forms.Label();
            this.pbPassportDatabaseInstalled = new System.Windows.Forms.PictureBox();
            this.lbComponentsExist = new System.Windows.Forms.Label();
            this.lbInstalledPrograms = new System.Windows.Forms.Label();
            this.pbLicenseComponentExists = new System.Windows.Forms.PictureBox();
            this.pbMasterlistComponentExists = new System.Windows.Forms.PictureBox();
            this.pbIdsComponentExists = new System.Windows.Forms.PictureBox();
            this.pbSdkComponentExists = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pbLicenseInstalled = new System.Windows.Forms.PictureBox();
            this.pbMasterlistInstalled = new System.Windows.Forms.PictureBox();
            this.pbIdsInstalled = new System.Windows.Forms.PictureBox();
            this.pbSdkInstalled = new System.Windows.Forms.PictureBox();
            this.lbLogging = new System.Windows.Forms.Label();
            this.tbLogging = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.labelDownloadRate2 = new System.Windows.Forms.Label();
            this.btnCheckDatabase = new System.Windows.Forms.Button();
            this.labelInstallationProgress = new System.Windows.Forms.Label();
            this.progressBarInstallation = new System.Windows.Forms.ProgressBar();
            this.labelUpdaterVersion = new System.Windows.Forms.Label();
            this.btnInstallPassportBrief = new System.Windows.Forms.Button();
            this.btnDownloadPassportBrief = new System.Windows.Forms.Button();
            this.cbCompleteInstallPassportDatabase = new System.Windows.Forms.CheckBox();
            this.lbDownloadCompleteInstall = new System.Windows.Forms.Label();
            this.progressBarCompleteInstallation = new System.Windows.Forms.ProgressBar();
            this.btnDownloadUpdates = new System.Windows.Forms.Button();
            this.btnCompleteUninstall = new System.Windows.Forms.Button();
            this.btnInstallAllComponents = new System.Windows.Forms.Button();
            this.labelDownloadRate = new System.Windows.Forms.Label();
            this.cbInstallPassportDatabase = new System.Windows.Forms.CheckBox();
            this.lbStarForPassportPro3 = new System.Windows.Forms.Label();
            this.lbStarForPassportPro2 = new System.Windows.Forms.Label();
            this.lbDownload = new System.Windows.Forms.Label();
            this.progressBarInstallComponents = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbKeepDossiers = new System.Windows.Forms.CheckBox();
            this.cbKeepOptions = new System.Windows.Forms.CheckBox();
            this.btnInstallUpdates = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.tbUpdateVersionSdkDatabase = new System.Windows.Forms.TextBox();
            this.tbInstallComponentVersionSdkDatabase = new System.Windows.Forms.TextBox();
            this.tbInstalledVersionSdkDatabase = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbUpdateVersionPassportDatabase = new System.Windows.Forms.TextBox();
            this.tbInstallComponentVersionPassportDatabase = new System.Windows.Forms.TextBox();
            this.tbInstalledVersionPassportDatabase = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbUpdateVersionIds = new System.Windows.Forms.TextBox();
            this.tbInstallComponentVersionIds = new System.Windows.Forms.TextBox();
            this.tbInstalledVersionIds = new System.Windows.Forms.TextBox();
            this.tbUpdateVersionSdk = new System.Windows.Forms.TextBox();
            this.tbInstallComponentVersionSdk = new System.Windows.Forms.TextBox();
            this.tbInstalledVersionSdk = new System.Windows.Forms.TextBox();
            this.lbIds = new System.Windows.Forms.Label();
            this.lbSdk = new System.Windows.Forms.Label();
            this.panelSide.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerAvaiable)).BeginInit();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkDatabaseComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkDatabaseInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassportDatabaseComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassportDatabaseInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterlistComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdsComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkComponentExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterlistInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdsInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSide
            // 
            this.panelSide.BackColor = System.Drawing.Color.DimGray;
            this.panelSide.Controls.Add(this.comboBoxLanguages);
            this.panelSide.Controls.Add(this.cbDownloadBetaVersion);
            this.panelSide.Controls.Add(this.SidePanel);
            this.panelSide.Controls.Add(this.btnInstallComponents);
            this.panelSide.Controls.Add(this.btnCompleteInstallation);
            this.panelSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSide.Location = new System.Drawing.Point(0, 0);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(208, 679);
            this.panelSide.TabIndex = 1;
            // 
            // cbDownloadBetaVersion
            // 
            this.cbDownloadBetaVersion.AutoSize = true;
            this.cbDownloadBetaVersion.Location = new System.Drawing.Point(12, 648);
            this.cbDownloadBetaVersion.Name = "cbDownloadBetaVersion";
            this.cbDownloadBetaVersion.Size = new System.Drawing.Size(138, 19);
            this.cbDownloadBetaVersion.TabIndex = 9;
            this.cbDownloadBetaVersion.Text = "midetor_LoadBetaVersion";
            this.cbDownloadBetaVersion.UseVisualStyleBackColor = true;
            this.cbDownloadBetaVersion.Visible = false;
            this.cbDownloadBetaVersion.CheckedChanged += new System.EventHandler(this.cbDownloadBetaVersion_CheckedChanged);
            // 
            // SidePanel
            // 
            this.SidePanel.BackColor = System.Drawing.Color.SkyBlue;
            this.SidePanel.Location = new System.Drawing.Point(0, 0);
            this.SidePanel.Name = "SidePanel";
            this.SidePanel.Size = new System.Drawing.Size(13, 47);
            this.SidePanel.TabIndex = 8;
            // 
            // btnInstallComponents
            // 
            this.btnInstallComponents.FlatAppearance.BorderSize = 0;
            this.btnInstallComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallComponents.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnInstallComponents.ForeColor = System.Drawing.Color.White;
            this.btnInstallComponents.Location = new System.Drawing.Point(12, 46);
            this.btnInstallComponents.Name = "btnInstallComponents";
            this.btnInstallComponents.Size = new System.Drawing.Size(196, 47);
            this.btnInstallComponents.TabIndex = 5;
            this.btnInstallComponents.Text = "midetor_Updates";
            this.btnInstallComponents.UseVisualStyleBackColor = true;
            this.btnInstallComponents.Click += new System.EventHandler(this.btnInstallComponents_Click);
            // 
            // btnCompleteInstallation
            // 
            this.btnCompleteInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompleteInstallation.FlatAppearance.BorderSize = 0;
            this.btnCompleteInstallation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompleteInstallation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCompleteInstallation.ForeColor = System.Drawing.Color.White;
            this.btnCompleteInstallation.Location = new System.Drawing.Point(12, 0);
            this.btnCompleteInstallation.Name = "btnCompleteInstallation";
            this.btnCompleteInstallation.Size = new System.Drawing.Size(196, 47);
            this.btnCompleteInstallation.TabIndex = 4;
            this.btnCompleteInstallation.Text = "midetor_Installation";
            this.btnCompleteInstallation.UseVisualStyleBackColor = true;
            this.btnCompleteInstallation.Click += new System.EventHandler(this.btnCompleteInstallation_Click);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Gray;
            this.panelTop.Controls.Add(this.lbServerAvaiable);
            this.panelTop.Controls.Add(this.pbServerAvaiable);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.button5);
            this.panelTop.Controls.Add(this.textBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(208, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1033, 47);
            this.panelTop.TabIndex = 2;
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(12, 619);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(190, 23);
            this.comboBoxLanguages.TabIndex = 13;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // lbServerAvaiable
            // 
            this.lbServerAvaiable.AutoSize = true;
            this.lbServerAvaiable.ForeColor = System.Drawing.Color.White;
            this.lbServerAvaiable.Location = new System.Drawing.Point(786, 19);
            this.lbServerAvaiable.Name = "lbServerAvaiable";
            this.lbServerAvaiable.Size = new System.Drawing.Size(96, 15);
            this.lbServerAvaiable.TabIndex = 12;
            this.lbServerAvaiable.Text = "midetor_ServerStatus";
            // 
            // pbServerAvaiable
            // 
            this.pbServerAvaiable.Image = idSUpdater.Properties.Resources.Grey;
            this.pbServerAvaiable.Location = new System.Drawing.Point(747, 10);
            this.pbServerAvaiable.Name = "pbServerAvaiable";
            this.pbServerAvaiable.Size = new System.Drawing.Size(33, 30);
            this.pbServerAvaiable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbServerAvaiable.TabIndex = 11;
            this.pbServerAvaiable.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(19, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "midetor_PathToInstallationComponents:";
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button5.Location = new System.Drawing.Point(655, 11);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(42, 24);
            this.button5.TabIndex = 9;
            this.button5.Text = "...";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(220, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(429, 23);
            this.textBox1.TabIndex = 8;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.splitContainer1);
            this.panelForm.Location = new System.Drawing.Point(208, 46);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(1007, 633);
            this.panelForm.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tbrLogging);
            this.splitContainer1.Panel1.Controls.Add(this.progressBarInstallationProgress);
            this.splitContainer1.Panel1.Controls.Add(this.pbSdkDatabaseComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.lbSdkDatabase);
            this.splitContainer1.Panel1.Controls.Add(this.pbSdkDatabaseInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.pbPassportDatabaseComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.lbPassportDatabase);
            this.splitContainer1.Panel1.Controls.Add(this.pbPassportDatabaseInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.lbComponentsExist);
            this.splitContainer1.Panel1.Controls.Add(this.lbInstalledPrograms);
            this.splitContainer1.Panel1.Controls.Add(this.pbLicenseComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.pbMasterlistComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.pbIdsComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.pbSdkComponentExists);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.pbLicenseInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.pbMasterlistInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.pbIdsInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.pbSdkInstalled);
            this.splitContainer1.Panel1.Controls.Add(this.lbLogging);
            this.splitContainer1.Panel1.Controls.Add(this.tbLogging);
            this.splitContainer1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1007, 633);
            this.splitContainer1.SplitterDistance = 334;
            this.splitContainer1.TabIndex = 0;
            // 
            // tbrLogging
            // 
            this.tbrLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbrLogging.Location = new System.Drawing.Point(7, 343);
            this.tbrLogging.Name = "tbrLogging";
            this.tbrLogging.Size = new System.Drawing.Size(321, 244);
            this.tbrLogging.TabIndex = 119;
            this.tbrLogging.Text = "";
            this.tbrLogging.TextChanged += new System.EventHandler(this.tbrLogging_TextChanged);
            // 
            // progressBarInstallationProgress
            // 
            this.progressBarInstallationProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarInstallationProgress.Location = new System.Drawing.Point(7, 593);
            this.progressBarInstallationProgress.Name = "progressBarInstallationProgress";
            this.progressBarInstallationProgress.Size = new System.Drawing.Size(321, 28);
            this.progressBarInstallationProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarInstallationProgress.TabIndex = 118;
            this.progressBarInstallationProgress.Visible = false;
            // 
            // pbSdkDatabaseComponentExists
            // 
            this.pbSdkDatabaseComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbSdkDatabaseComponentExists.Location = new System.Drawing.Point(250, 118);
            this.pbSdkDatabaseComponentExists.Name = "pbSdkDatabaseComponentExists";
            this.pbSdkDatabaseComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbSdkDatabaseComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSdkDatabaseComponentExists.TabIndex = 117;
            this.pbSdkDatabaseComponentExists.TabStop = false;
            // 
            // lbSdkDatabase
            // 
            this.lbSdkDatabase.AutoSize = true;
            this.lbSdkDatabase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbSdkDatabase.Location = new System.Drawing.Point(113, 129);
            this.lbSdkDatabase.Name = "lbSdkDatabase";
            this.lbSdkDatabase.Size = new System.Drawing.Size(115, 16);
            this.lbSdkDatabase.TabIndex = 116;
            this.lbSdkDatabase.Text = "midetor_SDKDatabase";
            // 
            // pbSdkDatabaseInstalled
            // 
            this.pbSdkDatabaseInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbSdkDatabaseInstalled.Location = new System.Drawing.Point(39, 118);
            this.pbSdkDatabaseInstalled.Name = "pbSdkDatabaseInstalled";
            this.pbSdkDatabaseInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbSdkDatabaseInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSdkDatabaseInstalled.TabIndex = 115;
            this.pbSdkDatabaseInstalled.TabStop = false;
            // 
            // pbPassportDatabaseComponentExists
            // 
            this.pbPassportDatabaseComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbPassportDatabaseComponentExists.Location = new System.Drawing.Point(250, 58);
            this.pbPassportDatabaseComponentExists.Name = "pbPassportDatabaseComponentExists";
            this.pbPassportDatabaseComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbPassportDatabaseComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPassportDatabaseComponentExists.TabIndex = 114;
            this.pbPassportDatabaseComponentExists.TabStop = false;
            // 
            // lbPassportDatabase
            // 
            this.lbPassportDatabase.AutoSize = true;
            this.lbPassportDatabase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbPassportDatabase.Location = new System.Drawing.Point(113, 69);
            this.lbPassportDatabase.Name = "lbPassportDatabase";
            this.lbPassportDatabase.Size = new System.Drawing.Size(111, 16);
            this.lbPassportDatabase.TabIndex = 113;
            this.lbPassportDatabase.Text = "midetor_PassportBrief";
            // 
            // pbPassportDatabaseInstalled
            // 
            this.pbPassportDatabaseInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbPassportDatabaseInstalled.Location = new System.Drawing.Point(39, 58);
            this.pbPassportDatabaseInstalled.Name = "pbPassportDatabaseInstalled";
            this.pbPassportDatabaseInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbPassportDatabaseInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPassportDatabaseInstalled.TabIndex = 112;
            this.pbPassportDatabaseInstalled.TabStop = false;
            // 
            // lbComponentsExist
            // 
            this.lbComponentsExist.AutoSize = true;
            this.lbComponentsExist.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbComponentsExist.Location = new System.Drawing.Point(191, 26);
            this.lbComponentsExist.Name = "lbComponentsExist";
            this.lbComponentsExist.Size = new System.Drawing.Size(156, 19);
            this.lbComponentsExist.TabIndex = 111;
            this.lbComponentsExist.Text = "midetor_InstallationFile";
            // 
            // lbInstalledPrograms
            // 
            this.lbInstalledPrograms.AutoSize = true;
            this.lbInstalledPrograms.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbInstalledPrograms.Location = new System.Drawing.Point(19, 26);
            this.lbInstalledPrograms.Name = "lbInstalledPrograms";
            this.lbInstalledPrograms.Size = new System.Drawing.Size(110, 19);
            this.lbInstalledPrograms.TabIndex = 110;
            this.lbInstalledPrograms.Text = "midetor_Installed";
            // 
            // pbLicenseComponentExists
            // 
            this.pbLicenseComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbLicenseComponentExists.Location = new System.Drawing.Point(250, 208);
            this.pbLicenseComponentExists.Name = "pbLicenseComponentExists";
            this.pbLicenseComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbLicenseComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLicenseComponentExists.TabIndex = 109;
            this.pbLicenseComponentExists.TabStop = false;
            // 
            // pbMasterlistComponentExists
            // 
            this.pbMasterlistComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbMasterlistComponentExists.Location = new System.Drawing.Point(250, 178);
            this.pbMasterlistComponentExists.Name = "pbMasterlistComponentExists";
            this.pbMasterlistComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbMasterlistComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMasterlistComponentExists.TabIndex = 108;
            this.pbMasterlistComponentExists.TabStop = false;
            // 
            // pbIdsComponentExists
            // 
            this.pbIdsComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbIdsComponentExists.Location = new System.Drawing.Point(250, 148);
            this.pbIdsComponentExists.Name = "pbIdsComponentExists";
            this.pbIdsComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbIdsComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIdsComponentExists.TabIndex = 107;
            this.pbIdsComponentExists.TabStop = false;
            // 
            // pbSdkComponentExists
            // 
            this.pbSdkComponentExists.Image = idSUpdater.Properties.Resources.Grey;
            this.pbSdkComponentExists.Location = new System.Drawing.Point(250, 88);
            this.pbSdkComponentExists.Name = "pbSdkComponentExists";
            this.pbSdkComponentExists.Size = new System.Drawing.Size(28, 28);
            this.pbSdkComponentExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSdkComponentExists.TabIndex = 106;
            this.pbSdkComponentExists.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label7.Location = new System.Drawing.Point(113, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 16);
            this.label7.TabIndex = 104;
            this.label7.Text = "midetor_License";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label8.Location = new System.Drawing.Point(113, 189);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 16);
            this.label8.TabIndex = 103;
            this.label8.Text = "midetor_Masterlist";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label9.Location = new System.Drawing.Point(113, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 16);
            this.label9.TabIndex = 102;
            this.label9.Text = "midetor_idSolutions";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label10.Location = new System.Drawing.Point(113, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 16);
            this.label10.TabIndex = 101;
            this.label10.Text = "midetor_SDK";
            // 
            // pbLicenseInstalled
            // 
            this.pbLicenseInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbLicenseInstalled.Location = new System.Drawing.Point(39, 208);
            this.pbLicenseInstalled.Name = "pbLicenseInstalled";
            this.pbLicenseInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbLicenseInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLicenseInstalled.TabIndex = 99;
            this.pbLicenseInstalled.TabStop = false;
            // 
            // pbMasterlistInstalled
            // 
            this.pbMasterlistInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbMasterlistInstalled.Location = new System.Drawing.Point(39, 178);
            this.pbMasterlistInstalled.Name = "pbMasterlistInstalled";
            this.pbMasterlistInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbMasterlistInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMasterlistInstalled.TabIndex = 98;
            this.pbMasterlistInstalled.TabStop = false;
            // 
            // pbIdsInstalled
            // 
            this.pbIdsInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbIdsInstalled.Location = new System.Drawing.Point(39, 148);
            this.pbIdsInstalled.Name = "pbIdsInstalled";
            this.pbIdsInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbIdsInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIdsInstalled.TabIndex = 97;
            this.pbIdsInstalled.TabStop = false;
            // 
            // pbSdkInstalled
            // 
            this.pbSdkInstalled.Image = idSUpdater.Properties.Resources.Grey;
            this.pbSdkInstalled.Location = new System.Drawing.Point(39, 88);
            this.pbSdkInstalled.Name = "pbSdkInstalled";
            this.pbSdkInstalled.Size = new System.Drawing.Size(28, 28);
            this.pbSdkInstalled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSdkInstalled.TabIndex = 96;
            this.pbSdkInstalled.TabStop = false;
            // 
            // lbLogging
            // 
            this.lbLogging.AutoSize = true;
            this.lbLogging.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbLogging.Location = new System.Drawing.Point(7, 324);
            this.lbLogging.Name = "lbLogging";
            this.lbLogging.Size = new System.Drawing.Size(85, 16);
            this.lbLogging.TabIndex = 6;
            this.lbLogging.Text = "midetor_Event:";
            // 
            // tbLogging
            // 
            this.tbLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLogging.Location = new System.Drawing.Point(156, 278);
            this.tbLogging.Multiline = true;
            this.tbLogging.Name = "tbLogging";
            this.tbLogging.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbLogging.Size = new System.Drawing.Size(46, 28);
            this.tbLogging.TabIndex = 5;
            this.tbLogging.Visible = false;
            this.tbLogging.TextChanged += new System.EventHandler(this.tbLogging_TextChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.labelDownloadRate2);
            this.splitContainer2.Panel1.Controls.Add(this.btnCheckDatabase);
            this.splitContainer2.Panel1.Controls.Add(this.labelInstallationProgress);
            this.splitContainer2.Panel1.Controls.Add(this.progressBarInstallation);
            this.splitContainer2.Panel1.Controls.Add(this.labelUpdaterVersion);
            this.splitContainer2.Panel1.Controls.Add(this.btnInstallPassportBrief);
            this.splitContainer2.Panel1.Controls.Add(this.btnDownloadPassportBrief);
            this.splitContainer2.Panel1.Controls.Add(this.cbCompleteInstallPassportDatabase);
            this.splitContainer2.Panel1.Controls.Add(this.lbDownloadCompleteInstall);
            this.splitContainer2.Panel1.Controls.Add(this.progressBarCompleteInstallation);
            this.splitContainer2.Panel1.Controls.Add(this.btnDownloadUpdates);
            this.splitContainer2.Panel1.Controls.Add(this.btnCompleteUninstall);
            this.splitContainer2.Panel1.Controls.Add(this.btnInstallAllComponents);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.labelDownloadRate);
            this.splitContainer2.Panel2.Controls.Add(this.cbInstallPassportDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.lbStarForPassportPro3);
            this.splitContainer2.Panel2.Controls.Add(this.lbStarForPassportPro2);
            this.splitContainer2.Panel2.Controls.Add(this.lbDownload);
            this.splitContainer2.Panel2.Controls.Add(this.progressBarInstallComponents);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.btnInstallUpdates);
            this.splitContainer2.Panel2.Controls.Add(this.btnDownload);
            this.splitContainer2.Panel2.Controls.Add(this.tbUpdateVersionSdkDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstallComponentVersionSdkDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstalledVersionSdkDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.tbUpdateVersionPassportDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstallComponentVersionPassportDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstalledVersionPassportDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Panel2.Controls.Add(this.label6);
            this.splitContainer2.Panel2.Controls.Add(this.tbUpdateVersionIds);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstallComponentVersionIds);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstalledVersionIds);
            this.splitContainer2.Panel2.Controls.Add(this.tbUpdateVersionSdk);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstallComponentVersionSdk);
            this.splitContainer2.Panel2.Controls.Add(this.tbInstalledVersionSdk);
            this.splitContainer2.Panel2.Controls.Add(this.lbIds);
            this.splitContainer2.Panel2.Controls.Add(this.lbSdk);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(669, 633);
            this.splitContainer2.SplitterDistance = 148;
            this.splitContainer2.TabIndex = 0;
            // 
            // labelDownloadRate2
            // 
            this.labelDownloadRate2.AutoSize = true;
            this.labelDownloadRate2.BackColor = System.Drawing.Color.Transparent;
            this.labelDownloadRate2.Location = new System.Drawing.Point(327, 262);
            this.labelDownloadRate2.Name = "labelDownloadRate2";
            this.labelDownloadRate2.Size = new System.Drawing.Size(57, 15);
            this.labelDownloadRate2.TabIndex = 120;
            this.labelDownloadRate2.Text = "0000 kb/s";
            this.labelDownloadRate2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDownloadRate2.Visible = false;
            // 
            // btnCheckDatabase
            // 
            this.btnCheckDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckDatabase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCheckDatabase.Location = new System.Drawing.Point(240, 342);
            this.btnCheckDatabase.Name = "btnCheckDatabase";
            this.btnCheckDatabase.Size = new System.Drawing.Size(223, 27);
            this.btnCheckDatabase.TabIndex = 119;
            this.btnCheckDatabase.Text = "midetor_DatabaseUpdate";
            this.btnCheckDatabase.UseVisualStyleBackColor = true;
            this.btnCheckDatabase.Visible = true;
            this.btnCheckDatabase.Click += new System.EventHandler(this.btnCheckDatabase_Click);
            // 
            // labelInstallationProgress
            // 
            this.labelInstallationProgress.AutoSize = true;
            this.labelInstallationProgress.Location = new System.Drawing.Point(87, 305);
            this.labelInstallationProgress.Name = "labelInstallationProgress";
            this.labelInstallationProgress.Size = new System.Drawing.Size(93, 15);
            this.labelInstallationProgress.TabIndex = 118;
            this.labelInstallationProgress.Text = "midetor_Installation:";
            this.labelInstallationProgress.Visible = false;
            // 
            // progressBarInstallation
            // 
            this.progressBarInstallation.Location = new System.Drawing.Point(227, 291);
            this.progressBarInstallation.Name = "progressBarInstallation";
            this.progressBarInstallation.Size = new System.Drawing.Size(246, 28);
            this.progressBarInstallation.TabIndex = 117;
            this.progressBarInstallation.Visible = false;
            // 
            // labelUpdaterVersion
            // 
            this.labelUpdaterVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUpdaterVersion.AutoSize = true;
            this.labelUpdaterVersion.Location = new System.Drawing.Point(570, 2205);
            this.labelUpdaterVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpdaterVersion.Name = "labelUpdaterVersion";
            this.labelUpdaterVersion.Size = new System.Drawing.Size(0, 15);
            this.labelUpdaterVersion.TabIndex = 116;
            this.labelUpdaterVersion.Visible = false;
            // 
            // btnInstallPassportBrief
            // 
            this.btnInstallPassportBrief.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallPassportBrief.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnInstallPassportBrief.Location = new System.Drawing.Point(240, 138);
            this.btnInstallPassportBrief.Name = "btnInstallPassportBrief";
            this.btnInstallPassportBrief.Size = new System.Drawing.Size(223, 27);
            this.btnInstallPassportBrief.TabIndex = 115;
            this.btnInstallPassportBrief.Text = "midetor_InstallPassportBrief";
            this.btnInstallPassportBrief.UseVisualStyleBackColor = true;
            this.btnInstallPassportBrief.Click += new System.EventHandler(this.btnInstallPassportBrief_Click);
            // 
            // btnDownloadPassportBrief
            // 
            this.btnDownloadPassportBrief.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadPassportBrief.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnDownloadPassportBrief.Location = new System.Drawing.Point(240, 73);
            this.btnDownloadPassportBrief.Name = "btnDownloadPassportBrief";
            this.btnDownloadPassportBrief.Size = new System.Drawing.Size(223, 27);
            this.btnDownloadPassportBrief.TabIndex = 114;
            this.btnDownloadPassportBrief.Text = "midetor_DownloadPassportBrief";
            this.btnDownloadPassportBrief.UseVisualStyleBackColor = true;
            this.btnDownloadPassportBrief.Click += new System.EventHandler(this.btnDownloadPassportBrief_Click);
            // 
            // cbCompleteInstallPassportDatabase
            // 
            this.cbCompleteInstallPassportDatabase.AutoSize = true;
            this.cbCompleteInstallPassportDatabase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cbCompleteInstallPassportDatabase.Location = new System.Drawing.Point(262, 205);
            this.cbCompleteInstallPassportDatabase.Name = "cbCompleteInstallPassportDatabase";
            this.cbCompleteInstallPassportDatabase.Size = new System.Drawing.Size(163, 21);
            this.cbCompleteInstallPassportDatabase.TabIndex = 113;
            this.cbCompleteInstallPassportDatabase.Text = "midetor_InstallPassportBrief";
            this.cbCompleteInstallPassportDatabase.UseVisualStyleBackColor = true;
            this.cbCompleteInstallPassportDatabase.CheckedChanged += new System.EventHandler(this.cbCompleteInstallPassportDatabase_CheckedChanged);
            // 
            // lbDownloadCompleteInstall
            // 
            this.lbDownloadCompleteInstall.AutoSize = true;
            this.lbDownloadCompleteInstall.Location = new System.Drawing.Point(87, 245);
            this.lbDownloadCompleteInstall.Name = "lbDownloadCompleteInstall";
            this.lbDownloadCompleteInstall.Size = new System.Drawing.Size(89, 15);
            this.lbDownloadCompleteInstall.TabIndex = 77;
            this.lbDownloadCompleteInstall.Text = "midetor_Download:";
            // 
            // progressBarCompleteInstallation
            // 
            this.progressBarCompleteInstallation.Location = new System.Drawing.Point(227, 231);
            this.progressBarCompleteInstallation.Name = "progressBarCompleteInstallation";
            this.progressBarCompleteInstallation.Size = new System.Drawing.Size(246, 28);
            this.progressBarCompleteInstallation.TabIndex = 76;
            // 
            // btnDownloadUpdates
            // 
            this.btnDownloadUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadUpdates.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnDownloadUpdates.Location = new System.Drawing.Point(240, 40);
            this.btnDownloadUpdates.Name = "btnDownloadUpdates";
            this.btnDownloadUpdates.Size = new System.Drawing.Size(223, 27);
            this.btnDownloadUpdates.TabIndex = 75;
            this.btnDownloadUpdates.Text = "midetor_DownloadIdSPackage";
            this.btnDownloadUpdates.UseVisualStyleBackColor = true;
            this.btnDownloadUpdates.Click += new System.EventHandler(this.btnDownloadUpdates_Click);
            // 
            // btnCompleteUninstall
            // 
            this.btnCompleteUninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompleteUninstall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCompleteUninstall.Location = new System.Drawing.Point(240, 170);
            this.btnCompleteUninstall.Name = "btnCompleteUninstall";
            this.btnCompleteUninstall.Size = new System.Drawing.Size(223, 27);
            this.btnCompleteUninstall.TabIndex = 74;
            this.btnCompleteUninstall.Text = "midetor_CompletelyUninstall";
            this.btnCompleteUninstall.UseVisualStyleBackColor = true;
            this.btnCompleteUninstall.Click += new System.EventHandler(this.btnCompleteUninstall_Click);
            // 
            // btnInstallAllComponents
            // 
            this.btnInstallAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallAllComponents.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnInstallAllComponents.Location = new System.Drawing.Point(240, 106);
            this.btnInstallAllComponents.Name = "btnInstallAllComponents";
            this.btnInstallAllComponents.Size = new System.Drawing.Size(223, 27);
            this.btnInstallAllComponents.TabIndex = 73;
            this.btnInstallAllComponents.Text = "midetor_StartNewInstallation";
            this.btnInstallAllComponents.UseVisualStyleBackColor = true;
            this.btnInstallAllComponents.Click += new System.EventHandler(this.btnInstallAllComponents_Click);
            // 
            // labelDownloadRate
            // 
            this.labelDownloadRate.AutoSize = true;
            this.labelDownloadRate.BackColor = System.Drawing.Color.Transparent;
            this.labelDownloadRate.Location = new System.Drawing.Point(328, 281);
            this.labelDownloadRate.Name = "labelDownloadRate";
            this.labelDownloadRate.Size = new System.Drawing.Size(58, 15);
            this.labelDownloadRate.TabIndex = 113;
            this.labelDownloadRate.Text = "0000 KB/s";
            this.labelDownloadRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDownloadRate.Visible = false;
            // 
            // cbInstallPassportDatabase
            // 
            this.cbInstallPassportDatabase.AutoSize = true;
            this.cbInstallPassportDatabase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cbInstallPassportDatabase.Location = new System.Drawing.Point(232, 210);
            this.cbInstallPassportDatabase.Name = "cbInstallPassportDatabase";
            this.cbInstallPassportDatabase.Size = new System.Drawing.Size(172, 21);
            this.cbInstallPassportDatabase.TabIndex = 112;
            this.cbInstallPassportDatabase.Text = "midetor_InstallPassportBrief *";
            this.cbInstallPassportDatabase.UseVisualStyleBackColor = true;
            this.cbInstallPassportDatabase.CheckedChanged += new System.EventHandler(this.cbInstallPassportDatabase_CheckedChanged);
            // 
            // lbStarForPassportPro3
            // 
            this.lbStarForPassportPro3.AutoSize = true;
            this.lbStarForPassportPro3.Location = new System.Drawing.Point(231, 191);
            this.lbStarForPassportPro3.Name = "lbStarForPassportPro3";
            this.lbStarForPassportPro3.Size = new System.Drawing.Size(187, 15);
            this.lbStarForPassportPro3.TabIndex = 111;
            this.lbStarForPassportPro3.Text = "midetor_OnlyIfPassportBriefIsLicensed";
            // 
            // lbStarForPassportPro2
            // 
            this.lbStarForPassportPro2.AutoSize = true;
            this.lbStarForPassportPro2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbStarForPassportPro2.Location = new System.Drawing.Point(212, 64);
            this.lbStarForPassportPro2.Name = "lbStarForPassportPro2";
            this.lbStarForPassportPro2.Size = new System.Drawing.Size(13, 17);
            this.lbStarForPassportPro2.TabIndex = 110;
            this.lbStarForPassportPro2.Text = "*";
            // 
            // lbDownload
            // 
            this.lbDownload.AutoSize = true;
            this.lbDownload.Location = new System.Drawing.Point(91, 262);
            this.lbDownload.Name = "lbDownload";
            this.lbDownload.Size = new System.Drawing.Size(89, 15);
            this.lbDownload.TabIndex = 108;
            this.lbDownload.Text = "midetor_Download:";
            // 
            // progressBarInstallComponents
            // 
            this.progressBarInstallComponents.Location = new System.Drawing.Point(231, 249);
            this.progressBarInstallComponents.Name = "progressBarInstallComponents";
            this.progressBarInstallComponents.Size = new System.Drawing.Size(246, 28);
            this.progressBarInstallComponents.TabIndex = 107;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbKeepDossiers);
            this.groupBox1.Controls.Add(this.cbKeepOptions);
            this.groupBox1.Location = new System.Drawing.Point(228, 412);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "midetor_idSolutions";
            // 
            // cbKeepDossiers
            // 
            this.cbKeepDossiers.AutoSize = true;
            this.cbKeepDossiers.Checked = true;
            this.cbKeepDossiers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeepDossiers.Location = new System.Drawing.Point(4, 55);
            this.cbKeepDossiers.Name = "cbKeepDossiers";
            this.cbKeepDossiers.Size = new System.Drawing.Size(120, 19);
            this.cbKeepDossiers.TabIndex = 69;
            this.cbKeepDossiers.Text = "midetor_KeepDossiers";
            this.cbKeepDossiers.UseVisualStyleBackColor = true;
            // 
            // cbKeepOptions
            // 
            this.cbKeepOptions.AutoSize = true;
            this.cbKeepOptions.Checked = true;
            this.cbKeepOptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeepOptions.Location = new System.Drawing.Point(4, 26);
            this.cbKeepOptions.Name = "cbKeepOptions";
            this.cbKeepOptions.Size = new System.Drawing.Size(119, 19);
            this.cbKeepOptions.TabIndex = 68;
            this.cbKeepOptions.Text = "midetor_KeepSettings";
            this.cbKeepOptions.UseVisualStyleBackColor = true;
            // 
            // btnInstallUpdates
            // 
            this.btnInstallUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallUpdates.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnInstallUpdates.Location = new System.Drawing.Point(78, 468);
            this.btnInstallUpdates.Name = "btnInstallUpdates";
            this.btnInstallUpdates.Size = new System.Drawing.Size(138, 53);
            this.btnInstallUpdates.TabIndex = 105;
            this.btnInstallUpdates.Text = "midetor_InstallLocalInstallationFiles";
            this.btnInstallUpdates.UseVisualStyleBackColor = true;
            this.btnInstallUpdates.Click += new System.EventHandler(this.btnInstallUpdates_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.SystemColors.Window;
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnDownload.Location = new System.Drawing.Point(78, 412);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(138, 53);
            this.btnDownload.TabIndex = 104;
            this.btnDownload.Text = "midetor_DownloadLatestUpdates";
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // tbUpdateVersionSdkDatabase
            // 
            this.tbUpdateVersionSdkDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbUpdateVersionSdkDatabase.Location = new System.Drawing.Point(473, 124);
            this.tbUpdateVersionSdkDatabase.Name = "tbUpdateVersionSdkDatabase";
            this.tbUpdateVersionSdkDatabase.ReadOnly = true;
            this.tbUpdateVersionSdkDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbUpdateVersionSdkDatabase.TabIndex = 103;
            // 
            // tbInstallComponentVersionSdkDatabase
            // 
            this.tbInstallComponentVersionSdkDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstallComponentVersionSdkDatabase.Location = new System.Drawing.Point(352, 124);
            this.tbInstallComponentVersionSdkDatabase.Name = "tbInstallComponentVersionSdkDatabase";
            this.tbInstallComponentVersionSdkDatabase.ReadOnly = true;
            this.tbInstallComponentVersionSdkDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbInstallComponentVersionSdkDatabase.TabIndex = 102;
            // 
            // tbInstalledVersionSdkDatabase
            // 
            this.tbInstalledVersionSdkDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstalledVersionSdkDatabase.Location = new System.Drawing.Point(231, 124);
            this.tbInstalledVersionSdkDatabase.Name = "tbInstalledVersionSdkDatabase";
            this.tbInstalledVersionSdkDatabase.ReadOnly = true;
            this.tbInstalledVersionSdkDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbInstalledVersionSdkDatabase.TabIndex = 101;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.Location = new System.Drawing.Point(91, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 17);
            this.label5.TabIndex = 100;
            this.label5.Text = "midetor_SDKDatabase";
            // 
            // tbUpdateVersionPassportDatabase
            // 
            this.tbUpdateVersionPassportDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbUpdateVersionPassportDatabase.Location = new System.Drawing.Point(473, 64);
            this.tbUpdateVersionPassportDatabase.Name = "tbUpdateVersionPassportDatabase";
            this.tbUpdateVersionPassportDatabase.ReadOnly = true;
            this.tbUpdateVersionPassportDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbUpdateVersionPassportDatabase.TabIndex = 99;
            // 
            // tbInstallComponentVersionPassportDatabase
            // 
            this.tbInstallComponentVersionPassportDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstallComponentVersionPassportDatabase.Location = new System.Drawing.Point(352, 64);
            this.tbInstallComponentVersionPassportDatabase.Name = "tbInstallComponentVersionPassportDatabase";
            this.tbInstallComponentVersionPassportDatabase.ReadOnly = true;
            this.tbInstallComponentVersionPassportDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbInstallComponentVersionPassportDatabase.TabIndex = 98;
            // 
            // tbInstalledVersionPassportDatabase
            // 
            this.tbInstalledVersionPassportDatabase.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstalledVersionPassportDatabase.Location = new System.Drawing.Point(231, 64);
            this.tbInstalledVersionPassportDatabase.Name = "tbInstalledVersionPassportDatabase";
            this.tbInstalledVersionPassportDatabase.ReadOnly = true;
            this.tbInstalledVersionPassportDatabase.Size = new System.Drawing.Size(115, 23);
            this.tbInstalledVersionPassportDatabase.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.Location = new System.Drawing.Point(91, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 17);
            this.label4.TabIndex = 96;
            this.label4.Text = "midetor_PassportDatabase";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(470, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 17);
            this.label3.TabIndex = 95;
            this.label3.Text = "midetor_CurrentVersion";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(349, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 17);
            this.label2.TabIndex = 94;
            this.label2.Text = "midetor_InstallationFile";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label6.Location = new System.Drawing.Point(228, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 17);
            this.label6.TabIndex = 93;
            this.label6.Text = "midetor_Installed";
            // 
            // tbUpdateVersionIds
            // 
            this.tbUpdateVersionIds.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbUpdateVersionIds.Location = new System.Drawing.Point(473, 154);
            this.tbUpdateVersionIds.Name = "tbUpdateVersionIds";
            this.tbUpdateVersionIds.ReadOnly = true;
            this.tbUpdateVersionIds.Size = new System.Drawing.Size(115, 23);
            this.tbUpdateVersionIds.TabIndex = 86;
            // 
            // tbInstallComponentVersionIds
            // 
            this.tbInstallComponentVersionIds.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstallComponentVersionIds.Location = new System.Drawing.Point(352, 154);
            this.tbInstallComponentVersionIds.Name = "tbInstallComponentVersionIds";
            this.tbInstallComponentVersionIds.ReadOnly = true;
            this.tbInstallComponentVersionIds.Size = new System.Drawing.Size(115, 23);
            this.tbInstallComponentVersionIds.TabIndex = 85;
            // 
            // tbInstalledVersionIds
            // 
            this.tbInstalledVersionIds.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstalledVersionIds.Location = new System.Drawing.Point(231, 154);
            this.tbInstalledVersionIds.Name = "tbInstalledVersionIds";
            this.tbInstalledVersionIds.ReadOnly = true;
            this.tbInstalledVersionIds.Size = new System.Drawing.Size(115, 23);
            this.tbInstalledVersionIds.TabIndex = 84;
            // 
            // tbUpdateVersionSdk
            // 
            this.tbUpdateVersionSdk.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbUpdateVersionSdk.Location = new System.Drawing.Point(473, 94);
            this.tbUpdateVersionSdk.Name = "tbUpdateVersionSdk";
            this.tbUpdateVersionSdk.ReadOnly = true;
            this.tbUpdateVersionSdk.Size = new System.Drawing.Size(115, 23);
            this.tbUpdateVersionSdk.TabIndex = 83;
            // 
            // tbInstallComponentVersionSdk
            // 
            this.tbInstallComponentVersionSdk.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstallComponentVersionSdk.Location = new System.Drawing.Point(352, 94);
            this.tbInstallComponentVersionSdk.Name = "tbInstallComponentVersionSdk";
            this.tbInstallComponentVersionSdk.ReadOnly = true;
            this.tbInstallComponentVersionSdk.Size = new System.Drawing.Size(115, 23);
            this.tbInstallComponentVersionSdk.TabIndex = 82;
            // 
            // tbInstalledVersionSdk
            // 
            this.tbInstalledVersionSdk.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbInstalledVersionSdk.Location = new System.Drawing.Point(231, 94);
            this.tbInstalledVersionSdk.Name = "tbInstalledVersionSdk";
            this.tbInstalledVersionSdk.ReadOnly = true;
            this.tbInstalledVersionSdk.Size = new System.Drawing.Size(115, 23);
            this.tbInstalledVersionSdk.TabIndex = 81;
            // 
            // lbIds
            // 
            this.lbIds.AutoSize = true;
            this.lbIds.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbIds.Location = new System.Drawing.Point(91, 159);
            this.lbIds.Name = "lbIds";
            this.lbIds.Size = new System.Drawing.Size(98, 17);
            this.lbIds.TabIndex = 75;
            this.lbIds.Text = "midetor_idSolutions";
            // 
            // lbSdk
            // 
            this.lbSdk.AutoSize = true;
            this.lbSdk.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbSdk.Location = new System.Drawing.Point(91, 99);
            this.lbSdk.Name = "lbSdk";
            this.lbSdk.Size = new System.Drawing.Size(58, 17);
            this.lbSdk.TabIndex = 74;
            this.lbSdk.Text = "midetor_SDK";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1241, 679);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelForm);
            this.Controls.Add(this.panelSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "id-Solutions Installer";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panelSide.ResumeLayout(false);
            this.panelSide.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerAvaiable)).EndInit();
            this.panelForm.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkDatabaseComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkDatabaseInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassportDatabaseComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassportDatabaseInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterlistComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdsComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkComponentExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterlistInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdsInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSdkInstalled)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelSide;
        private System.Windows.Forms.Button btnInstallComponents;
        private System.Windows.Forms.Button btnCompleteInstallation;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel SidePanel;
        private System.Windows.Forms.Panel panelForm;
        private System.Windows.Forms.Label lbServerAvaiable;
        private System.Windows.Forms.PictureBox pbServerAvaiable;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lbLogging;
        public System.Windows.Forms.TextBox tbLogging;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lbDownloadCompleteInstall;
        public System.Windows.Forms.ProgressBar progressBarCompleteInstallation;
        public System.Windows.Forms.Button btnDownloadUpdates;
        public System.Windows.Forms.Button btnCompleteUninstall;
        public System.Windows.Forms.Button btnInstallAllComponents;
        private System.Windows.Forms.Label lbDownload;
        public System.Windows.Forms.ProgressBar progressBarInstallComponents;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbKeepDossiers;
        private System.Windows.Forms.CheckBox cbKeepOptions;
        public System.Windows.Forms.Button btnInstallUpdates;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbIds;
        private System.Windows.Forms.Label lbSdk;
        public System.Windows.Forms.PictureBox pbSdkDatabaseComponentExists;
        private System.Windows.Forms.Label lbSdkDatabase;
        public System.Windows.Forms.PictureBox pbSdkDatabaseInstalled;
        public System.Windows.Forms.PictureBox pbPassportDatabaseComponentExists;
        private System.Windows.Forms.Label lbPassportDatabase;
        public System.Windows.Forms.PictureBox pbPassportDatabaseInstalled;
        private System.Windows.Forms.Label lbComponentsExist;
        private System.Windows.Forms.Label lbInstalledPrograms;
        public System.Windows.Forms.PictureBox pbLicenseComponentExists;
        public System.Windows.Forms.PictureBox pbMasterlistComponentExists;
        public System.Windows.Forms.PictureBox pbIdsComponentExists;
        public System.Windows.Forms.PictureBox pbSdkComponentExists;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.PictureBox pbLicenseInstalled;
        public System.Windows.Forms.PictureBox pbMasterlistInstalled;
        public System.Windows.Forms.PictureBox pbIdsInstalled;
        public System.Windows.Forms.PictureBox pbSdkInstalled;
        public System.Windows.Forms.TextBox tbUpdateVersionSdkDatabase;
        public System.Windows.Forms.TextBox tbInstallComponentVersionSdkDatabase;
        public System.Windows.Forms.TextBox tbInstalledVersionSdkDatabase;
        public System.Windows.Forms.TextBox tbUpdateVersionPassportDatabase;
        public System.Windows.Forms.TextBox tbInstallComponentVersionPassportDatabase;
        public System.Windows.Forms.TextBox tbInstalledVersionPassportDatabase;
        public System.Windows.Forms.TextBox tbUpdateVersionIds;
        public System.Windows.Forms.TextBox tbInstallComponentVersionIds;
        public System.Windows.Forms.TextBox tbInstalledVersionIds;
        public System.Windows.Forms.TextBox tbUpdateVersionSdk;
        public System.Windows.Forms.TextBox tbInstallComponentVersionSdk;
        public System.Windows.Forms.TextBox tbInstalledVersionSdk;
        public System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lbStarForPassportPro3;
        private System.Windows.Forms.Label lbStarForPassportPro2;
        public System.Windows.Forms.ProgressBar progressBarInstallationProgress;
        private System.Windows.Forms.CheckBox cbInstallPassportDatabase;
        private System.Windows.Forms.CheckBox cbCompleteInstallPassportDatabase;
        private System.Windows.Forms.CheckBox cbDownloadBetaVersion;
        public System.Windows.Forms.Button btnDownloadPassportBrief;
        public System.Windows.Forms.Button btnInstallPassportBrief;
        private System.Windows.Forms.Label labelUpdaterVersion;
        private System.Windows.Forms.Label labelInstallationProgress;
        public System.Windows.Forms.ProgressBar progressBarInstallation;
        public System.Windows.Forms.Button btnCheckDatabase;
        public System.Windows.Forms.RichTextBox tbrLogging;
        internal System.Windows.Forms.Label labelDownloadRate;
        internal System.Windows.Forms.Label labelDownloadRate2;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
    }
}
