using System;
using System.Windows.Forms;

namespace PersonsDatabase
{
    static class Program
    {
        /// <summary>
        /// The one translator of the interface, shared by every window.
        /// </summary>
        public static Ixneren.Translator translator;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            translator = new Ixneren.Translator(Properties.Settings.Default.Language);
            // A database with a password asks for it until it opens or the user cancels.
            while (!db.Connect())
            {
                FormPassword formPassword = new FormPassword();
                if (formPassword.ShowDialog() != DialogResult.OK)
                    return;
                db.Password = formPassword.Password;
            }
            Application.Run(new FormPerson());
        }
    }
}
