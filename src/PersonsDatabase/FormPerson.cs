/*
 * Edits one person record by copying values by hand between the text boxes and a single shared
 * Person object. QueryPersonById loads a person into the fields, and SavePerson writes them back
 * after validation. Every TextChanged or CheckedChanged handler marks the form dirty through
 * SetFormIsDirtyState. CheckChanges then asks the user to save before New, loading another person
 * or closing. Photos come from a file dialog or a drag-and-drop and pass through FormCropPhoto,
 * then are JPEG-encoded and stored through the Person and shown again with a position counter. UI
 * text goes through translator, which is reached via the static import of Program, and the
 * language menu is built in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static PersonsDatabase.Program;

namespace PersonsDatabase
{
    public partial class FormPerson : Form
    {
        /// <summary>
        /// List window, created lazily by btnPersons_Click and set back to null by
        /// FormPersonsClosed so the next click builds a new one.
        /// </summary>
        private FormPersons _formPersons;
        /// <summary>
        /// The single Person that load, save, photo and delete calls all share; ClearForm and
        /// QueryById reuse this instance rather than replacing it.
        /// </summary>
        private Person _person=new Person();
        /// <summary>
        /// Translated Save caption without the dirty marker; SetLabels sets it and
        /// SetFormIsDirtyState builds the visible caption from it.
        /// </summary>
        private string _SaveButtonText;
        /// <summary>
        /// True after any edit since the last successful load, save or clear; CheckChanges reads it
        /// to decide whether to prompt.
        /// </summary>
        private bool _formIsDirty;

        public FormPerson()
        {
            InitializeComponent();

            // KeyPreview lets FormPerson_KeyDown see Ctrl+S even while a text box has the focus.
            this.KeyPreview = true;
            this.KeyDown+=new KeyEventHandler(FormPerson_KeyDown);

            //Initialize languages
            ToolStripMenuItem supportedLanguage = (ToolStripMenuItem)miLanguage.DropDownItems.Add("English");//Default language is always supported
            if (PersonsDatabase.Properties.Settings.Default.Language == "English")
                supportedLanguage.Checked = true;
            supportedLanguage.Click += new System.EventHandler(miLanguage_Click);

            // Each option from Ixneren.Translator.GetOptions gets its own menu item; every item
            // shares miLanguage_Click, which tells them apart by caption.
            string[] langOptions = Ixneren.Translator.GetOptions();
            for (int i = 0; i < langOptions.Length; i++)
            {
                supportedLanguage = (ToolStripMenuItem)miLanguage.DropDownItems.Add(langOptions[i]);
                supportedLanguage.Click += new System.EventHandler(miLanguage_Click);
                if (PersonsDatabase.Properties.Settings.Default.Language == langOptions[i])
                    supportedLanguage.Checked = true;
            }

            // SetLabels runs last because it also sets _SaveButtonText, which the Save button
            // caption depends on.
            SetLabels();
        }

        private void miLanguage_Click(object sender, EventArgs e)
        {
            // For a menu item ToString returns its caption, so the caption is both the translator
            // language id and the saved setting value.
            ChangeUILanguage(sender.ToString());
            PersonsDatabase.Properties.Settings.Default.Language = sender.ToString();
            PersonsDatabase.Properties.Settings.Default.Save();
            // Moves the check mark so only the clicked item stays checked.
            foreach (ToolStripMenuItem item in miLanguage.DropDownItems)
            {
                if (sender.Equals(item))
                    item.Checked = true;
                else
                    item.Checked = false;
            }
        }

        private void FormPerson_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares the enum name of the key; SavePerson's result is ignored, and Handled keeps
            // the keystroke from reaching the focused control.
            if (e.Control && e.KeyCode.ToString() == "S")
            {
                SavePerson();
                e.Handled = true;
            }
        }

        private void btnPersons_Click(object sender, EventArgs e)
        {
            if (_formPersons == null)
                _formPersons = new FormPersons(this);

            _formPersons.StartPosition = FormStartPosition.Manual;
            Point location;
            int minWidth;
            // Puts the list window against this form's right edge, top-aligned, and shifts it left
            // if a 320-pixel width would pass the primary screen's working area; e.g. form at
            // X=1000, width 500, area width 1366: 1500+320 > 1366, so X becomes 1046.
            location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
            minWidth = 320;
            if (location.X + minWidth > Screen.PrimaryScreen.WorkingArea.Width)
                location.X = Screen.PrimaryScreen.WorkingArea.Width - minWidth;
            _formPersons.Location = location;


            _formPersons.Show();
            _formPersons.BringToFront();
        }

        public void FormPersonsClosed()
        {
            // Dropping the reference makes the next btnPersons_Click build a fresh FormPersons
            // instead of showing a closed one.
            _formPersons = null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SavePerson();
        }

        private void SetFormIsDirtyState(bool isChanged)
        {
            // The only place _formIsDirty changes; a dirty form shows the caption with '!'
            // appended, e.g. "Save" becomes "Save!".
            if (isChanged)
            {
                _formIsDirty = true;
                btnSave.Text = _SaveButtonText + '!';
            }
            else
            {
                _formIsDirty = false;
                btnSave.Text = _SaveButtonText;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clears only when the user did not cancel and any save they asked for succeeded.
            if (CheckChanges())
                ClearForm();
        }

        public bool QueryPersonById(int personId)
        {

            // Returns false without loading when the user cancels or the save of pending changes
            // fails.
            if (!CheckChanges())
                return false;

            Cursor.Current = Cursors.WaitCursor;
            bool success = false;
            // ClearForm empties the previous person's fields, but only when _person.Clear()
            // succeeds.
            ClearForm();

            if (_person.QueryById(personId))
            {
                // Setting each Text fires its TextChanged handler and marks the form dirty;
                // SetFormIsDirtyState(!success) at the end resets that on success.
                tbxFirstName.Text = _person.FirstName;
                tbxLastName.Text = _person.LastName;
                tbxAlias.Text = _person.Alias;
                // DateTime.MinValue is the stored marker for "no date" and is shown as an empty
                // box.
                if (_person.BirthDate == DateTime.MinValue)
                    tbxBirthDate.Text = string.Empty;
                else
                    tbxBirthDate.Text = _person.BirthDate.ToShortDateString();
                tbxBirthPlace.Text = _person.BirthPlace;
                tbxOccupation.Text = _person.Occupation;
                if (_person.DeathDate == DateTime.MinValue)
                    tbxDeathDate.Text = string.Empty;
                else
                    tbxDeathDate.Text = _person.DeathDate.ToShortDateString();
                tbxDeathPlace.Text = _person.DeathPlace;
                tbxBuriedPlace.Text = _person.BuriedPlace;
                cbxFamiliar.Checked = _person.Familiar;
                tbxDescription.Text = _person.Description;

                SetAgeAndAstrologicalSign();

                // The death section is shown when any of the three death fields has content.
                if (!string.IsNullOrEmpty(tbxDeathDate.Text) || !string.IsNullOrEmpty(tbxDeathPlace.Text) || !string.IsNullOrEmpty(tbxBuriedPlace.Text))
                    deathSettings(true);
                QueryPersonPhoto();
                success = true;
            }
            // Dropping a photo is allowed only once a stored person is loaded, since photos attach
            // to that person.
            if (success)
                pbxPhoto.AllowDrop = true;
            Cursor.Current = Cursors.Default;
            // On failure the form stays flagged dirty, so a later action will prompt.
            SetFormIsDirtyState(!success);
            return success;
        }

        /// <summary>
        /// Returns false when validation or the database save fails; then the dirty flag stays set.
        /// </summary>
        private bool SavePerson()
        {
            string errorText;
            // Name checks run before control validation, so a missing name is reported even when a
            // date is also bad.
            if (!ValidateForm(out errorText))
            {
                MessageBox.Show(this, errorText);
                return false;
            }
            // A date box that still has the focus has not been validated yet; its Validating
            // handler reports and clears an invalid date.
            if (!ValidateChildren())
                return false;
            
            Cursor.Current = Cursors.WaitCursor;
            _person.FirstName = tbxFirstName.Text;
            _person.LastName = tbxLastName.Text;
            _person.Alias = tbxAlias.Text;
            // An empty box maps back to DateTime.MinValue, mirroring QueryPersonById; otherwise
            // the text is parsed with the current culture, as in the Validating handlers.
            _person.BirthDate = (string.IsNullOrEmpty(tbxBirthDate.Text)) ? DateTime.MinValue : Convert.ToDateTime(tbxBirthDate.Text);
            _person.BirthPlace = tbxBirthPlace.Text;
            _person.Occupation = tbxOccupation.Text;
            _person.DeathDate = (string.IsNullOrEmpty(tbxDeathDate.Text)) ? DateTime.MinValue : Convert.ToDateTime(tbxDeathDate.Text);
            _person.DeathPlace = tbxDeathPlace.Text;
            _person.BuriedPlace = tbxBuriedPlace.Text;
            _person.Description = tbxDescription.Text;
            _person.Familiar = cbxFamiliar.Checked;

            // On a failed save the dirty flag is left set, so the changes stay pending.
            if (!_person.Save())
            {
                MessageBox.Show(this, "Saving failed!");
                Cursor.Current = Cursors.Default;
                return false;
            }
            
            // The death section collapses after saving only when all three death fields are empty,
            // e.g. after Death was switched on but nothing was entered.
            if (string.IsNullOrEmpty(tbxDeathDate.Text) && string.IsNullOrEmpty(tbxDeathPlace.Text) && string.IsNullOrEmpty(tbxBuriedPlace.Text))
                deathSettings(false);
            SetAgeAndAstrologicalSign();
            SetFormIsDirtyState(false);
            // A newly saved person now has a record, so photo drops become allowed.
            pbxPhoto.AllowDrop = true;
            Cursor.Current = Cursors.Default;
            return true;
        }

        private void SetAgeAndAstrologicalSign()
        {
            // A negative age from getAge is shown as an empty box.
            int age = _person.getAge();
            if (age < 0)
                tbxAge.Text = string.Empty;
            else
                tbxAge.Text = age.ToString();

            // The sign text from the Person passes through the translator before display.
            tbxAstrologicalSign.Text = translator.GetTranslation( _person.getAstrologicalSign());
        }

        private void ClearForm()
        {
            if (_person.Clear())
            {
                // Walks only the form's direct children, which includes the read-only age, sign
                // and photo-count boxes.
                foreach (Control c in this.Controls)
                {
                    if (c is TextBox)
                        c.Text = string.Empty;
                    else if (c is DateTimePicker)
                        c.ResetText();
                }
                deathSettings(false);
                pbxPhoto.Image = null;
                cbxFamiliar.Checked = false;
                // Clearing the boxes fired TextChanged and marked the form dirty, so this reset
                // has to come after the loop.
                SetFormIsDirtyState(false);
                pbxPhoto.AllowDrop = false;
            }
        }

        private bool CheckChanges()
        {
            if (_formIsDirty)
            {
                // Yes saves, No discards and returns true, and Cancel or a failed save returns
                // false so the caller stops.
                DialogResult result = MessageBox.Show(
                this,
                translator.GetTranslation("Do you want to save the changes you made to person") + '?',
                translator.GetTranslation("Data is changed"),
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                    return false;

                if (result == DialogResult.Yes)
                    if (!SavePerson())
                        return false;
            }
            return true;
        }

        private bool ValidateForm(out string errorText)
        {
            bool success = true;
            errorText = string.Empty;
            
            // Both checks run so both messages can be shown, one per line; e.g. both names empty
            // gives the first-name and last-name texts joined by a newline.
            if (string.IsNullOrEmpty(tbxFirstName.Text))
            {
                success = false;
                errorText = translator.GetTranslation("The first name is missing");
            }
            if (string.IsNullOrEmpty(tbxLastName.Text))
            {
                success = false;
                if (errorText==string.Empty)
                    errorText = translator.GetTranslation("The last name is missing");
                else
                    errorText += "\n" + translator.GetTranslation("The last name is missing");
            }
            return success;
        }

        private void miDeath_Click(object sender, EventArgs e)
        {
            // Toggles the death section using the current check mark as its state.
            deathSettings(!miDeath.Checked);
        }

        private void deathSettings(bool dead)
        {
            // The menu check mark and the five controls are always set together, so
            // miDeath.Checked mirrors whether the section is shown.
            if (dead)
            {
                miDeath.Checked = true;
                tbxDeathDate.Visible = true;
                tbxDeathPlace.Visible = true;
                lblDied.Visible = true;
                tbxBuriedPlace.Visible = true;
                lblBurialPlace.Visible = true;
            }
            else
            {
                miDeath.Checked = false;
                tbxDeathDate.Visible = false;
                tbxDeathPlace.Visible = false;
                lblDied.Visible = false;
                tbxBuriedPlace.Visible = false;
                lblBurialPlace.Visible = false;
            }
        }

        private void tbxBirthDate_Validating(object sender, CancelEventArgs e)
        {
            // Empty input is accepted as "no date"; otherwise the text is rewritten in the
            // culture's short date form, e.g. in en-US "2000-1-5" becomes "1/5/2000", which also
            // fires TextChanged.
            if (!string.IsNullOrEmpty(tbxBirthDate.Text))
            {
                try
                {
                    tbxBirthDate.Text = Convert.ToDateTime(tbxBirthDate.Text).ToShortDateString();
                }
                catch
                {
                    // An unparseable entry is reported and cleared, and e.Cancel keeps the focus
                    // in the box.
                    MessageBox.Show(translator.GetTranslation("Date of birth is invalid") + "!");
                    tbxBirthDate.Clear();

                    e.Cancel = true;
                }
            }
        }

        private void tbxDeathDate_Validating(object sender, CancelEventArgs e)
        {
            // Same rules as tbxBirthDate_Validating, applied to the death date.
            if (!string.IsNullOrEmpty(tbxDeathDate.Text))
            {
                try
                {
                    tbxDeathDate.Text = Convert.ToDateTime(tbxDeathDate.Text).ToShortDateString();
                }
                catch
                {
                    MessageBox.Show(translator.GetTranslation("Date of death is invalid") + "!");
                    tbxDeathDate.Clear();

                    e.Cancel = true;
                }
            }
        }

        private void QueryPersonPhoto()
        {
            byte[] photoData;
            // The photo is shown whatever GetDefaultPhoto returns; null data gives an empty
            // picture box and a refreshed counter.
            _person.GetDefaultPhoto(out photoData);
            ShowPhoto(photoData);
        }

        private void btnPreviousPicture_Click(object sender, EventArgs e)
        {
            byte[] photoData;
            // The picture is redrawn only when the Person reports that it moved to another photo.
            if (_person.GetPreviousPhoto(out photoData))
                ShowPhoto(photoData);
        }

        private void btnNextPicture_Click(object sender, EventArgs e)
        {
            byte[] photoData;
            if (_person.GetNextPhoto(out photoData))
                ShowPhoto(photoData);
        }

        private void ShowPhoto(byte[] imageData)
        {
            if (imageData != null)
            {
                MemoryStream stream = new MemoryStream(imageData);
                pbxPhoto.Image = Image.FromStream(stream);
            }
            else
                pbxPhoto.Image = null;

            // Both buttons start disabled and are enabled only for a valid move; e.g. index 1 of 3
            // shows "1/3" and enables only the next button.
            btnPreviousPicture.Enabled = false;
            btnNextPicture.Enabled = false;

            if (_person.CountOfPhotos > 0)
            {
                tbxCountOfPhotos.Text = _person.CurrentPhotoIndex + "/" + _person.CountOfPhotos;
                if (_person.CurrentPhotoIndex > 1)
                    btnPreviousPicture.Enabled = true;
                if (_person.CurrentPhotoIndex < _person.CountOfPhotos)
                    btnNextPicture.Enabled = true;
            }
            else
                tbxCountOfPhotos.Text = string.Empty;
        }

        private void miAddPhoto_Click(object sender, EventArgs e)
        {
            // Photos need a stored person, so the request is ignored until PersonId has a value.
            if (_person.PersonId.HasValue)
                AddPhoto();
        }

        private void AddPhoto()
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            // The first filter entry lists the four image types and the second shows all files;
            // FilterIndex 1 selects the first.
            openFileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        // CropPhoto runs inside the using block, so the file stream stays open
                        // while cropping; any failure to open or decode is reported.
                        using (myStream)
                        {
                            Image img = Image.FromStream(myStream);
                            if (img != null)
                                CropPhoto(img);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            // Searches the codecs from ImageCodecInfo.GetImageDecoders for one whose FormatID
            // equals the format's Guid; returns null when none matches.
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        private void CropPhoto(Image image)
        {
            // The crop dialog is modal; when it leaves Img null nothing is stored.
            FormCropPhoto formCropPhoto = new FormCropPhoto(image);
            formCropPhoto.Owner=this;
            formCropPhoto.ShowDialog();
            if (formCropPhoto.Img != null)
            {
                MemoryStream ms = new MemoryStream();
                System.Drawing.Imaging.ImageCodecInfo imageCodecInfo;
                System.Drawing.Imaging.Encoder encoder;
                System.Drawing.Imaging.EncoderParameter encoderParameter;
                System.Drawing.Imaging.EncoderParameters encoderParameters;

                imageCodecInfo = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                encoder = System.Drawing.Imaging.Encoder.Quality;

                encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                // The cropped image is saved as JPEG at quality 95 on a 0–100 scale before its
                // bytes go to the Person.
                encoderParameter = new System.Drawing.Imaging.EncoderParameter(encoder, 95L);
                encoderParameters.Param[0] = encoderParameter;

                formCropPhoto.Img.Save(ms, imageCodecInfo, encoderParameters);

                _person.AddPhoto(ms.ToArray());
                // Reloads the default photo and counter after adding.
                QueryPersonPhoto();
            }
        }

        private void miDeletePhoto_Click(object sender, EventArgs e)
        {
            // Requires a stored person and a Yes answer, then deletes through the Person and
            // reloads the default photo and counter.
            if (_person.PersonId.HasValue)
                if (MessageBox.Show(this, translator.GetTranslation("Are you sure you want to delete photo") + "?", string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    _person.DeletePhoto();
                    QueryPersonPhoto();
                }
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }

        private void miDeletePerson_Click(object sender, EventArgs e)
        {
            // The form is cleared only when Delete reports success.
            if (_person.PersonId.HasValue)
                if (MessageBox.Show(this, translator.GetTranslation("Are you sure you want to delete person") + "?", string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    if (_person.Delete())
                        ClearForm();
        }

        private void tbxFirstName_TextChanged(object sender, EventArgs e)
        {
            // This and the other TextChanged handlers also fire on programmatic changes, such as
            // loading, clearing or date normalisation, so each caller that sets text resets the
            // flag afterwards when needed.
            SetFormIsDirtyState(true);
        }

        private void tbxLastName_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxAlias_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxBirthDate_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxBirthPlace_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxOccupation_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxDeathDate_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxDeathPlace_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }
        private void tbxBuriedPlace_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void tbxDescription_TextChanged(object sender, EventArgs e)
        {
            SetFormIsDirtyState(true);
        }

        private void cbxFamiliar_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking marks the form dirty, just as text edits do.
            SetFormIsDirtyState(true);
        }

        private void FormPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user cancels the prompt or the requested save fails.
            if (!CheckChanges())
                e.Cancel = true;
        }

        private void miBirthdays_Click(object sender, EventArgs e)
        {
            FormBirthdays formBirthdays = new FormBirthdays(this); 
            formBirthdays.StartPosition = FormStartPosition.Manual;
            Point location;
            int minWidth, minHeight;
            // Puts the birthdays window's top-left at this form's centre, then pulls it back so
            // 800×560 fits the primary working area; e.g. centre (900,500) in a 1366×728 area
            // gives X=566, Y=168.
            location = new Point(this.Location.X + this.Size.Width / 2 , this.Location.Y + this.Size.Height / 2 );
            minWidth = 800;
            minHeight = 560;
            if (location.X + minWidth > Screen.PrimaryScreen.WorkingArea.Width)
                location.X = Screen.PrimaryScreen.WorkingArea.Width - minWidth;
            if (location.Y + minHeight > Screen.PrimaryScreen.WorkingArea.Height)
                location.Y = Screen.PrimaryScreen.WorkingArea.Height - minHeight;
            formBirthdays.Location = location;
            formBirthdays.Show();
            formBirthdays.BringToFront();
        }

        private void ChangeUILanguage(string language_id)
        {
            // The language is set first so SetLabels and the sign text use the new language.
            translator.SetLanguage(language_id);
            SetLabels();
            SetAgeAndAstrologicalSign();
        }

        private void SetLabels()
        {
            this.Text = translator.GetTranslation("Person");
            tsmiActions.Text = translator.GetTranslation("Actions");
            miAddPhoto.Text = translator.GetTranslation("Add photo") + "...";
            miDeletePhoto.Text = translator.GetTranslation("Delete photo") + "...";
            miBirthdays.Text = translator.GetTranslation("Birthdays") + "...";
            miDeath.Text = translator.GetTranslation("Death");
            miDeletePerson.Text = translator.GetTranslation("Delete person") + "...";
            miLanguage.Text = translator.GetTranslation("Language");
            miSetDatabasePassword.Text = translator.GetTranslation("Set database password") + "...";
            tsmiHelp.Text = translator.GetTranslation("Help");
            miHelpWebsite.Text = translator.GetTranslation("Help Website") + "...";
            miAbout.Text = translator.GetTranslation("About") + "...";
            lblFirstName.Text = translator.GetTranslation("First name") + ":";
            lblLastName.Text = translator.GetTranslation("Last name") + ":";
            lblAlias.Text = translator.GetTranslation("Alias") + ":";
            lblBorn.Text = translator.GetTranslation("Date of birth/place") + ":";
            lblOccupation.Text = translator.GetTranslation("Occupation") + ":";
            lblAgeAndAstrologicalSign.Text = translator.GetTranslation("Age/astrological sign") + ":";
            lblDied.Text = translator.GetTranslation("Date of death/place") + ":";
            lblBurialPlace.Text = translator.GetTranslation("Buried place") + ":";
            cbxFamiliar.Text = translator.GetTranslation("Familiar");
            _SaveButtonText = translator.GetTranslation("Save");
            // Rebuilds the Save caption in the new language while keeping the dirty marker.
            SetFormIsDirtyState(_formIsDirty);
            btnNew.Text = translator.GetTranslation("New");
            btnClose.Text = translator.GetTranslation("Close");
        }

        private void miSetDatabasePassword_Click(object sender, EventArgs e)
        {
            FormSetDBPassword formSetDBPassword = new FormSetDBPassword();
            formSetDBPassword.Owner = this;
            formSetDBPassword.ShowDialog();
        }

        private void tsmiActions_DropDownOpening(object sender, EventArgs e)
        {
            // Item states are recomputed each time the menu opens, from whether a stored person is
            // loaded and whether a picture is shown.
            miAddPhoto.Enabled = _person.PersonId.HasValue;
            miDeletePhoto.Enabled = _person.PersonId.HasValue && pbxPhoto.Image != null;
            miDeletePerson.Enabled = _person.PersonId.HasValue;
            miDeath.Enabled = _person.PersonId.HasValue;
        }

        private void FormPerson_Load(object sender, EventArgs e)
        {

        }

        private void pbxPhoto_DragEnter(object sender, DragEventArgs e)
        {
            
            // Every drag is offered as a copy; pbxPhoto_DragDrop checks what was actually dropped.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only the first dropped file is used; drags that carry no file names are ignored, and a
        /// file that is no image is reported.
        /// </summary>
        private void pbxPhoto_DragDrop(object sender, DragEventArgs e)
        {
            // The as-cast yields null when the drag carries no file list.
            string[] strData = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (strData == null || strData.Length == 0)
                return;

            try
            {
                // The image is disposed only after CropPhoto has encoded and stored the cropped
                // copy.
                using (Image img = Image.FromFile(strData[0]))
                {
                    if (img != null)
                        CropPhoto(img);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
            }
        }

        private void pbxPhoto_Click(object sender, EventArgs e)
        {

        }

        private void miHelpWebsite_Click(object sender, EventArgs e)
        {
            // Opens the help page with the default handler, passing the running assembly's version
            // and the translator culture's English name as query values.
            string helpUrl = "http://www.vendor.example/index.php/personsdatabase/help?version=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() +
                "&language=" + translator.CultureInfo.EnglishName;
            System.Diagnostics.Process.Start(helpUrl);
        }
    }
}
