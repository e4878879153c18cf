/*
 * Tests the other windows used with FormPerson: the persons list, the photo crop dialog with its
 * zoomable picture box, photo drag and drop onto the person form, and the birthday month view.
 * Input is simulated by calling the controls' protected On... methods through UI.Raise, and the
 * next modal dialog is answered through UI.Modal. The calendar test places its persons relative to
 * the dates of the grid shown, so the day it runs on does not change its results.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvdaRio;
using Xunit;

namespace PersonsDatabase.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void PersonsListOpensTheChosenPersonAndFollowsTheDatabase()
        {
            UI.NewDatabase();
            UI.SavePerson("Zoe", "Berg", DateTime.MinValue);
            UI.SavePerson("Anna", "Berg", DateTime.MinValue);
            UI.SavePerson("Carl", "Adam", DateTime.MinValue);
            FormPerson form = new FormPerson();
            form.Show();
            // btnPersons opens a FormPersons window, and only one of them is open.
            UI.Find<Button>(form, "btnPersons").PerformClick();
            FormPersons list = Application.OpenForms.OfType<FormPersons>().Single();
            ListBox names = UI.Find<ListBox>(list, "lbxPersons");
            // The list is filled when its window is activated, sorted by last name and then first
            // name, and shows each entry as "Last, First".
            UI.Raise(list, "OnActivated", EventArgs.Empty);
            Assert.Equal(new[] { "Adam, Carl", "Berg, Anna", "Berg, Zoe" }, names.Items.Cast<string>());

            names.SelectedIndex = 1;
            // A double click on the selected entry loads that person into the FormPerson.
            UI.Raise(names, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("Anna", UI.Find<TextBox>(form, "tbxFirstName").Text);

            UI.SavePerson("Bert", "Adam", DateTime.MinValue);
            // A person saved while the list is open appears after the next activation, here first
            // as "Adam, Bert".
            UI.Raise(list, "OnActivated", EventArgs.Empty);
            Assert.Equal("Adam, Bert", names.Items[0]);
            names.SelectedIndex = 0;
            // Enter on the selected entry opens the person as a double click does.
            UI.Raise(names, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Bert", UI.Find<TextBox>(form, "tbxFirstName").Text);

            list.Close();
            // After the list was closed, btnPersons must open a new list window rather than the
            // closed one.
            UI.Find<Button>(form, "btnPersons").PerformClick();
            Assert.NotSame(list, Application.OpenForms.OfType<FormPersons>().Single());
            form.Dispose();
        }

        [Fact]
        public void CropKeepsTheDraggedRectangleInImagePixels()
        {
            Program.translator = new Ixneren.Translator("English");
            FormCropPhoto crop = new FormCropPhoto(new Bitmap(400, 300));
            crop.Show();
            // At zoom 200 a drag from (20, 40) to (120, 100) covers 100 by 60 screen pixels, and
            // half of that, 50 by 30, in image pixels.
            UI.Find<NumericUpDown>(crop, "nudZoom").Value = 200;
            Control picture = UI.Find<Control>(crop, "spbPhoto");
            UI.Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 40, 0));
            UI.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 120, 100, 0));
            UI.Find<Button>(crop, "btnOK").PerformClick();
            Assert.Equal(new Size(50, 30), crop.Img.Size);

            crop = new FormCropPhoto(new Bitmap(400, 300));
            crop.Show();
            // Without a drag, OK keeps the whole 400 by 300 image.
            UI.Find<Button>(crop, "btnOK").PerformClick();
            Assert.Equal(new Size(400, 300), crop.Img.Size);

            // An image shown without a zoom set is drawn at its natural size.
            ScrollablePictureBox box = new ScrollablePictureBox { Size = new Size(50, 50) };
            // The red image is smaller than the 50 by 50 box, so at natural size it covers only
            // the top left corner.
            Bitmap red = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            box.Image = red;
            Bitmap shown = new Bitmap(50, 50);
            // Painting into a bitmap's Graphics lets the test read what was drawn.
            using (Graphics g = Graphics.FromImage(shown))
                UI.Raise(box, "OnPaint", new PaintEventArgs(g, box.ClientRectangle));
            // The point (10, 10) lies inside the 20 by 20 image, so it must be red.
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(10, 10).ToArgb());
        }

        [Fact]
        public void DroppedPhotosAreStoredBrowsedAndDeleted()
        {
            UI.NewDatabase();
            // A real PNG file in the temp folder is the file dropped.
            string file = Path.Combine(Path.GetTempPath(), "PersonsDatabase.Tests.png");
            new Bitmap(40, 30).Save(file, System.Drawing.Imaging.ImageFormat.Png);
            FormPerson form = new FormPerson();
            form.Show();
            UI.Find<TextBox>(form, "tbxFirstName").Text = "Anna";
            UI.Find<TextBox>(form, "tbxLastName").Text = "Berg";
            UI.Find<Button>(form, "btnSave").PerformClick();
            PictureBox photo = UI.Find<PictureBox>(form, "pbxPhoto");
            // As Mono's X11 drag and drop delivers a file: the array under FileDrop, one string under "FileName".
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { file });
            drop.SetData("FileName", file);
            // Each drop opens the crop dialog, which is answered by clicking its OK button, so two
            // photos are stored.
            for (int i = 0; i < 2; i++)
                UI.Modal(() => UI.Raise(photo, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)),
                    DialogResult.OK, dialog => UI.Find<Button>(dialog, "btnOK").PerformClick());
            TextBox counter = UI.Find<TextBox>(form, "tbxCountOfPhotos");
            // The counter shows the position of the photo shown and the count, and the newest
            // photo is shown.
            Assert.Equal("2/2", counter.Text);
            // The stored photo is a JPEG even though the dropped file is a PNG.
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, photo.Image.RawFormat.Guid);

            UI.Find<Button>(form, "btnPreviousPicture").PerformClick();
            Assert.Equal("1/2", counter.Text);
            // Saving keeps photo 1, the one shown, as the default, so loading the person shows it
            // again.
            UI.Find<Button>(form, "btnSave").PerformClick();
            form.QueryPersonById(1);
            Assert.Equal("1/2", counter.Text);
            UI.Find<Button>(form, "btnNextPicture").PerformClick();
            Assert.Equal("2/2", counter.Text);

            // Deleting photo 2, confirmed with Yes, leaves one photo, which is shown.
            UI.Modal(() => UI.MenuItem(form, "miDeletePhoto").PerformClick(), DialogResult.Yes);
            Assert.Equal("1/1", counter.Text);
            Assert.NotNull(photo.Image);

            // The same file now holds text, so the drop is refused with a message and the photos
            // stay as they were.
            File.WriteAllText(file, "no image");
            string message = UI.Modal(() => UI.Raise(photo, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)), DialogResult.OK);
            Assert.Contains("Could not read file", message);
            Assert.Equal("1/1", counter.Text);
            form.Dispose();
        }

        [Fact]
        public void CalendarShowsEachBirthdayOnceThroughMonthChanges()
        {
            UI.NewDatabase();
            FormPerson form = new FormPerson();
            form.Show();
            // FormBirthdays gets the FormPerson in which a click on a name opens the person.
            FormBirthdays birthdays = new FormBirthdays(form);
            birthdays.Show();
            MonthView view = UI.Find<MonthView>(birthdays, "birthdaysMonthView");
            // The first day of this grid is in no later grid; its last day is in the next one.
            int first = UI.SavePerson("Fred", "First", view.StartDate.AddYears(-30), true);
            int last = UI.SavePerson("Lena", "Last", view.EndDate.AddYears(-20));
            // Going one month back and forward again reloads this grid, where each person must be
            // listed once, Fred before Lena.
            UI.Find<Button>(birthdays, "btnPreviousMonth").PerformClick();
            UI.Find<Button>(birthdays, "btnNextMonth").PerformClick();
            Assert.Equal(new[] { first, last }, birthdays.persons.TakeWhile(p => p.id != 0).Select(p => p.id));

            UI.Find<Button>(birthdays, "btnNextMonth").PerformClick();
            MonthView.Person[] shown = birthdays.persons.TakeWhile(p => p.id != 0).ToArray();
            // In the next month only Lena's day is still in the grid.
            Assert.Equal(new[] { last }, shown.Select(p => p.id));
            // Her age is 20, the years from her birth date to her day in the grid.
            Assert.Equal(20, shown[0].age);

            // A click on the name, where it was painted, opens the person.
            using (Graphics g = Graphics.FromImage(new Bitmap(view.Width, view.Height)))
                UI.Raise(view, "OnPaint", new PaintEventArgs(g, view.ClientRectangle));
            // rect is read after the grid was painted into a bitmap, which gives each entry the
            // place where its name was drawn.
            Rectangle name = birthdays.persons[0].rect;
            // A left click two pixels inside that rect opens Lena in the form.
            UI.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, name.X + 2, name.Y + 2, 0));
            Assert.Equal("Lena", UI.Find<TextBox>(form, "tbxFirstName").Text);

            // Every day of the grid holds the most persons a day shows.
            for (DateTime day = view.StartDate; day <= view.EndDate; day = day.AddDays(1))
                for (int i = 0; i < MonthView.getMaxPersonsPerDay(); i++)
                    UI.SavePerson("Many", "Born", day.AddYears(-40));
            // Reloading the full grid must fill persons, counted up to the first id 0, with
            // getMaxPersons() - 1 entries, though the grid's days hold more persons than that.
            UI.Find<Button>(birthdays, "btnPreviousMonth").PerformClick();
            UI.Find<Button>(birthdays, "btnNextMonth").PerformClick();
            Assert.Equal(MonthView.getMaxPersons() - 1, birthdays.persons.TakeWhile(p => p.id != 0).Count());
            birthdays.Dispose();
            form.Dispose();
        }
    }
}
