using System.Windows.Forms;

namespace PersonsDatabase
{
    /// <summary>
    /// Asks at start for the password of a database that refused the one db holds.
    /// </summary>
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
            this.Text = Program.translator.GetTranslation("Database password");
            lblPassword.Text = Program.translator.GetTranslation("Password") + ":";
            btnCancel.Text = Program.translator.GetTranslation("Cancel");
        }

        public string Password
        {
            get { return tbxPassword.Text; }
        }
    }
}
