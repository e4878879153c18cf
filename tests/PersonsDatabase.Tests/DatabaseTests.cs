/*
 * Exercises Person, FormBirthdays and FormSetDBPassword directly on a database that UI.NewDatabase
 * deletes and creates anew at the start of each test, so the ids asserted here count from 1 in the
 * order of saving. The tests save, read by id, update and delete persons, and browse and delete
 * photos by their 1-based index. They check the order of a birthday query across a year end. They
 * set the database password through its window, check it with db.Connect and remove it again. The
 * tests share the static db connection, which is why UI turns off parallel test runs.
 */
using System;
using Xunit;

namespace PersonsDatabase.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void PersonIsSavedReadUpdatedAndDeleted()
        {
            UI.NewDatabase();
            Person person = new Person();
            person.Clear();
            person.FirstName = "Anna";
            person.LastName = "Berg";
            person.BirthDate = new DateTime(1990, 3, 14);
            person.Description = "0042";
            person.Familiar = true;
            // Save must give person a PersonId, which the reads below use.
            Assert.True(person.Save());

            Person read = new Person();
            Assert.True(read.QueryById(person.PersonId.Value));
            Assert.Equal("Berg", read.LastName);
            Assert.Equal(new DateTime(1990, 3, 14), read.BirthDate);
            // No death date was set, so it must come back as DateTime.MinValue, the value these
            // tests also pass for an unknown birth date.
            Assert.Equal(DateTime.MinValue, read.DeathDate);
            // A description made only of digits, with leading zeros, must come back as the same
            // text and not as a number.
            Assert.Equal("0042", read.Description);
            Assert.True(read.Familiar);

            // Saving the read copy updates the same row, so querying that id into the first object
            // then shows the new death place.
            read.DeathPlace = "Linz";
            read.Save();
            Assert.True(person.QueryById(read.PersonId.Value));
            Assert.Equal("Linz", person.DeathPlace);

            // The next new person gets id 2; deleting person 1 must leave it in place.
            Assert.Equal(2, UI.SavePerson("Carl", "Dorn", DateTime.MinValue));
            person.Delete();
            Assert.False(new Person().QueryById(1));
            Assert.True(new Person().QueryById(2));
        }

        [Fact]
        public void PhotosAreCountedBrowsedAndDeleted()
        {
            UI.NewDatabase();
            Person other = new Person();
            other.QueryById(UI.SavePerson("Carl", "Dorn", DateTime.MinValue));
            Person person = new Person();
            person.QueryById(UI.SavePerson("Anna", "Berg", DateTime.MinValue));
            byte[] photo;
            // Before any photo is added, GetDefaultPhoto returns false.
            Assert.False(person.GetDefaultPhoto(out photo));

            // The other person's photo lies between Anna's ids, 1, 3 and 4.
            person.AddPhoto(new byte[] { 1 });
            other.AddPhoto(new byte[] { 2 });
            person.AddPhoto(new byte[] { 3 });
            person.AddPhoto(new byte[] { 4 });
            // Querying again reloads the photos: the last one added is the default, shown as index
            // 3 of 3.
            person.QueryById(person.PersonId.Value);
            Assert.Equal(3, person.CountOfPhotos);
            Assert.True(person.GetDefaultPhoto(out photo));
            Assert.Equal(new byte[] { 4 }, photo);
            Assert.Equal(3, person.CurrentPhotoIndex);
            // Browsing does not wrap: GetNextPhoto at the last photo and GetPreviousPhoto at the
            // first return false.
            Assert.False(person.GetNextPhoto(out photo));
            Assert.True(person.GetPreviousPhoto(out photo));
            Assert.Equal(new byte[] { 3 }, photo);
            Assert.True(person.GetPreviousPhoto(out photo));
            Assert.Equal(new byte[] { 1 }, photo);
            Assert.Equal(1, person.CurrentPhotoIndex);
            // A refused step leaves the index at 1, so the next photo is 3 again.
            Assert.False(person.GetPreviousPhoto(out photo));
            Assert.True(person.GetNextPhoto(out photo));
            Assert.Equal(new byte[] { 3 }, photo);

            // The photo shown is kept as the default by Save.
            person.Save();
            // Save stored the photo shown, 3 at index 2, as the default, and the reload shows it
            // first.
            person.QueryById(person.PersonId.Value);
            person.GetDefaultPhoto(out photo);
            Assert.Equal(new byte[] { 3 }, photo);
            Assert.Equal(2, person.CurrentPhotoIndex);

            // Deleting the photo at index 2 shows the one that moves into its place, 4, still at
            // index 2, now of 2.
            person.DeletePhoto();
            person.GetDefaultPhoto(out photo);
            Assert.Equal(new byte[] { 4 }, photo);
            Assert.Equal(2, person.CountOfPhotos);
            Assert.Equal(2, person.CurrentPhotoIndex);
        }

        [Fact]
        public void BirthdateRangeIsReadInTheOrderOfTheGrid()
        {
            UI.NewDatabase();
            int december = UI.SavePerson("Dora", "Dec", new DateTime(1970, 12, 30));
            int januaryFamiliar = UI.SavePerson("Jana", "Jan", new DateTime(1985, 1, 3), true);
            int january = UI.SavePerson("Jon", "Jan", new DateTime(2001, 1, 3));
            int march = UI.SavePerson("Mara", "Mar", new DateTime(1990, 3, 14));
            // A person without a birth date must appear in no range.
            UI.SavePerson("Nobody", "Born", DateTime.MinValue);
            FormBirthdays birthdays = new FormBirthdays(new FormPerson());

            // From 22 February to 4 April only the 14 March birthday falls in, and an entry with
            // id 0 ends the filled part of persons.
            birthdays.QueryByBirthdateRange(new DateTime(2027, 2, 22), new DateTime(2027, 4, 4));
            Assert.Equal(march, birthdays.persons[0].id);
            Assert.Equal(0, birthdays.persons[1].id);

            // Over the year end December comes first; on one day familiar persons come last.
            birthdays.QueryByBirthdateRange(new DateTime(2026, 11, 30), new DateTime(2027, 1, 10));
            Assert.Equal(new[] { december, january, januaryFamiliar, 0 },
                new[] { birthdays.persons[0].id, birthdays.persons[1].id, birthdays.persons[2].id, birthdays.persons[3].id });
            // An entry's name is the first name, a space and the last name.
            Assert.Equal("Jana Jan", birthdays.persons[2].name);
            Assert.True(birthdays.persons[2].familiar);
        }

        [Fact]
        public void DatabasePasswordIsSetCheckedAndRemoved()
        {
            UI.NewDatabase();
            UI.SavePerson("Anna", "Berg", DateTime.MinValue);
            FormSetDBPassword form = new FormSetDBPassword();
            form.Show();
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxNewPassword").Text = "secret";
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxConfirmPassword").Text = "secret";
            // OK with two equal entries sets the password on the open database, and person 1 is
            // still readable afterwards.
            UI.Find<System.Windows.Forms.Button>(form, "btnOK").PerformClick();
            Assert.True(new Person().QueryById(1));

            // Connect reopens the file with db.Password and returns false when it is refused, both
            // for a wrong password and for none.
            db.Password = "wrong";
            Assert.False(db.Connect());
            db.Password = string.Empty;
            Assert.False(db.Connect());
            db.Password = "secret";
            Assert.True(db.Connect());
            Assert.True(new Person().QueryById(1));

            // Two different entries are refused and change nothing.
            form = new FormSetDBPassword();
            form.Show();
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxNewPassword").Text = "one";
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxConfirmPassword").Text = "two";
            // UI.Modal answers the message box with OK and returns its texts; db.Password must
            // keep the old value.
            string message = UI.Modal(() => UI.Find<System.Windows.Forms.Button>(form, "btnOK").PerformClick(), System.Windows.Forms.DialogResult.OK);
            Assert.Contains("The passwords do not match!", message);
            Assert.Equal("secret", db.Password);

            // An empty password removes it.
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxNewPassword").Text = string.Empty;
            UI.Find<System.Windows.Forms.TextBox>(form, "tbxConfirmPassword").Text = string.Empty;
            UI.Find<System.Windows.Forms.Button>(form, "btnOK").PerformClick();
            // Connecting with an empty password succeeds only once the password was removed from
            // the file.
            db.Password = string.Empty;
            Assert.True(db.Connect());
        }
    }
}
