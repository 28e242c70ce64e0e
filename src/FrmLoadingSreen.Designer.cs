namespace Updater
{
    partial class FrmLoadingSreen
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoadingSreen));
            this.pictureBox1 = new PictureBox();
            this.progressBar1 = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = idSUpdater.Properties.Resources.midetor_ids_vector;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(568, 107);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 125);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(568, 23);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // FrmLoadingSreen
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(591, 158);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(591, 158);
            this.MinimumSize = new Size(591, 158);
            this.Name = "FrmLoadingSreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmLoadingSreen";
            this.FormClosing += new FormClosingEventHandler(this.FrmLoadingSreen_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
