using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PersonsDatabase
{
    /// <summary>
    /// The list of all persons beside the Person window; choosing one opens it there.
    /// </summary>
    public partial class FormPersons : Form
    {
        private FormPerson _formPerson;
        private List<int> _personIds = new List<int>();

        public FormPersons(FormPerson p_formPerson)
        {
            InitializeComponent();
            _formPerson = p_formPerson;
            this.Text = Program.translator.GetTranslation("Persons");
        }

        /// <summary>
        /// The list is read on load and again on every activation, so a person saved or deleted
        /// meanwhile shows at once.
        /// </summary>
        private void ReadPersons(object sender, EventArgs e)
        {
            lbxPersons.BeginUpdate();
            lbxPersons.Items.Clear();
            _personIds.Clear();
            OleDbCommand cmd = new OleDbCommand("select PersonId, LastName, FirstName from Persons order by LastName, FirstName", db.getConnection());
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                _personIds.Add(reader.GetInt32(0));
                lbxPersons.Items.Add(reader.GetString(1) + ", " + reader.GetString(2));
            }
            reader.Dispose();
            lbxPersons.EndUpdate();
        }

        private void OpenSelectedPerson()
        {
            if (lbxPersons.SelectedIndex >= 0)
                _formPerson.QueryPersonById(_personIds[lbxPersons.SelectedIndex]);
        }

        private void lbxPersons_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedPerson();
        }

        private void lbxPersons_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                OpenSelectedPerson();
        }

        private void FormPersons_FormClosed(object sender, FormClosedEventArgs e)
        {
            _formPerson.FormPersonsClosed();
        }
    }
}
