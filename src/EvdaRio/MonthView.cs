/*
 * Draws a six-week birthday calendar as a Windows Forms control: a blue title bar with the month
 * and year, a weekday row, and 42 day boxes that list the people born on each date. The caller
 * passes a Person array to setBirthdaypersonsData, and fillDaysData walks it once, in order,
 * assigning entries to boxes whose month and day match. On resize,
 * calculateDayBoxesGraphicalContent lays out the boxes. Each paint writes every drawn name's
 * rectangle back into the shared persons array, and hitTest reads those rectangles to turn a click
 * into a person id or a one-row scroll. The previous and next buttons move the active month, raise
 * ChangeMonth and repaint, but the grid dates change only when fillDaysData runs again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaRio
{
    public class MonthView : UserControl
    {
        /// <summary>
        /// Height in pixels of the title bar, matching the 22x22 navigation buttons placed in it.
        /// </summary>
        private const int HEADER1_HEIGHT = 22;
        /// <summary>
        /// Height of the weekday-name row, drawn directly below the title bar.
        /// </summary>
        private const int HEADER2_HEIGHT = 17;
        /// <summary>
        /// Seven columns by six rows give 42 boxes, enough for 31 days plus up to six leading days
        /// from the previous month.
        /// </summary>
        private const int DAYS_X = 7;
        private const int DAYS_Y = 6;
        /// <summary>
        /// Cap on names stored per box; getMaxPersons multiplies it by 42, giving 2100.
        /// </summary>
        private const int MAX_PERSONS_PER_DAY = 50;

        private const int DATE_BOX_FONT_SIZE_POINTS = 8;
        /// <summary>
        /// Height of one name row inside a box; rows are stacked with a 2-pixel gap, so each row
        /// takes 16 pixels.
        /// </summary>
        private const int DATE_BOX_ROW_HEIGHT_PIXELS = 14;
        private const int DAY_SCROLLBAR_WIDTH_PIXELS = 11;

        private System.ComponentModel.IContainer components = null;
        private Button btnPreviousMonth;
        private Button btnNextMonth;

        /// <summary>
        /// Always the first day of the shown month, because the constructor passes day 1 and the
        /// only other changes are whole-month steps from it.
        /// </summary>
        private DateTime _activeDate;
        /// <summary>
        /// _startDate is the Monday that opens the grid, and _endDate is 41 days later, the last
        /// grid cell.
        /// </summary>
        private DateTime _startDate=new DateTime();
        private DateTime _endDate=new DateTime();
        /// <summary>
        /// Month names are formatted with the fixed en-US culture, so the translator always
        /// receives the English name whatever the system culture is.
        /// </summary>
        private System.Globalization.DateTimeFormatInfo _dateTimeFormat = new System.Globalization.CultureInfo("en-US").DateTimeFormat;
        private Pen _pen = new Pen(Color.Black, 1);
        private Font _font = new Font("Trebuchet MS", 10, FontStyle.Bold, GraphicsUnit.Point);
        private SolidBrush _brush = new SolidBrush(Color.Black);
        private SolidBrush _Header1Brush = new SolidBrush(Color.White);
        private Font _Header1Font = new Font("Trebuchet MS", 12, FontStyle.Bold, GraphicsUnit.Point);

        private SolidBrush activeDayboxBrush = new SolidBrush(Color.LightYellow);
        private SolidBrush inactiveDayboxBrush = new SolidBrush(Color.LightGray);
        private SolidBrush dayTextBackgroundBrush = new SolidBrush(Color.White);
        private SolidBrush dayTextBackgroundBrushFamiliar = new SolidBrush(Color.FromArgb(178, 224, 194));
        private Font dateNumberFont = new Font("Microsoft Sans Serif", DATE_BOX_FONT_SIZE_POINTS, FontStyle.Regular, GraphicsUnit.Point);
        private SolidBrush dateNumberBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Monday-first order matches the Monday-start grid built by setActiveDate; Translate
        /// overwrites these entries in place.
        /// </summary>
        private string[] weekDays = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
        /// <summary>
        /// Row-major grid: box i sits in column i % 7 and row i / 7, and its date is _startDate
        /// plus i days.
        /// </summary>
        private DayBox[] dayBoxes = new DayBox[DAYS_X * DAYS_Y];

        private StringFormat dayHeaderFormat = new StringFormat();
        /// <summary>
        /// Number of name rows that fit under a box's date row; it is set only when the size
        /// changes.
        /// </summary>
        private int visible_persons_per_day;

        public delegate void ChangeMonthHandler();
        public event ChangeMonthHandler ChangeMonth;

        private Ixneren.Translator translator=null;

        /// <summary>
        /// ResizeRedraw repaints the whole control after a resize, and Far alignment puts each
        /// box's day number in its top-right corner.
        /// </summary>
        public MonthView()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            dayHeaderFormat.Alignment = StringAlignment.Far;

            setActiveDate(new DateTime(DateTime.Now.Year, DateTime.Now.Month,1));
        }

        /// <summary>
        /// Besides the designer components, releases every GDI pen, brush, font and string format
        /// held in fields.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                foreach (IDisposable gdiObject in new IDisposable[] { _pen, _font, _brush, _Header1Brush, _Header1Font, activeDayboxBrush, inactiveDayboxBrush,
                    dayTextBackgroundBrush, dayTextBackgroundBrushFamiliar, dateNumberFont, dateNumberBrush, dayHeaderFormat })
                    gdiObject.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthView));
            this.btnPreviousMonth = new System.Windows.Forms.Button();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPreviousMonth
            // 
            this.btnPreviousMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousMonth.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousMonth.Image")));
            this.btnPreviousMonth.Location = new System.Drawing.Point(0, 0);
            this.btnPreviousMonth.Name = "btnPreviousMonth";
            this.btnPreviousMonth.Size = new System.Drawing.Size(22, 22);
            this.btnPreviousMonth.TabIndex = 0;
            this.btnPreviousMonth.UseVisualStyleBackColor = true;
            this.btnPreviousMonth.Click += new System.EventHandler(this.btnPreviousMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextMonth.Image = ((System.Drawing.Image)(resources.GetObject("btnNextMonth.Image")));
            this.btnNextMonth.Location = new System.Drawing.Point(128, 0);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(22, 22);
            this.btnNextMonth.TabIndex = 1;
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // MonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.btnPreviousMonth);
            this.DoubleBuffered = true;
            this.Name = "MonthView";
            this.SizeChanged += new System.EventHandler(this.MonthView_SizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Assigning a non-null translator translates the weekday names at once, while the month
        /// name is translated on every paint in DrawHeader1.
        /// </summary>
        public Ixneren.Translator Translator
        {
            get { return (translator); }
            set
            {
                translator = value;
                if (translator != null)
                {
                    Translate();
                }
            }
        }

        public static int getMaxPersonsPerDay()
        {
            return (MAX_PERSONS_PER_DAY);
        }

        /// <summary>
        /// Upper bound on people the grid can hold, 42 boxes x 50, which fillDaysData also uses to
        /// stop consuming entries.
        /// </summary>
        public static int getMaxPersons()
        {
            return (DAYS_X * DAYS_Y * MAX_PERSONS_PER_DAY);
        }

        public DateTime StartDate
        {
            get
            {
                return (_startDate);
            }
        }

        public DateTime EndDate
        {
            get
            {
                return (_endDate);
            }
        }

        public DateTime ActiveDate
        {
            get
            {
                return (_activeDate);
            }
        }

        /// <summary>
        /// Moves back one month, then raises ChangeMonth so subscribers see the new StartDate and
        /// EndDate; derived classes may override this.
        /// </summary>
        protected virtual void OnPreviousMonthClicked()
        {
            setActiveDate(_activeDate.AddMonths(-1));
            if (ChangeMonth != null)
            {
                ChangeMonth();
            }
        }

        protected virtual void OnNextMonthClicked()
        {
            setActiveDate(_activeDate.AddMonths(1));
            if (ChangeMonth != null)
            {
                ChangeMonth();
            }
        }

        /// <summary>
        /// The wait cursor covers the synchronous ChangeMonth handlers, and Invalidate afterwards
        /// makes the next paint show the new month.
        /// </summary>
        private void btnPreviousMonth_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OnPreviousMonthClicked();
            Invalidate();
            Cursor.Current = Cursors.Default;

        }

        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OnNextMonthClicked();
            Invalidate();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Finds the Monday on or before the date: DayOfWeek gives Sunday 0, which is remapped to
        /// 7, so Monday to Sunday run 1 to 7 and the start lies dayOfWeek - 1 days back. For
        /// example, if the 1st is a Sunday, the grid starts six days earlier; if it is a Monday, it
        /// starts on the 1st.
        /// </summary>
        private void setActiveDate(DateTime date)
        {
            int dayOfWeek;

            _activeDate = date;

            dayOfWeek = (int)_activeDate.DayOfWeek;
            if (dayOfWeek < 1)
            {
                dayOfWeek = 7;
            }
            _startDate = _activeDate.AddDays(-dayOfWeek + 1);
            _endDate = _startDate.AddDays(DAYS_X * DAYS_Y - 1);
        }

        /// <summary>
        /// An id of 0 marks the end of the used entries, because both fillDaysData and hitTest stop
        /// there; age and rect are filled in by this control.
        /// </summary>
        public struct Person
        {
            public int id;
            public string name;
            public DateTime birthdate;
            public int age;
            public bool familiar;
            public Rectangle rect;
        }

        /// <summary>
        /// personIndexes holds positions in the persons array, firstVisibleperson is the scroll
        /// offset, and the scrollbar rectangles are set by DrawDay only when the box shows a
        /// scrollbar.
        /// </summary>
        public struct DayBox
        {
            public DateTime date;
            public bool activeMonth;
            public int[] personIndexes;
            public int personsCount;
            public int firstVisibleperson;
            public Rectangle rect;
            public Rectangle scrollbarRect;
            public Rectangle scrollbarUpRect;
            public Rectangle scrollbarDownRect;
        }

        private Person[] persons;

        /// <summary>
        /// Stores the array reference itself, so the age and rect values this control writes are
        /// visible to the caller's array.
        /// </summary>
        public void setBirthdaypersonsData(Person[] p_persons)
        {
            persons = p_persons;
            fillDaysData();
        }

        /// <summary>
        /// Rebuilds all 42 boxes from _startDate and the stored persons; it reads persons.Length,
        /// so an array must already be set. A single cursor, personIndex, moves forward through
        /// persons and never goes back, so entries must be ordered the way their birthdays appear
        /// in the grid, starting at the first grid date.
        /// </summary>
        public void fillDaysData()
        {
            bool flip = false;
            int personIndex = 0;
            int personsPerDayIndex = 0;

            for (int i = 0; i < (DAYS_Y * DAYS_X); i++)
            {
                dayBoxes[i].date = _startDate.AddDays(i);

                // The flag flips at each 1st, so boxes before the first 1st are inactive, the
                // shown month is active, and the next month is inactive again; if the grid opens
                // on a Monday 1st, the first box is already active.
                if (dayBoxes[i].date.Day == 1)
                {
                    flip = !flip;
                }
                dayBoxes[i].activeMonth = flip;

                personsPerDayIndex = 0;
                // A fresh 50-slot index array per box for each rebuild.
                dayBoxes[i].personIndexes = new int[MAX_PERSONS_PER_DAY];

                // Takes entries only while the next one in the array is real (id not 0) and its
                // month and day match this box; the first mismatch moves on to the next box.
                while ((personIndex < persons.Length) && (persons[personIndex].id != 0) && (persons[personIndex].birthdate.Month == dayBoxes[i].date.Month) && (persons[personIndex].birthdate.Day == dayBoxes[i].date.Day))
                {
                    dayBoxes[i].personIndexes[personsPerDayIndex] = personIndex;
                    // Age is counted from the grid cell's year, so someone born in year Y shown in
                    // a box from year Y+30 gets 30.
                    persons[personIndex].age = dayBoxes[i].date.Year - persons[personIndex].birthdate.Year;
                    personIndex++;
                    personsPerDayIndex++;
                    // Stops consuming once 2100 entries have been taken in total.
                    if (personIndex > (getMaxPersons() - 1))
                    {
                        break;
                    }
                    // Stops taking more for this box once it holds 50.
                    if (personsPerDayIndex > (MAX_PERSONS_PER_DAY - 1))
                    {
                        break;
                    }
                }
                dayBoxes[i].personsCount = personsPerDayIndex;

                // Each rebuild resets scrolling so every list starts at its first name.
                dayBoxes[i].firstVisibleperson = 0;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            DrawCalendar(e);
        }


        /// <summary>
        /// Boxes are drawn last, after the title bar and weekday row above them.
        /// </summary>
        private void DrawCalendar(PaintEventArgs e)
        {
            DrawHeader1(e);

            DrawHeader2(e);

            DrawDays(e);
        }

        /// <summary>
        /// Fills the title bar with a vertical gradient from the lighter to the darker blue, then
        /// centres the month and year at y = 11, half of the bar's height.
        /// </summary>
        private void DrawHeader1(PaintEventArgs e)
        {
            Color c1 = Color.FromArgb(89, 135, 214);
            Color c2 = Color.FromArgb(0, 45, 150);

            Rectangle myRect = new Rectangle(0, 0, this.Size.Width - 1, HEADER1_HEIGHT);
            Brush myBrush = new System.Drawing.Drawing2D.LinearGradientBrush(myRect, c1, c2, 90f);

            e.Graphics.FillRectangle(myBrush, 0, 0, this.Size.Width - 1, HEADER1_HEIGHT);
            e.Graphics.DrawRectangle(_pen, 0, 0, this.Size.Width - 1, HEADER1_HEIGHT);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            if (translator != null)
            {
                e.Graphics.DrawString(translator.GetTranslation(_activeDate.ToString("MMMM", _dateTimeFormat)) + " " + _activeDate.Year.ToString(), _Header1Font, _Header1Brush, this.Size.Width / 2, 11, stringFormat);
            }
            else
            {
                e.Graphics.DrawString(_activeDate.ToString("MMMM", _dateTimeFormat) + " " + _activeDate.Year.ToString(), _Header1Font, _Header1Brush, this.Size.Width / 2, 11, stringFormat);
            }
            myBrush.Dispose();
            stringFormat.Dispose();
        }

        private void DrawHeader2(PaintEventArgs e)
        {
            // Each column is width / 7, and the seventh takes the remainder minus one pixel for
            // the right border; for a width of 703, columns are 100 and the last is 703 - 600 - 1
            // = 102.
            int dayBoxWidth = this.Size.Width / 7;
            int lastDayBoxWidth = this.Size.Width - (dayBoxWidth * 6) - 1;

            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            for (int i = 0; i < 7; i++)
            {
                if (i < 6)
                {
                    e.Graphics.DrawRectangle(_pen, i * dayBoxWidth, HEADER1_HEIGHT, dayBoxWidth, HEADER2_HEIGHT);
                }
                else
                {
                    e.Graphics.DrawRectangle(_pen, i * dayBoxWidth, HEADER1_HEIGHT, lastDayBoxWidth, HEADER2_HEIGHT);
                }
                // The y of 30 is about the middle of the weekday row, which spans 22 to 39.
                e.Graphics.DrawString(weekDays[i], _font, _brush, (i * dayBoxWidth) + (dayBoxWidth / 2), 30, textFormat);
            }
            textFormat.Dispose();
        }

        /// <summary>
        /// Lays out the 42 box rectangles for the current size and resets all scroll offsets. For a
        /// height of 500, rows are (500 - 39) / 6 = 76 pixels, the sixth row is 500 - 380 - 39 - 1
        /// = 80, and visible rows are 75 / 16 - 1 = 3, with one row reserved for the day number.
        /// </summary>
        private void calculateDayBoxesGraphicalContent()
        {
            int dayBoxWidth = this.Size.Width / 7;
            int lastDayBoxWidth = this.Size.Width - (dayBoxWidth * 6) - 1;

            int dayBoxHeight = (this.Size.Height - HEADER1_HEIGHT - HEADER2_HEIGHT) / 6;
            int lastDayBoxHeight = this.Size.Height - (dayBoxHeight * 5) - HEADER1_HEIGHT - HEADER2_HEIGHT - 1;

            int dayBoxesHeight = (this.Size.Height - HEADER1_HEIGHT - HEADER2_HEIGHT) / 6 - 1;

            visible_persons_per_day = dayBoxesHeight / (DATE_BOX_ROW_HEIGHT_PIXELS + 2) - 1;

            for (int i = 0; i < (DAYS_Y * DAYS_X); i++)
            {
                dayBoxes[i].firstVisibleperson = 0;

                dayBoxes[i].rect.X = (i % 7) * dayBoxWidth;
                dayBoxes[i].rect.Y = ((i / 7) * dayBoxHeight) + HEADER1_HEIGHT + HEADER2_HEIGHT;

                // Indices below 35 are the first five rows; the sixth row takes the leftover
                // height.
                if (i < 35)
                {
                    dayBoxes[i].rect.Height = dayBoxHeight;
                }
                else
                {
                    dayBoxes[i].rect.Height = lastDayBoxHeight;
                }

                if ((i % 7) < 6)
                {
                    dayBoxes[i].rect.Width = dayBoxWidth;
                }
                else
                {
                    dayBoxes[i].rect.Width = lastDayBoxWidth;
                }
            }
        }

        private void DrawDays(PaintEventArgs e)
        {
            for (int i = 0; i < dayBoxes.Length; i++)
            {
                DrawDay(i, e.Graphics);
            }
        }

        /// <summary>
        /// Paints one box: background by month, border, day number, a red inner frame for today, an
        /// optional scrollbar, and the visible window of names. It is also called from hitTest with
        /// a temporary Graphics to redraw a single box after scrolling.
        /// </summary>
        private void DrawDay(int currentDayBox, Graphics g)
        {
            if (dayBoxes[currentDayBox].activeMonth)
            {
                g.FillRectangle(activeDayboxBrush, dayBoxes[currentDayBox].rect);
            }
            else
            {
                g.FillRectangle(inactiveDayboxBrush, dayBoxes[currentDayBox].rect);
            }
            g.DrawRectangle(_pen, dayBoxes[currentDayBox].rect);
            g.DrawString(dayBoxes[currentDayBox].date.Day.ToString(), _font, _brush, dayBoxes[currentDayBox].rect, dayHeaderFormat);

            //Check if today
            if (dayBoxes[currentDayBox].date == System.DateTime.Now.Date)
            {
                using (Pen todayPen = new Pen(Color.Red, 1))
                    g.DrawRectangle(todayPen, dayBoxes[currentDayBox].rect.X + 1, dayBoxes[currentDayBox].rect.Y + 1, dayBoxes[currentDayBox].rect.Width - 2, dayBoxes[currentDayBox].rect.Height - 2);
            }

            Rectangle persoRect = new Rectangle();
            StringFormat stringFormatPerso = new StringFormat();
            stringFormatPerso.FormatFlags = StringFormatFlags.NoWrap;

            //Start drawing in first date-box row
            persoRect.X = (dayBoxes[currentDayBox].rect.X + 2);
            persoRect.Y = (dayBoxes[currentDayBox].rect.Y);
            persoRect.Height = DATE_BOX_ROW_HEIGHT_PIXELS;

            // A scrollbar appears only when the box holds more names than visible_persons_per_day;
            // the name rows then narrow to leave room for it.
            if (dayBoxes[currentDayBox].personsCount > visible_persons_per_day)
            {
                persoRect.Width = dayBoxes[currentDayBox].rect.Width - 5 - DAY_SCROLLBAR_WIDTH_PIXELS;
                dayBoxes[currentDayBox].scrollbarRect.Width = DAY_SCROLLBAR_WIDTH_PIXELS;
                dayBoxes[currentDayBox].scrollbarRect.Height = dayBoxes[currentDayBox].rect.Height - DATE_BOX_ROW_HEIGHT_PIXELS - 3;
                dayBoxes[currentDayBox].scrollbarRect.X = (dayBoxes[currentDayBox].rect.X + dayBoxes[currentDayBox].rect.Width - DAY_SCROLLBAR_WIDTH_PIXELS - 1);
                // The track starts 16 pixels below the box top, just under the day-number row, and
                // runs to 3 pixels above the bottom edge.
                dayBoxes[currentDayBox].scrollbarRect.Y = (dayBoxes[currentDayBox].rect.Y + DATE_BOX_ROW_HEIGHT_PIXELS + 2);

                g.FillRectangle(inactiveDayboxBrush, dayBoxes[currentDayBox].scrollbarRect);
                g.DrawRectangle(_pen, dayBoxes[currentDayBox].scrollbarRect.X, dayBoxes[currentDayBox].scrollbarRect.Y, dayBoxes[currentDayBox].scrollbarRect.Width - 1, dayBoxes[currentDayBox].scrollbarRect.Height - 1);


                dayBoxes[currentDayBox].scrollbarUpRect.X = dayBoxes[currentDayBox].scrollbarRect.X;
                dayBoxes[currentDayBox].scrollbarUpRect.Y = dayBoxes[currentDayBox].scrollbarRect.Y;
                dayBoxes[currentDayBox].scrollbarUpRect.Width = dayBoxes[currentDayBox].scrollbarRect.Width;
                // The arrow buttons are square, with their side equal to the scrollbar width of
                // 11.
                dayBoxes[currentDayBox].scrollbarUpRect.Height = dayBoxes[currentDayBox].scrollbarUpRect.Width;

                g.FillRectangle(dayTextBackgroundBrush, dayBoxes[currentDayBox].scrollbarUpRect);
                g.DrawRectangle(_pen, dayBoxes[currentDayBox].scrollbarUpRect.X, dayBoxes[currentDayBox].scrollbarUpRect.Y, dayBoxes[currentDayBox].scrollbarUpRect.Width - 1, dayBoxes[currentDayBox].scrollbarUpRect.Height - 1);
                g.DrawLine(_pen, new Point(dayBoxes[currentDayBox].scrollbarUpRect.X + 2, dayBoxes[currentDayBox].scrollbarUpRect.Y + 6), new Point(dayBoxes[currentDayBox].scrollbarUpRect.X + 5, dayBoxes[currentDayBox].scrollbarUpRect.Y + 3));
                g.DrawLine(_pen, new Point(dayBoxes[currentDayBox].scrollbarUpRect.X + 5, dayBoxes[currentDayBox].scrollbarUpRect.Y + 3), new Point(dayBoxes[currentDayBox].scrollbarUpRect.X + 8, dayBoxes[currentDayBox].scrollbarUpRect.Y + 6));

                dayBoxes[currentDayBox].scrollbarDownRect.X = dayBoxes[currentDayBox].scrollbarRect.X;
                dayBoxes[currentDayBox].scrollbarDownRect.Y = dayBoxes[currentDayBox].scrollbarRect.Y + dayBoxes[currentDayBox].scrollbarRect.Height - dayBoxes[currentDayBox].scrollbarRect.Width;
                dayBoxes[currentDayBox].scrollbarDownRect.Width = dayBoxes[currentDayBox].scrollbarRect.Width;
                dayBoxes[currentDayBox].scrollbarDownRect.Height = dayBoxes[currentDayBox].scrollbarUpRect.Width;

                g.FillRectangle(dayTextBackgroundBrush, dayBoxes[currentDayBox].scrollbarDownRect);
                g.DrawRectangle(_pen, dayBoxes[currentDayBox].scrollbarDownRect.X, dayBoxes[currentDayBox].scrollbarDownRect.Y, dayBoxes[currentDayBox].scrollbarDownRect.Width - 1, dayBoxes[currentDayBox].scrollbarDownRect.Height - 1);
                g.DrawLine(_pen, new Point(dayBoxes[currentDayBox].scrollbarDownRect.X + 2, dayBoxes[currentDayBox].scrollbarDownRect.Y + 4), new Point(dayBoxes[currentDayBox].scrollbarDownRect.X + 5, dayBoxes[currentDayBox].scrollbarDownRect.Y + 7));
                g.DrawLine(_pen, new Point(dayBoxes[currentDayBox].scrollbarDownRect.X + 5, dayBoxes[currentDayBox].scrollbarDownRect.Y + 7), new Point(dayBoxes[currentDayBox].scrollbarDownRect.X + 8, dayBoxes[currentDayBox].scrollbarDownRect.Y + 4));

                int availablePx;
                // Track length left between the two arrow buttons.
                availablePx = dayBoxes[currentDayBox].scrollbarRect.Height - dayBoxes[currentDayBox].scrollbarUpRect.Height - dayBoxes[currentDayBox].scrollbarDownRect.Height;


                float visiblePersonsPx;
                // The thumb length is the visible share of the track plus one pixel; for a
                // 40-pixel track, 6 names and 3 visible, that is 3 x 40 / 6 + 1 = 21.
                visiblePersonsPx = visible_persons_per_day * ((float)availablePx / dayBoxes[currentDayBox].personsCount) + 1f;

                float positionPx;
                // The thumb is offset by one track slice per hidden leading name; with
                // firstVisibleperson 2 in that example, it sits about 13.3 pixels below the up
                // button.
                positionPx = dayBoxes[currentDayBox].scrollbarRect.Y + dayBoxes[currentDayBox].scrollbarUpRect.Height + (dayBoxes[currentDayBox].firstVisibleperson * ((float)availablePx / dayBoxes[currentDayBox].personsCount));

                g.FillRectangle(dayTextBackgroundBrush, dayBoxes[currentDayBox].scrollbarRect.X + 1, positionPx - 1f, dayBoxes[currentDayBox].scrollbarRect.Width - 2, visiblePersonsPx);
                g.DrawRectangle(_pen, dayBoxes[currentDayBox].scrollbarRect.X, positionPx - 1f, dayBoxes[currentDayBox].scrollbarRect.Width - 1, visiblePersonsPx);


            }
            else
            {
                persoRect.Width = dayBoxes[currentDayBox].rect.Width - 4;
            }

            for (int i = 0; i < dayBoxes[currentDayBox].personsCount; i++)
            {
                // Names scrolled out above or below the window get an empty rectangle, so hitTest
                // cannot match them.
                if (i < dayBoxes[currentDayBox].firstVisibleperson)
                {
                    persons[dayBoxes[currentDayBox].personIndexes[i]].rect = Rectangle.Empty;
                    continue;
                }
                if (i >= (dayBoxes[currentDayBox].firstVisibleperson + visible_persons_per_day))
                {
                    persons[dayBoxes[currentDayBox].personIndexes[i]].rect = Rectangle.Empty;
                    continue;
                }

                //Next row
                persoRect.Y = persoRect.Y + DATE_BOX_ROW_HEIGHT_PIXELS + 2;

                if (persons[dayBoxes[currentDayBox].personIndexes[i]].familiar)
                {
                    g.FillRectangle(dayTextBackgroundBrushFamiliar, persoRect);
                }
                else
                {
                    g.FillRectangle(dayTextBackgroundBrush, persoRect);
                }

                g.DrawString(persons[dayBoxes[currentDayBox].personIndexes[i]].name + " (" + persons[dayBoxes[currentDayBox].personIndexes[i]].age.ToString() + ")", dateNumberFont, dateNumberBrush, persoRect, stringFormatPerso);

                g.DrawRectangle(_pen, persoRect);
                // Records where this name was drawn; hitTest compares clicks against this
                // rectangle.
                persons[dayBoxes[currentDayBox].personIndexes[i]].rect = persoRect;
            }
            stringFormatPerso.Dispose();
        }

        /// <summary>
        /// Replaces each weekday name in place with the translator's result.
        /// </summary>
        private void Translate()
        {
            int i;

            for (i = 0; i < weekDays.Length; i++)
            {
                weekDays[i] = translator.GetTranslation(weekDays[i]);
            }
        }

        /// <summary>
        /// Needs persons to be set. It checks the drawn name rectangles in array order up to the id
        /// 0 sentinel and returns the first matching id. Otherwise an arrow hit scrolls that box by
        /// one name and redraws only it. It returns 0 both for an arrow hit and when nothing is
        /// hit.
        /// </summary>
        public int hitTest(Point p)
        {
            int i;
            for (i = 0; i < persons.Length; i++)
            {
                if (persons[i].id==0)
                {
                    break;
                }
                if (persons[i].rect.Contains(p))
                {
                    return persons[i].id;
                }
            }

            for (i = 0; i < (DAYS_X * DAYS_Y); i++ )
            {
                // Up scrolls only while names are hidden above.
                if (dayBoxes[i].scrollbarUpRect.Contains(p) && (dayBoxes[i].firstVisibleperson > 0))
                {
                    Graphics g = this.CreateGraphics();
                    dayBoxes[i].firstVisibleperson--;
                    DrawDay(i, g);
                    g.Dispose();
                    return (0);
                }
                if (dayBoxes[i].scrollbarDownRect.Contains(p))
                {
                    // Down scrolls only while names remain below the window; an arrow hit at the
                    // end still returns 0.
                    if ((dayBoxes[i].firstVisibleperson + visible_persons_per_day)<dayBoxes[i].personsCount)
                    {
                        Graphics g = this.CreateGraphics();
                        dayBoxes[i].firstVisibleperson++;
                        DrawDay(i, g);
                        g.Dispose();
                    }
                    return (0);
                }

            }

            return (0);
        }

        /// <summary>
        /// Only the geometry is recomputed here; the repaint comes from ResizeRedraw.
        /// </summary>
        private void MonthView_SizeChanged(object sender, EventArgs e)
        {
            calculateDayBoxesGraphicalContent();
        }

    }
}
