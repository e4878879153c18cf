/*
 * Changes the database password from a dialog. OK checks that both boxes match, runs the change
 * with the old password from db, stores the new one there and reconnects. Cancel closes the dialog
 * through its DialogResult.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PersonsDatabase
{
    public partial class FormSetDBPassword : Form
    {
        public FormSetDBPassword()
        {
            InitializeComponent();
            this.Text = Program.translator.GetTranslation("Set database password");
            lblNewPassword.Text = Program.translator.GetTranslation("New password") + ":";
            lblConfirmPassword.Text = Program.translator.GetTranslation("Confirm password") + ":";
            btnCancel.Text = Program.translator.GetTranslation("Cancel");
        }

        /// <summary>
        /// Changes the password of the database file with Jet's statement, then reconnects with
        /// it; an empty new password removes the password.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a mismatch, a message is shown and the handler returns without setting
            // DialogResult, so the dialog stays open for another try.
            if (tbxNewPassword.Text != tbxConfirmPassword.Text)
            {
                MessageBox.Show(this, Program.translator.GetTranslation("The passwords do not match") + "!");
                return;
            }
            OleDbCommand cmd = new OleDbCommand("alter database password @NewPassword @OldPassword", db.getConnection());
            cmd.Parameters.AddWithValue("@NewPassword", tbxNewPassword.Text);
            // The old password is read from db before the line below overwrites it, so these steps
            // must keep this order.
            cmd.Parameters.AddWithValue("@OldPassword", db.Password);
            cmd.ExecuteNonQuery();
            db.Password = tbxNewPassword.Text;
            db.Connect();
            DialogResult = DialogResult.OK;
        }
    }
}
