namespace QuikSnap
{
    partial class Update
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
            this.infoLabel1 = new System.Windows.Forms.Label();
            this.infoBox = new System.Windows.Forms.RichTextBox();
            this.infoLabel2 = new System.Windows.Forms.Label();
            this.noButton = new System.Windows.Forms.Button();
            this.yesButton = new System.Windows.Forms.Button();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // infoLabel1
            // 
            this.infoLabel1.AutoSize = true;
            this.infoLabel1.Location = new System.Drawing.Point(12, 9);
            this.infoLabel1.Name = "infoLabel1";
            this.infoLabel1.Size = new System.Drawing.Size(364, 13);
            this.infoLabel1.TabIndex = 0;
            this.infoLabel1.Text = "A new version of QuikSnap Personal is avaiable with the following changes:";
            // 
            // infoBox
            // 
            this.infoBox.Location = new System.Drawing.Point(15, 25);
            this.infoBox.Name = "infoBox";
            this.infoBox.Size = new System.Drawing.Size(371, 177);
            this.infoBox.TabIndex = 1;
            this.infoBox.Text = "";
            // 
            // infoLabel2
            // 
            this.infoLabel2.AutoSize = true;
            this.infoLabel2.Location = new System.Drawing.Point(12, 214);
            this.infoLabel2.Name = "infoLabel2";
            this.infoLabel2.Size = new System.Drawing.Size(249, 13);
            this.infoLabel2.TabIndex = 2;
            this.infoLabel2.Text = "Would you like to download and install this update?";
            // 
            // noButton
            // 
            this.noButton.Location = new System.Drawing.Point(96, 233);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(75, 23);
            this.noButton.TabIndex = 3;
            this.noButton.Text = "No";
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new System.EventHandler(this.NoButtonClick);
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(15, 233);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 4;
            this.yesButton.Text = "Yes";
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.YesButtonClick);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(189, 233);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(197, 23);
            this.downloadProgressBar.TabIndex = 5;
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 268);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.infoLabel2);
            this.Controls.Add(this.infoBox);
            this.Controls.Add(this.infoLabel1);
            this.Name = "Update";
            this.Text = "Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label infoLabel1;
        private System.Windows.Forms.RichTextBox infoBox;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Button noButton;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
    }
}
