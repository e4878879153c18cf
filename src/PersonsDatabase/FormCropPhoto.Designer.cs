namespace PersonsDatabase
{
    partial class FormCropPhoto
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
            this.spbPhoto = new ScrollablePictureBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // spbPhoto
            // 
            this.spbPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spbPhoto.Location = new System.Drawing.Point(0, 0);
            this.spbPhoto.Name = "spbPhoto";
            this.spbPhoto.Size = new System.Drawing.Size(592, 430);
            this.spbPhoto.TabIndex = 0;
            this.spbPhoto.Paint += new System.Windows.Forms.PaintEventHandler(this.spbPhoto_Paint);
            this.spbPhoto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.spbPhoto_MouseDown);
            this.spbPhoto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.spbPhoto_MouseMove);
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(12, 443);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Text = "Zoom %:";
            // 
            // nudZoom
            // 
            this.nudZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudZoom.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudZoom.Location = new System.Drawing.Point(80, 440);
            this.nudZoom.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.nudZoom.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(60, 20);
            this.nudZoom.TabIndex = 1;
            this.nudZoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudZoom.ValueChanged += new System.EventHandler(this.nudZoom_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(424, 438);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(505, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FormCropPhoto
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 473);
            this.Controls.Add(this.spbPhoto);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.nudZoom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCropPhoto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Crop photo";
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ScrollablePictureBox spbPhoto;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
