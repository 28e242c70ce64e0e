namespace Updater
{
    partial class FrmInstallationWaitingScreen
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbInstallIdsPackageWait;
        private ProgressBar progressBar1;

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
            this.lbInstallIdsPackageWait = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // lbInstallIdsPackageWait
            // 
            this.lbInstallIdsPackageWait.AutoSize = true;
            this.lbInstallIdsPackageWait.FlatStyle = FlatStyle.Flat;
            this.lbInstallIdsPackageWait.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.lbInstallIdsPackageWait.Location = new Point(12, 24);
            this.lbInstallIdsPackageWait.Name = "lbInstallIdsPackageWait";
            this.lbInstallIdsPackageWait.Size = new Size(340, 16);
            this.lbInstallIdsPackageWait.TabIndex = 0;
            this.lbInstallIdsPackageWait.Text = "midetor_InstallationOfIdSPackageIsRunningPleaseWait..";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 61);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(395, 23);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // FrmInstallationWaitingScreen
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(438, 124);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbInstallIdsPackageWait);
            this.Name = "FrmInstallationWaitingScreen";
            this.Text = "FrmInstallationWaitingScreen";
            this.Load += new EventHandler(this.FrmInstallationWaitingScreen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
