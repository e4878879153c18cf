namespace PersonsDatabase
{
    partial class FormPersons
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
            this.lbxPersons = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbxPersons
            // 
            this.lbxPersons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxPersons.IntegralHeight = false;
            this.lbxPersons.Name = "lbxPersons";
            this.lbxPersons.TabIndex = 0;
            this.lbxPersons.DoubleClick += new System.EventHandler(this.lbxPersons_DoubleClick);
            this.lbxPersons.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbxPersons_KeyDown);
            // 
            // FormPersons
            // 
            this.ClientSize = new System.Drawing.Size(320, 370);
            this.Controls.Add(this.lbxPersons);
            this.Name = "FormPersons";
            this.ShowInTaskbar = false;
            this.Text = "Persons";
            this.Load += new System.EventHandler(this.ReadPersons);
            this.Activated += new System.EventHandler(this.ReadPersons);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPersons_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lbxPersons;
    }
}
