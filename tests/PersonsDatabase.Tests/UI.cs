using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PersonsDatabase;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PersonsDatabase.Tests
{
    /// <summary>
    /// Helpers that run the program's windows as a user would: a fresh database, controls found
    /// by name, and answers to the modal dialogs the program opens.
    /// </summary>
    static class UI
    {
        /// <summary>
        /// Starts like the program: an English translator and a new, empty database.
        /// </summary>
        public static void NewDatabase()
        {
            Program.translator = new Ixneren.Translator("English");
            if (db.getConnection() != null)
                db.getConnection().Close();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PersonsDatabase.mdb"));
            db.Password = string.Empty;
            db.Connect();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static ToolStripMenuItem MenuItem(Form form, string name)
        {
            return (ToolStripMenuItem)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a protected On... method of a control, as the window system does on a user's
        /// input, e.g. Raise(list, "OnDoubleClick", EventArgs.Empty).
        /// </summary>
        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Saves a person with the given names and birth date through Person, as the window does.
        /// </summary>
        public static int SavePerson(string firstName, string lastName, DateTime birthDate, bool familiar = false)
        {
            Person person = new Person();
            person.Clear();
            person.FirstName = firstName;
            person.LastName = lastName;
            person.BirthDate = birthDate;
            person.Familiar = familiar;
            person.Save();
            return person.PersonId.Value;
        }

        /// <summary>
        /// Runs action; the next modal window it opens is handed to answer (e.g. to click a
        /// button) and the texts of that window are returned. Message boxes get result.
        /// </summary>
        public static string Modal(Action action, DialogResult result, Action<Form> answer = null)
        {
            string texts = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                texts = string.Join("\n", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog)));
                if (answer != null)
                    answer(dialog);
                else
                    dialog.DialogResult = result;
            };
            timer.Start();
            action();
            timer.Stop();
            return texts;
        }
    }
}
