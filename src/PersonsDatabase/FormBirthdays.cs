using System;
using System.Data.OleDb;
using System.Windows.Forms;
using EvdaRio;

namespace PersonsDatabase
{
    public partial class FormBirthdays : Form
    {
        FormPerson _formPerson;

        public FormBirthdays(FormPerson p_formPerson)
        {
            InitializeComponent();
            _formPerson = p_formPerson;
        }

        // array with dates and names of persons of the month to by printed into the MonthView control
        public MonthView.Person[] persons = new MonthView.Person[MonthView.getMaxPersons()];

        public void QueryByBirthdateRange(DateTime startdate, DateTime enddate)
        {
            // prepare querying the date range on two parts if the start date is before the ent date in ordinal date system
            string qr = "select\tPersonId, FirstName, LastName, BirthDate, Familiar from\tpersons ";
            // Dates are compared as month*100+day, so 14 March becomes 314, which orders by month
            // and day regardless of year.
            int start_date_month_day = startdate.Month * 100 + startdate.Day;
            int end_date_month_day = enddate.Month * 100 + enddate.Day;

            // An end key not above the start key means the range wraps past the year end, e.g.
            // 1225 to 0107, so it is split into start..1231 and 101..end.
            if (end_date_month_day > start_date_month_day)
            {
                qr += "where\tMonth(BirthDate) * 100 + Day(BirthDate) between @startdateMonthDay and @enddateMonthDay " +
                      "order by Month(BirthDate) * 100 + Day(BirthDate), Familiar";
            }
            else
            {
                // In the wrapped case months below 6 get 12 added to the sort key, so January
                // (13xx) sorts after December (12xx) and the view reads in date order.
                qr += "where\t(Month(BirthDate) * 100 + Day(BirthDate) between @startdateMonthDay1 and @enddateMonthDay1 " +
                      "\t\tor \t\tMonth(BirthDate) * 100 + Day(BirthDate) between @startdateMonthDay2 and @enddateMonthDay2) " +
                      "order by (Month(BirthDate) + iif(Month(BirthDate) < 6, 12, 0)) * 100 + Day(BirthDate), Familiar";
            }

            // execute the query
            OleDbCommand cmd = new OleDbCommand(qr, db.getConnection());
            // The parameters must be added in the same order as the placeholders appear in the
            // query, because OLE DB binds them by position and ignores their names.
            if (end_date_month_day > start_date_month_day)
            {
                // there is only one part of the range
                cmd.Parameters.AddWithValue("@startdateMonthDay", start_date_month_day);
                cmd.Parameters.AddWithValue("@enddateMonthDay", end_date_month_day);
            }
            else
            {
                // there are two parts of the range
                cmd.Parameters.AddWithValue("@startdateMonthDay1", start_date_month_day);
                // 1231 and 101 are the last and first month-day keys of a year.
                cmd.Parameters.AddWithValue("@enddateMonthDay1", 1231);
                cmd.Parameters.AddWithValue("@startdateMonthDay2", 101);
                cmd.Parameters.AddWithValue("@enddateMonthDay2", end_date_month_day);
            }
            OleDbDataReader reader = cmd.ExecuteReader();
            try
            {
                int count = 0;
                int maxPersons = MonthView.getMaxPersons();
                int maxPersonsPerDay = MonthView.getMaxPersonsPerDay();
                int countPerDay = 0;
                DateTime oldBirthdate = DateTime.MinValue;
                while (reader.Read())
                {
                    DateTime newBirthdate = reader.GetDateTime(3);
                    // Rows arrive sorted by month and day, so a change in either value starts a new
                    // day and resets the per-day counter.
                    if ((newBirthdate.Month != oldBirthdate.Month) ||
                        (newBirthdate.Day != oldBirthdate.Day))
                    {
                        // reset counter of birthdays in current day
                        countPerDay = 0;
                        oldBirthdate = newBirthdate;
                    }

                    // Once a day holds maxPersonsPerDay names, later rows for that day are counted but
                    // skipped, which keeps the array within the view's per-day limit. The last entry
                    // of the array is kept for the id 0 terminator.
                    if ((countPerDay < maxPersonsPerDay) && (count < maxPersons - 1))
                    {
                        // if the day buffer is not full read next record to buffer
                        persons[count].id = reader.GetInt32(0);
                        persons[count].name = reader.GetString(1) + " " + reader.GetString(2);
                        persons[count].birthdate = newBirthdate;
                        persons[count].familiar = reader.GetBoolean(4);
                        ++count;
                    }
                    // This increments even for skipped rows, so it counts all birthdays on the day and
                    // not only the stored ones.
                    countPerDay++;

                }
                // the entry with id 0 ends the data for the view, hiding entries of an earlier query
                persons[count].id = 0;
                // print read records to the view
                birthdaysMonthView.setBirthdaypersonsData(persons);
            }
            finally
            {
                // close objects
                reader.Dispose();
                cmd.Dispose();
            }
        }

        private void birthdaysMonthView_Load(object sender, EventArgs e)
        {
            this.Text = Program.translator.GetTranslation(this.Text);
            birthdaysMonthView.Translator = Program.translator;
            // query the current month after load the form
            QueryByBirthdateRange(birthdaysMonthView.StartDate, birthdaysMonthView.EndDate);
        }

        private void FillMonthData()
        {
            // query the current month
            QueryByBirthdateRange(birthdaysMonthView.StartDate, birthdaysMonthView.EndDate);
        }

        /// <summary>
        /// hitTest returns a positive person id when the click lands on a name, and then that
        /// person's record is opened in the data form.
        /// </summary>
        private void birthdaysMonthView_MouseDown(object sender, MouseEventArgs e)
        {
            // call the data form to open the selected person
            int resultPersonId = birthdaysMonthView.hitTest(e.Location);
            if (resultPersonId > 0)
            {
                _formPerson.QueryPersonById(resultPersonId);
            }
        }
    }
}
