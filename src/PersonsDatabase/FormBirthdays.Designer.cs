namespace PersonsDatabase
{
    partial class FormBirthdays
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBirthdays));
            this.birthdaysMonthView = new EvdaRio.MonthView();
            this.SuspendLayout();
            // 
            // birthdaysMonthView
            // 
            this.birthdaysMonthView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.birthdaysMonthView.Location = new System.Drawing.Point(0, 0);
            this.birthdaysMonthView.Name = "birthdaysMonthView";
            this.birthdaysMonthView.Size = new System.Drawing.Size(792, 530);
            this.birthdaysMonthView.TabIndex = 0;
            this.birthdaysMonthView.Translator = null;
            this.birthdaysMonthView.Load += new System.EventHandler(this.birthdaysMonthView_Load);
            this.birthdaysMonthView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.birthdaysMonthView_MouseDown);
            this.birthdaysMonthView.ChangeMonth += new EvdaRio.MonthView.ChangeMonthHandler(this.FillMonthData);
            // 
            // FormBirthdays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 530);
            this.Controls.Add(this.birthdaysMonthView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "FormBirthdays";
            this.Text = "Birthdays";
            this.ResumeLayout(false);

        }

        #endregion

        private EvdaRio.MonthView birthdaysMonthView;
    }
}
