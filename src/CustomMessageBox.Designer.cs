namespace Updater
{
    partial class CustomMessageBox
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button buttonContinue;
        private Button buttonEndAndStartIDS;
        private Button buttonEnd;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMessageBox));
            this.label1 = new Label();
            this.buttonContinue = new Button();
            this.buttonEndAndStartIDS = new Button();
            this.buttonEnd = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(57, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(350, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "midetor_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed?";
            // 
            // buttonContinue
            // 
            this.buttonContinue.Location = new Point(25, 114);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new Size(134, 23);
            this.buttonContinue.TabIndex = 1;
            this.buttonContinue.Text = "midetor_Next";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new EventHandler(this.buttonContinue_Click);
            // 
            // buttonEndAndStartIDS
            // 
            this.buttonEndAndStartIDS.Location = new Point(165, 114);
            this.buttonEndAndStartIDS.Name = "buttonEndAndStartIDS";
            this.buttonEndAndStartIDS.Size = new Size(191, 23);
            this.buttonEndAndStartIDS.TabIndex = 2;
            this.buttonEndAndStartIDS.Text = "midetor_QuitAndStartIdS";
            this.buttonEndAndStartIDS.UseVisualStyleBackColor = true;
            this.buttonEndAndStartIDS.Click += new EventHandler(this.buttonEndAndStartIDS_Click);
            // 
            // buttonEnd
            // 
            this.buttonEnd.Location = new Point(362, 114);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new Size(134, 23);
            this.buttonEnd.TabIndex = 3;
            this.buttonEnd.Text = "midetor_Quit";
            this.buttonEnd.UseVisualStyleBackColor = true;
            this.buttonEnd.Click += new EventHandler(this.buttonEnd_Click);
            // 
            // CustomMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(519, 151);
            this.Controls.Add(this.buttonEnd);
            this.Controls.Add(this.buttonEndAndStartIDS);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "CustomMessageBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Information";
            this.TopMost = true;
            this.Load += new EventHandler(this.CustomMessageBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
