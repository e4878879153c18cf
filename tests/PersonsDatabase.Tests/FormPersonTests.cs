/*
 * Drives FormPerson as a user would. Text is typed into controls found by name, buttons and menu
 * items are clicked, key presses are raised on the form, and the modal message boxes are answered
 * through UI.Modal, whose returned texts are checked. Each test starts from a new, empty database
 * and a shown form, so the first saved person has id 1. The caption of btnSave shows whether there
 * are unsaved edits: "Save!" while there are changes, and "Save" after saving or loading. The
 * language test switches to German and back in a finally block, because the choice is stored in
 * the settings and would otherwise reach later tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PersonsDatabase.Tests
{
    public class FormPersonTests
    {
        /// <summary>
        /// The form is shown so its controls can take focus and be validated as on screen.
        /// </summary>
        private static FormPerson NewForm()
        {
            UI.NewDatabase();
            FormPerson form = new FormPerson();
            form.Show();
            return form;
        }

        /// <summary>
        /// Setting Text raises TextChanged as typing does, which is what marks the form as changed.
        /// </summary>
        private static void Type(Form form, string textBox, string text)
        {
            UI.Find<TextBox>(form, textBox).Text = text;
        }

        /// <summary>
        /// Reads any control's Text, button captions included.
        /// </summary>
        private static string Text(Form form, string control)
        {
            return UI.Find<Control>(form, control).Text;
        }

        [Fact]
        public void NewPersonsAreSavedAndOpenedWithTheirDeathDetails()
        {
            FormPerson form = NewForm();
            Type(form, "tbxFirstName", "Anna");
            Type(form, "tbxLastName", "Berg");
            // The birth date is typed in the current culture's short date format, which the form
            // must parse back.
            Type(form, "tbxBirthDate", new DateTime(1990, 3, 14).ToShortDateString());
            Type(form, "tbxDescription", "0042");
            UI.Find<CheckBox>(form, "cbxFamiliar").Checked = true;
            // The death fields stay hidden until miDeath is clicked.
            UI.MenuItem(form, "miDeath").PerformClick();
            Assert.True(UI.Find<TextBox>(form, "tbxDeathPlace").Visible);
            Type(form, "tbxDeathPlace", "Linz");
            Assert.Equal("Save!", Text(form, "btnSave"));
            UI.Find<Button>(form, "btnSave").PerformClick();
            // After saving, the caption drops the mark of unsaved changes, and the age and sign
            // are filled in from the birth date.
            Assert.Equal("Save", Text(form, "btnSave"));
            DateTime today = DateTime.Today;
            // The expected age is the difference in years, less one while this year's 14 March is
            // still to come, e.g. on 1 March 2030 it is 2030 - 1990 - 1 = 39.
            Assert.Equal((today.Year - 1990 - (today < new DateTime(today.Year, 3, 14) ? 1 : 0)).ToString(), Text(form, "tbxAge"));
            Assert.Equal("Pisces", Text(form, "tbxAstrologicalSign"));

            // btnNew empties the fields and hides the death details again.
            UI.Find<Button>(form, "btnNew").PerformClick();
            Assert.Equal(string.Empty, Text(form, "tbxFirstName"));
            Assert.False(UI.Find<TextBox>(form, "tbxDeathPlace").Visible);
            Type(form, "tbxFirstName", "Carl");
            Type(form, "tbxLastName", "Dorn");
            // Ctrl+S, raised through the form's OnKeyDown, saves as the button does.
            UI.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));
            Assert.Equal("Save", Text(form, "btnSave"));
            // Without a birth date the age and sign stay empty.
            Assert.Equal(string.Empty, Text(form, "tbxAge"));
            Assert.Equal(string.Empty, Text(form, "tbxAstrologicalSign"));

            // Loading person 1 shows the death place, because it was saved with one; person 2 has
            // none, so those fields are hidden again.
            Assert.True(form.QueryPersonById(1));
            Assert.Equal("Anna", Text(form, "tbxFirstName"));
            Assert.Equal("0042", Text(form, "tbxDescription"));
            Assert.True(UI.Find<CheckBox>(form, "cbxFamiliar").Checked);
            Assert.True(UI.Find<TextBox>(form, "tbxDeathPlace").Visible);
            Assert.Equal("Linz", Text(form, "tbxDeathPlace"));
            Assert.Equal("Save", Text(form, "btnSave"));
            Assert.True(form.QueryPersonById(2));
            Assert.Equal("Dorn", Text(form, "tbxLastName"));
            Assert.False(UI.Find<TextBox>(form, "tbxDeathPlace").Visible);
            form.Dispose();
        }

        [Fact]
        public void MissingNamesAndInvalidDatesAreRefused()
        {
            FormPerson form = NewForm();
            // All missing names are listed in one message, one per line; the box is answered with
            // OK.
            string message = UI.Modal(() => UI.Find<Button>(form, "btnSave").PerformClick(), DialogResult.OK);
            Assert.Contains("The first name is missing\nThe last name is missing", message);
            Type(form, "tbxFirstName", "Anna");
            // Once the first name is given, only the last name is reported.
            message = UI.Modal(() => UI.Find<Button>(form, "btnSave").PerformClick(), DialogResult.OK);
            Assert.Contains("The last name is missing", message);
            Assert.DoesNotContain("The first name is missing", message);
            // Neither refused attempt saved a person.
            Assert.False(new Person().QueryById(1));

            Type(form, "tbxBirthDate", "31.31.abc");
            // ValidateChildren validates the date box, which reports the invalid text and clears
            // it.
            message = UI.Modal(() => form.ValidateChildren(), DialogResult.OK);
            Assert.Contains("Date of birth is invalid!", message);
            Assert.Equal(string.Empty, Text(form, "tbxBirthDate"));

            // Ctrl+S while the invalid date still has the focus, so it was not validated yet.
            Type(form, "tbxLastName", "Berg");
            UI.Find<TextBox>(form, "tbxBirthDate").Focus();
            Type(form, "tbxBirthDate", "31.31.abc");
            // Saving from the keyboard must still check the date box, report it and save nothing.
            message = UI.Modal(() => UI.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S)), DialogResult.OK);
            Assert.Contains("Date of birth is invalid!", message);
            Assert.False(new Person().QueryById(1));
            form.Dispose();
        }

        [Fact]
        public void UnsavedEditsAskWhetherToSave()
        {
            FormPerson form = NewForm();
            Type(form, "tbxFirstName", "Anna");
            Type(form, "tbxLastName", "Berg");
            UI.Find<Button>(form, "btnSave").PerformClick();
            // An edit after saving makes the form ask before another person is shown.
            Type(form, "tbxFirstName", "Ann");

            // Cancel keeps the form and its edit as they were.
            string message = UI.Modal(() => UI.Find<Button>(form, "btnNew").PerformClick(), DialogResult.Cancel);
            Assert.Contains("Do you want to save the changes you made to person?", message);
            Assert.Equal("Ann", Text(form, "tbxFirstName"));
            // No drops the edit: the form is emptied and the stored name is still Anna.
            UI.Modal(() => UI.Find<Button>(form, "btnNew").PerformClick(), DialogResult.No);
            Assert.Equal(string.Empty, Text(form, "tbxFirstName"));
            Assert.True(form.QueryPersonById(1));
            Assert.Equal("Anna", Text(form, "tbxFirstName"));

            Type(form, "tbxFirstName", "Anja");
            // Yes saves the edit before person 1 is loaded again, so the edit is loaded and the
            // caption shows no unsaved changes.
            UI.Modal(() => Assert.True(form.QueryPersonById(1)), DialogResult.Yes);
            Assert.Equal("Anja", Text(form, "tbxFirstName"));
            Assert.Equal("Save", Text(form, "btnSave"));
            form.Dispose();
        }

        [Fact]
        public void ActionsFollowTheStateAndDeletePersonClearsTheForm()
        {
            FormPerson form = NewForm();
            // The Enabled states are read while the drop-down is open, and the asserts expect them
            // to be set by then.
            ToolStripMenuItem actions = UI.MenuItem(form, "tsmiActions");
            actions.ShowDropDown();
            // With no saved person shown, adding a photo, adding a death and deleting the person
            // are disabled.
            Assert.False(UI.MenuItem(form, "miAddPhoto").Enabled);
            Assert.False(UI.MenuItem(form, "miDeath").Enabled);
            Assert.False(UI.MenuItem(form, "miDeletePerson").Enabled);
            actions.HideDropDown();

            Type(form, "tbxFirstName", "Anna");
            Type(form, "tbxLastName", "Berg");
            UI.Find<Button>(form, "btnSave").PerformClick();
            Person person = new Person();
            person.QueryById(1);
            // The photo is added through a separate Person and not through the form, and the
            // asserts expect miDeletePhoto to stay disabled.
            person.AddPhoto(new byte[] { 1 });
            actions.ShowDropDown();
            Assert.True(UI.MenuItem(form, "miAddPhoto").Enabled);
            Assert.True(UI.MenuItem(form, "miDeath").Enabled);
            Assert.True(UI.MenuItem(form, "miDeletePerson").Enabled);
            Assert.False(UI.MenuItem(form, "miDeletePhoto").Enabled);

            // Confirming with Yes deletes the person and clears the form.
            string message = UI.Modal(() => UI.MenuItem(form, "miDeletePerson").PerformClick(), DialogResult.Yes);
            Assert.Contains("Are you sure you want to delete person?", message);
            Assert.Equal(string.Empty, Text(form, "tbxFirstName"));
            Assert.False(person.QueryById(1));
            // The person's photo is gone as well: after the failed query the count is 0.
            Assert.Equal(0, person.CountOfPhotos);
            form.Dispose();
        }

        [Fact]
        public void GermanTranslatesTheWindowAndIsKept()
        {
            FormPerson form = NewForm();
            Type(form, "tbxFirstName", "Anna");
            Type(form, "tbxLastName", "Berg");
            Type(form, "tbxBirthDate", new DateTime(1990, 3, 14).ToShortDateString());
            UI.Find<Button>(form, "btnSave").PerformClick();
            Type(form, "tbxAlias", "A");
            // The menu lists English and then German, so index 1 picks German and index 0 English.
            Assert.Equal(new[] { "English", "German" }, UI.MenuItem(form, "miLanguage").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // The finally block switches back to English even when an assert fails, since the
            // choice is saved in the settings and Program.translator is shared by the tests that
            // follow.
            try
            {
                UI.MenuItem(form, "miLanguage").DropDownItems[1].PerformClick();
                Assert.Equal("Vorname:", Text(form, "lblFirstName"));
                Assert.Equal("Fische", Text(form, "tbxAstrologicalSign"));
                // The alias typed after saving keeps the unsaved mark, now on the German caption.
                Assert.Equal("Speichern!", Text(form, "btnSave"));
                Assert.Equal("Aktionen", UI.MenuItem(form, "tsmiActions").Text);
                Assert.Equal("German", Program.translator.CultureInfo.EnglishName);
                // Reload reads the settings as stored, so this checks that the choice was saved
                // and not only held in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal("German", Properties.Settings.Default.Language);
                // A new FormPerson ticks German in its menu from the stored setting.
                FormPerson restarted = new FormPerson();
                Assert.True(((ToolStripMenuItem)UI.MenuItem(restarted, "miLanguage").DropDownItems[1]).Checked);
                restarted.Dispose();
            }
            finally
            {
                UI.MenuItem(form, "miLanguage").DropDownItems[0].PerformClick();
            }
            // Switching back translates the open form again, the sign included.
            Assert.Equal("First name:", Text(form, "lblFirstName"));
            Assert.Equal("Pisces", Text(form, "tbxAstrologicalSign"));
            Assert.Equal("English", Program.translator.CultureInfo.EnglishName);
            Assert.Equal("English", Properties.Settings.Default.Language);
            form.Dispose();
        }
    }
}
