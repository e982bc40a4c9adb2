namespace SpamMon
{
    partial class frmEasterEgg
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbEasterEgg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbEasterEgg)).BeginInit();
            this.SuspendLayout();
            // 
            // pbEasterEgg
            // 
            this.pbEasterEgg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbEasterEgg.Image = global::SpamMon.Properties.Resources.easteregg;
            this.pbEasterEgg.Location = new System.Drawing.Point(0, 0);
            this.pbEasterEgg.Name = "pbEasterEgg";
            this.pbEasterEgg.Size = new System.Drawing.Size(320, 240);
            this.pbEasterEgg.TabStop = false;
            // 
            // frmEasterEgg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.Controls.Add(this.pbEasterEgg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEasterEgg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spam Monitor";
            ((System.ComponentModel.ISupportInitialize)(this.pbEasterEgg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbEasterEgg;
    }
}
