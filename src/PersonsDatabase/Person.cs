/*
 * Holds one row of the Persons table in private fields and moves it between the form and the
 * database through db.getConnection(). QueryById fills the fields, and Save writes them back,
 * inserting when no id is held and updating otherwise. Null columns are read as empty strings, 0
 * or DateTime.MinValue, and on write the MinValue and 0 markers are turned back into DBNull.
 * Photos sit in a separate Photos table. The object tracks a current photo id, its 1-based
 * position among the person's photos ordered by PhotoId, and their total count. GetDefaultPhoto
 * sets that position, and GetPreviousPhoto and GetNextPhoto check and move it.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PersonsDatabase
{
    public class Person
    {
        /// <summary>
        /// Null means the person is not stored yet. Save uses this to choose between insert and
        /// update, and the photo methods return false while it is null.
        /// </summary>
        private int? _personId = null;
        private string _firstName;
        private string _lastName;
        private string _alias;
        /// <summary>
        /// DateTime.MinValue stands for an unknown date, both when read from a null column and when
        /// written back as null.
        /// </summary>
        private DateTime _birthDate;
        private string _birthPlace;
        private string _occupation;
        private DateTime _deathDate;
        private string _deathPlace;
        private string _buriedPlace;
        private string _description;
        private bool _familiar;
        private int _countOfPhotos;
        /// <summary>
        /// 0 means no default photo; Update writes it as null and GetDefaultPhoto then falls back
        /// to the newest photo.
        /// </summary>
        private int _defaultPhotoId;
        private int _currentPhotoId;
        /// <summary>
        /// 1-based position of the current photo among this person's photos sorted by PhotoId; 0
        /// when the person has no photos.
        /// </summary>
        private int _currentPhotoIndex;

        public int? PersonId
        {
            get { return _personId; }
            set { _personId = value; }
        }
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        public DateTime BirthDate
        {
            get { return _birthDate; }
            set { _birthDate = value; }
        }
        public string BirthPlace
        {
            get { return _birthPlace; }
            set { _birthPlace = value; }
        }
        public string Occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }
        public DateTime DeathDate
        {
            get { return _deathDate; }
            set { _deathDate = value; }
        }
        public string DeathPlace
        {
            get { return _deathPlace; }
            set { _deathPlace = value; }
        }
        public string BuriedPlace
        {
            get { return _buriedPlace; }
            set { _buriedPlace = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public bool Familiar
        {
            get { return _familiar; }
            set { _familiar = value; }
        }
        public int CountOfPhotos
        {
            get { return _countOfPhotos; }
            set { _countOfPhotos = value; }
        }
        public int CurrentPhotoIndex
        {
            get { return _currentPhotoIndex; }
            set { _currentPhotoIndex = value; }
        }

        /// <summary>
        /// Puts the object back into the unsaved state, using the same markers that null columns
        /// produce, so a following Save inserts a new row.
        /// </summary>
        public bool Clear()
        {
            _personId = null;
            _firstName = string.Empty;
            _lastName = string.Empty;
            _alias = string.Empty;
            _birthDate = DateTime.MinValue;
            _birthPlace = string.Empty;
            _occupation = string.Empty;
            _deathDate = DateTime.MinValue;
            _deathPlace = string.Empty;
            _buriedPlace = string.Empty;
            _description = string.Empty;
            _familiar = false;
            _defaultPhotoId = 0;
            _countOfPhotos = 0;
            _currentPhotoId = 0;
            _currentPhotoIndex = 0;
            return true;
        }

        /// <summary>
        /// Compares month*100+day to decide whether this year's birthday has passed. For example,
        /// born 1990-08-15 and checked on 2024-03-10: 815 &gt; 310, so the result is 2024 - 1990 -
        /// 1 = 33. An unknown birth date gives -1.
        /// </summary>
        public int getAge()
        {
            if (_birthDate != DateTime.MinValue)
            {
                if (_birthDate.Month * 100 + _birthDate.Day > DateTime.Now.Month * 100 + DateTime.Now.Day)
                {
                    return DateTime.Now.Year - _birthDate.Year - 1;
                }
                return DateTime.Now.Year - _birthDate.Year;
            }
            return -1;
        }

        public string getAstrologicalSign()
        {
            return AstrologicalSign.getSignByDate(BirthDate);
        }

        #region columns reading methods
        /// <summary>
        /// These helpers map DBNull to the same empty markers Clear uses, so a loaded person and a
        /// cleared one look alike to callers.
        /// </summary>
        private string ReadColumnStringValue(OleDbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return string.Empty;
            }
            return reader.GetString(index);
        }

        private int ReadColumnIntValue(OleDbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return 0;
            }
            return reader.GetInt32(index);
        }

        private DateTime ReadColumnDateTimeValue(OleDbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return DateTime.MinValue;
            }
            return reader.GetDateTime(index);
        }
        #endregion
        /// <summary>
        ///  Reads a person data from the database
        /// </summary>
        /// <param name="personId">Id of the person in the database</param>
        /// <returns>True if the person with the personId exists in the database</returns>
        public bool QueryById(int personId)
        {
            // Stays false when no row matches. In that case no field is overwritten, and the
            // object keeps whatever it held before.
            bool ret = false;
            string qr = "select\tFirstName, LastName, Alias, BirthDate, BirthPlace, " +
                "\t\tOccupation, DeathDate, DeathPlace, BuriedPlace, Description, " +
                "\t\tFamiliar, DefaultPhotoId from\tPersons where\tPersonId = @PersonId";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PersonId", personId);
            OleDbDataReader reader = cmd.ExecuteReader();
            try
            {
                if (reader.Read())
                {
                    _firstName = ReadColumnStringValue(reader, 0);
                    _lastName = ReadColumnStringValue(reader, 1);
                    _alias = ReadColumnStringValue(reader, 2);
                    _birthDate = ReadColumnDateTimeValue(reader, 3);
                    _birthPlace = ReadColumnStringValue(reader, 4);
                    _occupation = ReadColumnStringValue(reader, 5);
                    _deathDate = ReadColumnDateTimeValue(reader, 6);
                    _deathPlace = ReadColumnStringValue(reader, 7);
                    _buriedPlace = ReadColumnStringValue(reader, 8);
                    _description = ReadColumnStringValue(reader, 9);
                    _familiar = reader.GetBoolean(10);
                    _defaultPhotoId = ReadColumnIntValue(reader, 11);
                    // The id is set only after every column was read, so a failed read leaves
                    // _personId as it was.
                    _personId = personId;
                    ret = true;
                }
            }
            finally
            {
                reader.Dispose();
            }
            // Counting runs after the reader is disposed, as a separate command on the same
            // connection.
            if (_personId != null)
            {
                GetCountOfPhotos();
            }
            return ret;
        }

        /// <summary>
        ///  Saves Current person to the database. The method decides if to insert or update the person
        /// </summary>
        /// <returns>True if the person was saved</returns>
        public bool Save()
        {
            if (_personId == null)
            {
                return Insert();
            }
            else
            {
                return Update();
            }
        }

        private bool Insert()
        {
            // get next available person identifier
            string qr = "select max(PersonId) from Persons";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            object obj = cmd.ExecuteScalar();
            // The next id is the table maximum plus one, for example 41 becomes 42. An empty table
            // returns DBNull from max(), giving 1.
            _personId = (obj == DBNull.Value ? 1 : (int)obj + 1);
            qr = "insert into Persons " +
                "\t(PersonId, FirstName, LastName, Alias, BirthDate, " +
                "\tBirthPlace, Occupation, DeathDate, DeathPlace, BuriedPlace, " +
                "\tFamiliar, Description, InsertedTime) values  " +
                "\t(@PersonId, @FirstName, @LastName, @Alias, @BirthDate, " +
                "\t@BirthPlace, @Occupation, @DeathDate, @DeathPlace, @BuriedPlace, " +
                "\t@Familiar, @Description, @InsertedTime)";

            cmd = new OleDbCommand(qr, db.getConnection());
            // OleDb binds parameters by position, not by name, so the AddWithValue calls must
            // follow the order of the placeholders in the statement.
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.Parameters.AddWithValue("@FirstName", _firstName);
            cmd.Parameters.AddWithValue("@LastName", _lastName);
            cmd.Parameters.AddWithValue("@Alias", _alias);
            cmd.Parameters.AddWithValue("@BirthDate", (_birthDate == DateTime.MinValue ? DBNull.Value : (object)_birthDate));
            cmd.Parameters.AddWithValue("@BirthPlace", _birthPlace);
            cmd.Parameters.AddWithValue("@Occupation", _occupation);
            cmd.Parameters.AddWithValue("@DeathDate", (_deathDate == DateTime.MinValue ? DBNull.Value : (object)_deathDate));
            cmd.Parameters.AddWithValue("@DeathPlace", _deathPlace);
            cmd.Parameters.AddWithValue("@BuriedPlace", _buriedPlace);
            cmd.Parameters.AddWithValue("@Familiar", _familiar);
            cmd.Parameters.AddWithValue("@Description", _description);
            // The insert and change times are stored as DateTime.Now.ToString(), which is text in
            // the current culture's format.
            cmd.Parameters.AddWithValue("@InsertedTime", DateTime.Now.ToString());
            cmd.ExecuteNonQuery();
            return true;
        }

        private bool Update()
        {
            string qr = "update Persons set" +
                "\tFirstName = @FirstName, " +
                "\tLastName = @LastName, " +
                "\tAlias = @Alias, " +
                "\tBirthDate = @BirthDate, " +
                "\tBirthPlace = @BirthPlace, " +
                "\tOccupation = @Occupation, " +
                "\tDeathDate = @DeathDate, " +
                "\tDeathPlace = @DeathPlace, " +
                "\tBuriedPlace = @BuriedPlace, " +
                "\tFamiliar = @Familiar, " +
                "\tDescription = @Description, " +
                "\tDefaultPhotoId = @DefaultPhotoId, " +
                "\tChangedTime = @ChangedTime where PersonId = @PersonId";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@FirstName", _firstName);
            cmd.Parameters.AddWithValue("@LastName", _lastName);
            cmd.Parameters.AddWithValue("@Alias", _alias);
            cmd.Parameters.AddWithValue("@BirthDate", (_birthDate == DateTime.MinValue ? DBNull.Value : (object)_birthDate));
            cmd.Parameters.AddWithValue("@BirthPlace", _birthPlace);
            cmd.Parameters.AddWithValue("@Occupation", _occupation);
            cmd.Parameters.AddWithValue("@DeathDate", (_deathDate == DateTime.MinValue ? DBNull.Value : (object)_deathDate));
            cmd.Parameters.AddWithValue("@DeathPlace", _deathPlace);
            cmd.Parameters.AddWithValue("@BuriedPlace", _buriedPlace);
            cmd.Parameters.AddWithValue("@Familiar", _familiar);
            cmd.Parameters.AddWithValue("@Description", _description);
            // Only Update writes DefaultPhotoId, so a default chosen by AddPhoto or by browsing is
            // stored only when the next Save runs on a person that already has an id.
            cmd.Parameters.AddWithValue("@DefaultPhotoId", (_defaultPhotoId == 0 ? DBNull.Value : (object)_defaultPhotoId));
            cmd.Parameters.AddWithValue("@ChangedTime", DateTime.Now.ToString());
            // PersonId is added last because its placeholder is last in the statement, after the
            // set list.
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Clears DefaultPhotoId before deleting photos, so the person row never points at a
        /// removed photo, and deletes the photos before the person row. Returns true even when no
        /// person was held.
        /// </summary>
        public bool Delete()
        {
            if (_personId != null)
            {
                // first detach the default photo and remove all photos of the person
                string qr = "update Persons set DefaultPhotoId = null where PersonId = @PersonId";
                OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PersonId", _personId);
                cmd.ExecuteNonQuery();
                qr = "delete from Photos where PersonId = @PersonId";
                cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PersonId", _personId);
                cmd.ExecuteNonQuery();
                // delete the person
                qr = "delete from Persons where PersonId = @PersonId";
                cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PersonId", _personId);
                cmd.ExecuteNonQuery();
                Clear();
            }
            return true;
        }

        #region Photos handling
        private bool GetCountOfPhotos()
        {
            // reads count of photos of the person
            string qr = "select\tcount(*) from\tPhotos where\tPersonId = @PersonId";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PersonId", _personId);

            // Sets the total that GetDefaultPhoto and GetNextPhoto use as the upper bound of the
            // position.
            _countOfPhotos = (int)cmd.ExecuteScalar();

            return true;
        }

        public bool AddPhoto(Byte[] imageData)
        {
            if (_personId == null)
            {
                return false;
            }

            // get next photo identifier
            string qr = "select max(PhotoId) from Photos";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            object obj = cmd.ExecuteScalar();
            // The photo id is the maximum over the whole Photos table plus one, not per person, so
            // ids stay unique across all persons.
            int newPhotoId = (obj == DBNull.Value ? 1 : (int)obj + 1);

            qr = "insert into Photos " +
                "\t(PhotoId, PersonId, Photo, InsertedTime) values " + 
                "\t(@PhotoId, @PersonId, @Photo, @InsertedTime)";
            cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PhotoId", newPhotoId);
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.Parameters.AddWithValue("@Photo", imageData);
            cmd.Parameters.AddWithValue("@InsertedTime", DateTime.Now.ToString());
            cmd.ExecuteNonQuery();
            _currentPhotoId = newPhotoId;
            // The new photo becomes both current and default in memory only; the Persons row
            // changes on the next Save.
            _defaultPhotoId = _currentPhotoId;
            _countOfPhotos++;

            return true;
        }
        public bool GetDefaultPhoto(out byte[] imageData)
        {
            imageData = null;
            if (_personId == null)
            {
                return false;
            }

            string qr;

            OleDbCommand cmd;
            // With no default, the person's newest photo, the one with the highest PhotoId, is
            // loaded instead.
            if (_defaultPhotoId == 0)
            {
                // if no default photoId then read the last inserted photo 
                qr = "select\tPhotoId, Photo from\tPhotos where\tPhotoId = (select max(PhotoId) from Photos where PersonId = @PersonId)";
                cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PersonId", _personId);
            }
            else
            {
                // else load default photo
                qr = "select\tPhotoId, Photo from\tPhotos where\tPhotoId = @PhotoId";
                cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PhotoId", _defaultPhotoId);
            }

            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (!reader.IsDBNull(1))
                {
                    imageData = (byte[])reader.GetValue(1);
                    // If no row or no image data is found, _currentPhotoId keeps its previous
                    // value.
                    _currentPhotoId = ReadColumnIntValue(reader, 0);
                }
            }

            if (_countOfPhotos > 0)
            {
                // The position is one more than the number of this person's photos with a smaller
                // id. For ids 3, 7 and 12 with current 7, this is 1 + 1 = 2.
                qr = "select\tcount(*) + 1 from\tPhotos where\tPersonId = @PersonId and\tPhotoId < @PhotoId";
                cmd = new OleDbCommand(qr, db.getConnection());
                cmd.Parameters.AddWithValue("@PersonId", _personId);
                cmd.Parameters.AddWithValue("@PhotoId", _currentPhotoId);
                _currentPhotoIndex = (int)cmd.ExecuteScalar();
            }
            else
            {
                _currentPhotoIndex = 0;
            }

            reader.Dispose();

            return imageData != null;
        }
        public bool GetPreviousPhoto(out byte[] imageData)
        {
            imageData = null;
            // A position below 2 means the current photo is already the first one, so there is
            // nothing earlier to show.
            if (_currentPhotoId == 0 || _personId == null || _currentPhotoIndex < 2)
            {
                return false;
            }

            // searching for last inserted photo with identifier less than current
            string qr = "select\tPhotoId, Photo from\tPhotos where\tPhotoId = " +
                "\t(select max(PhotoId) from Photos where PersonId = @PersonId and PhotoId < @PhotoId)";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.Parameters.AddWithValue("@PhotoId", _currentPhotoId);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (!reader.IsDBNull(1))
                {
                    imageData = (byte[])reader.GetValue(1);
                    _currentPhotoId = ReadColumnIntValue(reader, 0);
                    _currentPhotoIndex--;
                    // Whichever photo was browsed to last becomes the default and is stored by the
                    // next Save.
                    _defaultPhotoId = _currentPhotoId;
                }
            }
            reader.Dispose();

            return imageData != null;
        }
        public bool GetNextPhoto(out byte[] imageData)
        {
            imageData = null;
            // A position equal to the count means the current photo is the last one.
            if (_currentPhotoId == 0 || _personId == null || _currentPhotoIndex == _countOfPhotos)
            {
                return false;
            }

            // searching for first inserted photo with identifier greater than current
            string qr = "select\tPhotoId, Photo from\tPhotos where\tPhotoId = " +
                "\t(select min(PhotoId) from Photos where PersonId = @PersonId and PhotoId > @PhotoId)";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.Parameters.AddWithValue("@PhotoId", _currentPhotoId);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (!reader.IsDBNull(1))
                {
                    imageData = (byte[])reader.GetValue(1);
                    _currentPhotoId = ReadColumnIntValue(reader, 0);
                    _currentPhotoIndex++;
                    _defaultPhotoId = _currentPhotoId;
                }
            }
            reader.Dispose();

            return imageData != null;
        }

        public bool DeletePhoto()
        {
            if (_personId == null || _currentPhotoId < 1)
            {
                return false;
            }

            // reset default photo identifier for the person if it is the photo being removed
            string qr = "update Persons set" +
                        "\tDefaultPhotoId = null, " +
                        "\tChangedTime = @ChangedTime where" +
                        "\tPersonId = @PersonId and" +
                        "\tDefaultPhotoId = @DefaultPhotoId";
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@ChangedTime", DateTime.Now.ToString());
            cmd.Parameters.AddWithValue("@PersonId", _personId);
            cmd.Parameters.AddWithValue("@DefaultPhotoId", _currentPhotoId);
            cmd.ExecuteNonQuery();
            qr = "delete from Photos where PhotoId = @PhotoId";
            cmd = new OleDbCommand(qr, db.getConnection());
            cmd.Parameters.AddWithValue("@PhotoId", _currentPhotoId);
            cmd.ExecuteNonQuery();
            _countOfPhotos--;
            if (_countOfPhotos < 1)
            {
                // With photos left, _currentPhotoId still holds the removed id until
                // GetDefaultPhoto loads another photo.
                _currentPhotoId = 0;
            }
            // reset default photo identifier
            _defaultPhotoId = 0;
            return true;
        }
        #endregion
    }
}
