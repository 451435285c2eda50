/*
 * Runs one analog clock window per time zone. Each Form1 draws a face bitmap and, once per timer
 * tick, rotates hour, minute and second bitmaps to show the time in its ClockTimeZone. All windows
 * share a static list of open clocks and a static DataTable with one row per zone index, holding
 * size, position, face, custom title and an active flag. The window built with IsEldSon set reads
 * the face and always-on-top setting from the current user's registry and the table from an XML
 * file, then opens a child clock for each other active row. When that window closes, it closes
 * every remaining clock as active, drops inactive rows and writes the registry and XML back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using ThreadingTimer = System.Threading.Timer;
using System.IO;

namespace AnalogClock
{
    /// <summary>
    /// Analog Clock User Inteface class
    /// </summary>
    public partial class Form1 : Form
    {
        //Analog Clock picture index 
        public enum PictureIndex
        {
            PictureIndexRoma,               //0
            PictureIndexSimple,             //1
            PictureIndexSimple2,            //2
            PictureIndexSimple3,            //3
            PictureIndexSimple4,            //4
            PictureIndexSimple5,            //5
            PictureIndexSimple6,            //6
            PictureIndexSimple7,            //7
            /// <summary>
            /// Not a face: its value 8 is the number of faces and matches the length of each bitmap
            /// array below, so ShowForm loops over indexes 0 to 7 with it.
            /// </summary>
            PictureIndexSize,               //8
        };

        #region application setting registry key
        // Application setting  registry key on the Current User
        public const string REGISTRY_SOFTWARE_KEY = "Software";
        /// <summary>
        /// Path of the XML file holding the clock table, a KeepFormClockData.xml in an AnalogClock
        /// folder under the user's local application data folder; SaveCommandHisToRegistry creates
        /// the folder when it is missing.
        /// </summary>
        public  string FORM_DATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "AnalogClock" + Path.DirectorySeparatorChar + "KeepFormClockData.xml";
        /// <summary>
        /// Value names under
        /// HKEY_CURRENT_USER\Software\&lt;Application.ProductName&gt;\APL_Setting, used by the save
        /// and load methods for the picture index and always-on-top values.
        /// </summary>
        public const string REGISTRY_SUB_KEY        = "APL_Setting";
        public const string REGISTRY_PICTURE_INDEX_KEY = "PictureIndex";
        public const string REGISTRY_SUBSIZE_WIDTH_KEY = "Width";
        public const string REGISTRY_SUBSIZE_HEIGHT_KEY = "Height";
        public const string REGISTRY_SUBALWAYS_TOP_KEY = "IsAlwaysOnTop";
        public const string REGISTRY_KeepFormClockData_KEY = "KeepFormClockData";
        #endregion

        //picture index
        private PictureIndex m_NextPictureIndex;
        /// <summary>
        /// Face this clock currently shows. It indexes the four bitmap arrays, so Timer_Tick and
        /// the face drawing both depend on it staying within 0 to 7.
        /// </summary>
        private PictureIndex m_SelectionPictue;
        public PictureIndex NextPictureIndex
        {
            get { return m_NextPictureIndex; }
        }
        public PictureIndex SelectionPictue
        {
            get { return m_SelectionPictue; }
        }

        /// <summary>
        /// One table shared by every clock, with one row per time zone index. The bool constructor
        /// replaces it and its columns each time it runs. Filter strings elsewhere refer to the
        /// columns by ColumnName, so renaming a column here breaks those lookups and the saved XML.
        /// </summary>
        private static DataTable m_ClockDataTable;

        private static DataColumn m_TimeZoneIDdataColumn;           // the serial No of Indicated Zone info list
        private static DataColumn m_PictureIndexDataColumn;         // the face of the clock (PictureIndex)
        private static DataColumn m_ActiveDataColumn;               // External indicate is active or deleted
        private static DataColumn m_FormWidthDataColumn;            // Form Width
        private static DataColumn m_FormHeightDataColumn;           // Form Height
        private static DataColumn m_StartXDataColumn;               // Form X
        private static DataColumn m_StartYDataColumn;               // Form Y
        private static DataColumn m_CustomCityNameDataColumn;      // Name of Customer Modified Title of clock. if it's null user defference string  will be saved.
        /// <summary>
        /// Zone this clock displays, Local by default. Code that creates a child sets it before
        /// calling Show, because Load and ShowForm read it to find the saved row and build the
        /// title.
        /// </summary>
        TimeZoneInfo ClockTimeZone = TimeZoneInfo.Local;
        /// <summary>
        /// True only for a window created by the bool constructor with true. That window loads and
        /// saves the settings, opens the saved children and, on close, closes the rest.
        /// </summary>
        private readonly bool IsEldSon = false;
        //for atikkulerSaat
        private static List<Form1> ClockForm = new List<Form1>();

        #region Resource image list
        //Resource on clock face images
        private static Bitmap[] Clock_Face = {
             global::AnalogClock.Properties.Resources.Clock14                                       //0
            , global::AnalogClock.Properties.Resources.rFace                                        //1
            , global::AnalogClock.Properties.Resources.Face1                                        //2
            , global::AnalogClock.Properties.Resources.OIG3                                         //3
            , global::AnalogClock.Properties.Resources.p2                                           //4
            , global::AnalogClock.Properties.Resources.p3                                           //5
            , global::AnalogClock.Properties.Resources._11747_1                                     //6
            , global::AnalogClock.Properties.Resources.Face4                                        //7
        };

        //Resource on secondhand images of clock 
        private static Bitmap[] Clock_Second = { 
        global::AnalogClock.Properties.Resources.SecondHand         //0
            , global::AnalogClock.Properties.Resources.rSecond420_3     //1
            , global::AnalogClock.Properties.Resources.SecondHand1_2    //2
            , global::AnalogClock.Properties.Resources.rSecond420_3     //3
            , global::AnalogClock.Properties.Resources.SecondHand       //4
            , global::AnalogClock.Properties.Resources.rSecond420_3     //5
            , global::AnalogClock.Properties.Resources.rSecond420_3     //6
            , global::AnalogClock.Properties.Resources.rSecond420_3     //7
        };

        //Resource on Minutehand images of clock 
        private static Bitmap[] Clock_Minute = {
          global::AnalogClock.Properties.Resources.MinuteHand       //0
            ,global::AnalogClock.Properties.Resources.MinuteHand    //1
            ,global::AnalogClock.Properties.Resources.MinuteHand1_2 //2
            ,global::AnalogClock.Properties.Resources.rMinitue420_1 //3
            ,global::AnalogClock.Properties.Resources.MinuteHand     //4
            ,global::AnalogClock.Properties.Resources.rMinitue420_1 //5
            ,global::AnalogClock.Properties.Resources.MinuteHand    //6
            ,global::AnalogClock.Properties.Resources.MinuteHand    //7
        };

        //Resource on HourHand images of clock 
        private static Bitmap[] Clock_Hour = { 
         global::AnalogClock.Properties.Resources.HourHand     //0
            ,global::AnalogClock.Properties.Resources.HourHand    //1
            ,global::AnalogClock.Properties.Resources.HourHand1_2 //2
            ,global::AnalogClock.Properties.Resources.rHour420_1     //3
            ,global::AnalogClock.Properties.Resources.HourHand   //4
            ,global::AnalogClock.Properties.Resources.HourHand1_2     //5
            ,global::AnalogClock.Properties.Resources.HourHand   //6
            ,global::AnalogClock.Properties.Resources.HourHand    //7
        };


        //Resource on sample img
        public static Bitmap[] SamppleClock = {
                 global::AnalogClock.Properties.Resources.RomaSample                                         //0
                , global::AnalogClock.Properties.Resources.rFaceSample                                   //1
                , global::AnalogClock.Properties.Resources.Face2Sample                                   //2
                , global::AnalogClock.Properties.Resources.Face3Sample                                   //3
                , global::AnalogClock.Properties.Resources.p3Sample                                      //4
                , global::AnalogClock.Properties.Resources.p2Sample                                          //5
                , global::AnalogClock.Properties.Resources._11747_2                                  //6
                , global::AnalogClock.Properties.Resources.Sapmle6                                       //7
                };
        #endregion

        /// <summary>
        /// Always-on-top flag per window. The IsEldSon window loads it from the registry, and the
        /// parameterless constructor copies it from the first listed clock. ShowForm applies it to
        /// TopMost, and so does each modal dialog handler afterwards.
        /// </summary>
        public bool m_AlwaysOnTop = false;
        #region Elements
        /// <summary>
        /// Title prefix shown before the time difference text and saved in the CityName column;
        /// when it is empty, Load derives it from the zone display name.
        /// </summary>
        public string CustomCityText;
        #endregion
        /// <summary>
        /// Builds the window that owns the settings: it recreates the shared table schema, enables
        /// the add and change menus, shows the tray icon and joins the clock list.
        /// </summary>
        public Form1(bool isEldSon)
        {
            CustomCityText = string.Empty;

            IsEldSon = isEldSon;
            InitializeComponent();

            //create DataTable
            m_ClockDataTable = new DataTable();
            m_TimeZoneIDdataColumn = new DataColumn();
            m_PictureIndexDataColumn = new DataColumn();
            m_ActiveDataColumn = new DataColumn();
            m_FormWidthDataColumn = new DataColumn();
            m_FormHeightDataColumn = new DataColumn();
            m_StartXDataColumn = new DataColumn();
            m_StartYDataColumn = new DataColumn();
            m_CustomCityNameDataColumn = new DataColumn();

            //m_TimeZoneIDdataColumn 
            m_TimeZoneIDdataColumn.ColumnName = "m_TimeZoneIDColumn";
            m_TimeZoneIDdataColumn.DataType = typeof(int);

            //Columns m_PictureIndexDataColumn
            m_PictureIndexDataColumn.ColumnName = "FormPictureIndexColumn";
            m_PictureIndexDataColumn.DataType = typeof(int);

            //Columns m_ActiveDataColumn
            m_ActiveDataColumn.ColumnName = "m_ActiveStatusColumn";
            m_ActiveDataColumn.DataType = typeof(bool);

            //m_FormWidthDataColumn
            m_FormWidthDataColumn.ColumnName = "m_FormWidthColumn";
            m_FormWidthDataColumn.DataType = typeof(int);

            //m_FormHeightDataColumn
            m_FormHeightDataColumn.ColumnName = "m_FormHeightColumn";
            m_FormHeightDataColumn.DataType = typeof(int);

            //m_StartXDataColumn 
            m_StartXDataColumn.ColumnName = "m_StartXColumn";
            m_StartXDataColumn.DataType = typeof(int);

            //Columns m_StartYDataColumn 
            m_StartYDataColumn.ColumnName = "m_StartYColumn";
            m_StartYDataColumn.DataType = typeof(int);


            //m_CustomCityNameDataColumn
            m_CustomCityNameDataColumn.ColumnName = "CityName";
            m_CustomCityNameDataColumn.DataType = typeof(string);

            // The table needs a column in this case: Add the columns.
            m_ClockDataTable.Columns.AddRange(new DataColumn[] {    m_TimeZoneIDdataColumn, m_PictureIndexDataColumn, m_ActiveDataColumn, 
                                                                    m_FormWidthDataColumn, m_FormHeightDataColumn, 
                                                                    m_StartXDataColumn, m_StartYDataColumn
                                                                    ,m_CustomCityNameDataColumn
                                                                    });
            // DataTable.WriteXml and ReadXml need a TableName, and SaveCommandHisToRegistry and
            // GetCommandHisToRegistry call them on this table.
            m_ClockDataTable.TableName = "ClockTable";

            m_AddAnotherClockToolStripMenuItem.Enabled = m_ChangeClockToolStripMenuItem.Enabled = m_NotifyIcon.Visible = true;
            // If this window is constructed before any child, it sits at index 0, the index that
            // Form1_FormClosed's backward loop stops before.
            ClockForm.Add(this);
        }
        /// <summary>
        /// Builds a child clock. It creates no table, so it works on the one the IsEldSon window
        /// built; its tray icon is hidden and it inherits the always-on-top flag of the first clock
        /// in the list.
        /// </summary>
        public Form1()
        {
            CustomCityText = string.Empty;
            InitializeComponent();
            if (ClockForm.Count > 0)
            {
                m_AlwaysOnTop = ClockForm[0].m_AlwaysOnTop;
            }
            m_NotifyIcon.Visible = false;
            ClockForm.Add(this);
        }
        /// <summary>
        /// Load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The clock's zone's display name is cut at ')'. Element 1 is the text between
            // the first and second cut, so "(UTC+09:00) Osaka, Sapporo, Tokyo" gives " Osaka,
            // Sapporo, Tokyo". A name with no separator is used whole.
            char[] separateChars = { ')' };
            // ShowForm runs first. For the IsEldSon window it loads the registry and the table
            // that the loop below reads, and it returns the time difference text used in every
            // title here.
            string txtTimeDiff = ShowForm();

            if (IsEldSon)
            {
                // Each saved row either becomes a new child window or, when it is inactive or
                // belongs to this window's own zone, sets this window's title.
                for (int i = 0; i < m_ClockDataTable.Rows.Count; i++)
                {

                    int timezoneNo = (int)m_ClockDataTable.Rows[i][m_TimeZoneIDdataColumn];

                    // A row for this window's own zone is not opened as a child, so that zone is
                    // not shown twice.
                    if ((bool)m_ClockDataTable.Rows[i][m_ActiveDataColumn] && SelectWordClockForm.Zoneinfo[timezoneNo].Id != ClockTimeZone.Id)
                    {
                        // Zone, face and name are set before Show because Show raises the child's
                        // Load, which reads them. A row without a name leaves CustomCityText
                        // empty, so the child builds its title from its zone.
                        Form1 childClock = new Form1();
                        childClock.ClockTimeZone = SelectWordClockForm.Zoneinfo[timezoneNo];
                        childClock.m_SelectionPictue = (PictureIndex)m_ClockDataTable.Rows[i][m_PictureIndexDataColumn];
                        if (!m_ClockDataTable.Rows[i].IsNull(m_CustomCityNameDataColumn))
                        {
                            childClock.CustomCityText = (string)m_ClockDataTable.Rows[i][m_CustomCityNameDataColumn];
                            childClock.Text = childClock.CustomCityText + " " + txtTimeDiff;
                        }
                        childClock.Show();
                    }
                    else
                    {
                        if (!m_ClockDataTable.Rows[i].IsNull(m_CustomCityNameDataColumn))
                        {
                            CustomCityText = (string)m_ClockDataTable.Rows[i][m_CustomCityNameDataColumn];
                        }
                        else
                        {
                            string[] LocalZone = ClockTimeZone.DisplayName.Split(separateChars);
                            if (LocalZone.Length > 1)
                            {
                                CustomCityText = LocalZone[1];
                            }
                            else
                            {
                                CustomCityText = ClockTimeZone.DisplayName;
                            }
                        }
                        this.Text = CustomCityText + " " + txtTimeDiff;
                    }
                }
            }
            else
            {
                // A child that its creator already named keeps that name; otherwise the name comes
                // from the zone display name, as described at the top of this method.
                if (string.IsNullOrEmpty(CustomCityText))
                {
                    string[] LocalZone = ClockTimeZone.DisplayName.Split(separateChars);
                    if (LocalZone.Length > 1)
                    {
                        CustomCityText = LocalZone[1];
                    }
                    else
                    {
                        CustomCityText = ClockTimeZone.DisplayName;
                    }
                }
                this.Text = CustomCityText + " " + txtTimeDiff;
            }
        }

        /// <summary>
        /// Prepares the window on load. It loads saved settings (IsEldSon only), draws the selected
        /// face and restores the saved size and position for this zone. It then sets opacity,
        /// tooltip and TopMost, starts the one-second timer and returns the time difference text.
        /// </summary>
        private string ShowForm()
        {
            if (IsEldSon)
            {
                //Regitery infomation aquisition.
                GetCommandHisToRegistry();
                // Keeps the index saved on exit equal to the face just loaded, so closing without
                // changing the face writes the same value back.
                m_NextPictureIndex = m_SelectionPictue;
            }

            // Make each type's images transparent.
           
            for (int i = 0; i < (int)PictureIndex.PictureIndexSize; i++)
            {
                // The bitmaps are static and shared, so every window load repeats this on the same
                // objects; MakeTransparent with no argument uses the bitmap's default transparent
                // color.
                Clock_Face[i].MakeTransparent();
                Clock_Hour[i].MakeTransparent();
                Clock_Minute[i].MakeTransparent();
                Clock_Second[i].MakeTransparent();
            }

            //Picture setting
            SetPictureBox(Clock_Face[(int)m_SelectionPictue],
                            Clock_Hour[(int)m_SelectionPictue],
                            Clock_Minute[(int)m_SelectionPictue],
                            Clock_Second[(int)m_SelectionPictue]
                        );

            // A value of 0.7 makes the whole window, face and hands, partly see-through.
            Opacity = 0.7;
            //get index object of timezoneinfo class
            int TimezoneDispInfoIndex = SelectWordClockForm.Zoneinfo.IndexOf(ClockTimeZone);

            string str0 = string.Empty;
            // The filter matches the zone index column against this clock's index in
            // SelectWordClockForm.Zoneinfo, the same key that SetFormDataToTable writes.
            if (m_ClockDataTable.Rows.Count > 0)
            {
                //choice data same as TimezoneDispInfoIndex
                str0 = "m_TimeZoneIDColumn = '" + TimezoneDispInfoIndex.ToString() + "'";
            }

            DataRow[] filterStatus = null;
            if (m_ClockDataTable.Rows.Count > 0)
            {
                // Only the first matching row is used.
                filterStatus = m_ClockDataTable.Select(str0);
                if (filterStatus != null && filterStatus.Length != 0)
                {
                    int wid;
                    int hig;
                    wid = (int)filterStatus[0][m_FormWidthDataColumn];
                    hig = (int)filterStatus[0][m_FormHeightDataColumn];
                    // A saved width or height of zero or less is ignored, and the face-sized
                    // window from SetPictureBox is kept; the position is restored either way.
                    if (wid > 0 && hig > 0)
                    {
                        this.Width = wid;
                        this.Height = hig;
                    }

                    this.Left = (int)filterStatus[0][m_StartXDataColumn];
                    this.Top = (int)filterStatus[0][m_StartYDataColumn];

                    // If the restored rectangle touches no screen's working area, for example
                    // after a display is disconnected, the window moves to (100, 100) so it can be
                    // reached.
                    if (!IsWindowInBounds(this.Bounds))
                    {
                        Location = new Point(100, 100);
                    }
                }
            }

            m_SecondPictureBox.Cursor = Cursors.Default;

            //Invokes the tool tip. 
            m_ToolTip.SetToolTip(m_SecondPictureBox, Properties.Resources.ToolTip);

            // This text is computed once at load; titles built from it are not refreshed later, so
            // they reflect the offsets at that moment.
            string returnValue = GetTimeDiffStr(ClockTimeZone);
            // Always on the top of others windows.
            TopMost = m_AlwaysOnTopToolStripMenuItem.Checked = m_AlwaysOnTop;

            // start timer tick
            m_Timer.Start();

            return returnValue;
        }

        /// <summary>
        /// Hours between the given zone and the machine's local zone, with both offsets taken at
        /// the same UTC instant so daylight saving on either side counts. Example: local UTC+09:00
        /// and a zone at UTC-05:00 give -5 - 9 = -14; a zone at UTC+05:30 gives -3.5. The number is
        /// passed to the TimeDifference resource format string.
        /// </summary>
        public static string GetTimeDiffStr(TimeZoneInfo timeZone)
        {
            DateTimeOffset now = DateTimeOffset.UtcNow;
            TimeSpan localOffset = TimeZoneInfo.Local.GetUtcOffset(now);
            TimeSpan zoneOffset = timeZone.GetUtcOffset(now);
            TimeSpan timeDiff = (zoneOffset - localOffset);
            return string.Format(Properties.Resources.TimeDifference, timeDiff.TotalHours);
        }
        /// <summary>
        /// True when the rectangle overlaps the working area of any attached screen, even by a
        /// single pixel; false only when it lies entirely off every screen.
        /// </summary>
        private bool IsWindowInBounds(System.Drawing.Rectangle windowBounds)
        {

            foreach (Screen screen in Screen.AllScreens)//Screen--System.Windows.Forms.Screen 
            {
                if (screen.WorkingArea.IntersectsWith(windowBounds))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picture Setting
        /// </summary>
        /// <param name="clock_Face"></param>
        /// <param name="clock_Hour"></param>
        /// <param name="clock_Minute"></param>
        /// <param name="clock_Second"></param>
        private void SetPictureBox(Bitmap clock_Face, Bitmap clock_Hour, Bitmap clock_Minute, Bitmap clock_Second)
        {
            // The parts are drawn first, and then the form takes the face bitmap's size, which
            // stays the window size unless ShowForm applies a saved one.
            SetEachPartsToClock(clock_Face, clock_Hour, clock_Minute, clock_Second);

            Width = clock_Face.Width;
            Height = clock_Face.Height;

            //adjust picture color 
            m_ClockFacePictureBox.BackColor = Color.Transparent;

            //Setting Parent to each objects.
            m_HourPictureBox.Parent = m_ClockFacePictureBox;
            // Each hand box is parented to the box below it. A WinForms control with a transparent
            // background paints its parent behind it, so the second hand shows over the minute
            // hand, hour hand and face.
            m_MinutePictureBox.Parent = m_HourPictureBox;
            m_SecondPictureBox.Parent = m_MinutePictureBox;
        }

        /// <summary>
        /// Swaps in another face's images. The four boxes' current images are disposed and cleared
        /// first. The hands are painted once through CreateGraphics, which stores nothing in the
        /// boxes; the next Timer_Tick assigns the rotated hand images.
        /// </summary>
        private void SetEachPartsToClock(Bitmap clock_Face, Bitmap clock_Hour, Bitmap clock_Minute, Bitmap clock_Second)
        {
            if (m_SecondPictureBox.Image != null)
            {
                m_SecondPictureBox.Image.Dispose();
                m_SecondPictureBox.Image = null;
            }
            if (m_MinutePictureBox.Image != null)
            {
                m_MinutePictureBox.Image.Dispose();
                m_MinutePictureBox.Image = null;
            }
            if (m_HourPictureBox.Image != null)
            {
                m_HourPictureBox.Image.Dispose();
                m_HourPictureBox.Image = null;
            }
            if (m_ClockFacePictureBox.Image != null)
            {
                m_ClockFacePictureBox.Image.Dispose();
                m_ClockFacePictureBox.Image = null;
            }
            //Drawing graphic image to each picture box
            Graphics graph;
            graph = m_HourPictureBox.CreateGraphics();
            graph.DrawImage(clock_Hour, new Point(0, 0));
            graph.Dispose();
            graph = m_MinutePictureBox.CreateGraphics();
            graph.DrawImage(clock_Minute, new Point(0, 0));
            graph.Dispose();
            graph = m_SecondPictureBox.CreateGraphics();
            graph.DrawImage(clock_Second, new Point(0, 0));
            graph.Dispose();

            //Clock Face Picture Setting
            Bitmap clockBmp = new Bitmap(clock_Face);
            // clockBmp is a copy of the shared Clock_Face entry, so disposing the box's image on a
            // later face change never disposes the static bitmap.
            clockBmp.MakeTransparent();
            m_ClockFacePictureBox.Image = clockBmp;

        }

        /// <summary>
        /// Runs every 1000 ms from m_Timer. It converts the current instant to this clock's zone,
        /// turns the time into angles and swaps in freshly rotated hand bitmaps.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            DateTimeOffset currentTime = DateTimeOffset.Now;
            DateTimeOffset presentTime = currentTime;
            // For the local zone, DateTimeOffset.Now is already the time to show. Otherwise the
            // instant is converted to ClockTimeZone, the zone this clock displays.
            if (ClockTimeZone != TimeZoneInfo.Local)
            {
                presentTime = TimeZoneInfo.ConvertTime(currentTime, ClockTimeZone);
            }

            //Secondhand calculation
            float secondAngle = presentTime.Second * 6f;  //eg.6degree(=360/60) every second rotation

            //Minutehand calculation
            float minuteAngle = (presentTime.Minute + presentTime.Second / 60f) * 6f;

            //Hourhand calculation
            float hourAngle = (presentTime.Hour + presentTime.Minute / 60f) * 30f;

            //Rotation graphics
            Bitmap secondBmp = RotateBitmap(Clock_Second[(int)m_SelectionPictue], secondAngle, Clock_Second[(int)m_SelectionPictue].Width / 2, Clock_Second[(int)m_SelectionPictue].Height / 2);
            // Angles are clockwise, about each bitmap's centre, so hand images must have their
            // pivot at the centre. At 15:30:15 the second hand turns 15 × 6 = 90°, the minute hand
            // (30 + 0.25) × 6 = 181.5°, and the hour hand (15 + 0.5) × 30 = 465°, which draws the
            // same as 105°. The hour hand ignores seconds, so it moves once a minute.
            Bitmap minuteBmp = RotateBitmap(Clock_Minute[(int)m_SelectionPictue], minuteAngle, Clock_Minute[(int)m_SelectionPictue].Width / 2, Clock_Minute[(int)m_SelectionPictue].Height / 2);
            Bitmap hourBmp = RotateBitmap(Clock_Hour[(int)m_SelectionPictue], hourAngle, Clock_Hour[(int)m_SelectionPictue].Width / 2, Clock_Hour[(int)m_SelectionPictue].Height / 2);

            // The old images are rotated copies made by RotateBitmap on earlier ticks, or none
            // after SetEachPartsToClock cleared them, so disposing them leaves the shared arrays
            // untouched.
            if (m_SecondPictureBox.Image != null)
            {
                m_SecondPictureBox.Image.Dispose();
            }
            if (m_MinutePictureBox.Image != null)
            {
                m_MinutePictureBox.Image.Dispose();
            }
            if (m_HourPictureBox.Image != null)
            {
                m_HourPictureBox.Image.Dispose();
            }

            m_HourPictureBox.Image = hourBmp;
            m_MinutePictureBox.Image = minuteBmp;
            m_SecondPictureBox.Image = secondBmp;
        }

        /// <summary>
        /// Returns a new bitmap the same size as org_bmp, turned by angle degrees about (x, y): the
        /// transform moves (x, y) to the origin, rotates, then moves it back. Anything rotated
        /// outside the original rectangle is clipped; a 100 × 100 image turned 45° about (50, 50)
        /// loses its corners. The caller owns the result and disposes it.
        /// </summary>
        public Bitmap RotateBitmap(Bitmap org_bmp, float angle, int x, int y)
        {
            Bitmap rotate_bmp = new Bitmap(org_bmp.Width, org_bmp.Height);
            Graphics g = Graphics.FromImage(rotate_bmp);
            g.TranslateTransform(-x, -y);
            g.RotateTransform(angle, MatrixOrder.Append);
            g.TranslateTransform(x, y, MatrixOrder.Append);
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(org_bmp, 0, 0);
            g.Dispose();
            return rotate_bmp;
        }

        /// <summary>
        /// Change Clock Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every clock drops TopMost while the modal face picker is open so the picker is not
            // hidden under them, and each gets its own flag back afterwards.
            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = false;
            }

            // The picker opens with the current face preselected.
            SelectClockForm newForm = new SelectClockForm(m_SelectionPictue);

            if (newForm.ShowDialog() == DialogResult.OK)
            {
                m_NextPictureIndex = newForm.m_PictureIndex;

                if (m_NextPictureIndex != m_SelectionPictue)
                {
                    SetEachPartsToClock(Clock_Face[(int)m_NextPictureIndex],
                                    Clock_Hour[(int)m_NextPictureIndex],
                                    Clock_Minute[(int)m_NextPictureIndex],
                                    Clock_Second[(int)m_NextPictureIndex]
                                    );

                    // Timer_Tick reads this field, so the new face's hands are rotated from the
                    // next tick on.
                    m_SelectionPictue = m_NextPictureIndex;
                }
            }
            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = childClock.m_AlwaysOnTop;
            }
        }

        /// <summary>
        /// Save setting at the time of closing Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The IsEldSon window closes every other open clock, walking from the end because each
            // Close runs this handler for that clock, which removes it from ClockForm. Going
            // backwards keeps the remaining lower indexes valid. Index 0 is not visited.
            if (IsEldSon)
            {
                for (int i = ClockForm.Count - 1; i > 0; i--)
                {
                    if (!ClockForm[i].IsDisposed)
                    {
                        // The child's values are copied before Close, because its handler disposes
                        // its picture boxes. That handler records it as inactive, so the row is
                        // rewritten as active here and the clock reopens at the next start.
                        TimeZoneInfo formTimeZoneData = ClockForm[i].ClockTimeZone;
                        Size size = ClockForm[i].Size;
                        Point xy = ClockForm[i].Location;
                        string str = ClockForm[i].CustomCityText;
                        PictureIndex pictureIndex = ClockForm[i].m_SelectionPictue;
                        ClockForm[i].Close();                        
                        SetFormDataToTable(formTimeZoneData, size, xy, true, pictureIndex,str);
                    }
                }
            }
            else
            {
                // A clock closed on its own stays in the table as inactive, so Load will not
                // reopen it; the IsEldSon window removes such rows when it closes.
                if (!this.IsDisposed)
                {
                    SetFormDataToTable(ClockTimeZone, this.Size, this.Location, false, this.m_SelectionPictue,CustomCityText);
                }
            }
            if (IsEldSon)
            {
                // The order matters: the owner's row is written first, inactive rows are then
                // dropped, and only after that are the registry and XML written, so the file holds
                // only clocks that were open.
                SetFormDataToTable(ClockTimeZone, this.Size, this.Location, true, this.m_SelectionPictue,CustomCityText);
                DeleteAllUnactiveRow();

                //registory setting
                SaveCommandHisToRegistry(m_NextPictureIndex);
            }
            // Each window disposes its own picture boxes and leaves the shared list, so later
            // loops over ClockForm no longer see it.
            m_ClockFacePictureBox.Dispose();
            m_HourPictureBox.Dispose();
            m_MinutePictureBox.Dispose();
            m_SecondPictureBox.Dispose();

            ClockForm.Remove(this);
        }

        /// <summary>
        /// Delete Non active Row from Datatable.
        /// </summary>
        private void DeleteAllUnactiveRow()
        {
            // Walks from the last row down, so removing a row does not shift rows still to be
            // checked.
            for (int i = m_ClockDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = m_ClockDataTable.Rows[i];
                bool isActive = (bool)dr[m_ActiveDataColumn];
                if (!isActive)
                {
                    m_ClockDataTable.Rows.Remove(dr);
                }
            }
        }

        /// <summary>
        /// Registry setting
        /// </summary>
        private void SaveCommandHisToRegistry(PictureIndex ChangedIndex)
        {
            //Choice application setting registry key under the user
            RegistryKey rkAllAppKye = Registry.CurrentUser.OpenSubKey(REGISTRY_SOFTWARE_KEY, true);

            //If not exist application setting registry create
            if (rkAllAppKye != null)
            {
                // CreateSubKey opens the key if it exists and creates it otherwise; the
                // application key is named after Application.ProductName.
                RegistryKey rkSoftWare = rkAllAppKye.CreateSubKey(Application.ProductName);
                if (rkSoftWare != null)
                {
                    RegistryKey rkAppSettingKey = rkSoftWare.CreateSubKey(REGISTRY_SUB_KEY);

                    if (rkAppSettingKey != null)
                    {
                        // The face index is stored as a DWORD, which GetCommandHisToRegistry reads
                        // back as an int.
                        rkAppSettingKey.SetValue(REGISTRY_PICTURE_INDEX_KEY, ChangedIndex, RegistryValueKind.DWord);
                        if (m_AlwaysOnTop)
                        {
                            rkAppSettingKey.SetValue(REGISTRY_SUBALWAYS_TOP_KEY, 1, RegistryValueKind.DWord);
                        }
                        else
                        {
                            rkAppSettingKey.SetValue(REGISTRY_SUBALWAYS_TOP_KEY, 0, RegistryValueKind.DWord);
                        }
                        // An empty table writes no file, so any earlier XML stays on disk.
                        if (m_ClockDataTable.Rows.Count > 0)
                        {
                            if (!Directory.Exists(Path.GetDirectoryName(FORM_DATA_PATH)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(FORM_DATA_PATH));
                            }
                            m_ClockDataTable.WriteXml(FORM_DATA_PATH);
                        }

                        rkAppSettingKey.Close();
                    }
                    rkSoftWare.Close();
                }
                rkAllAppKye.Close();
            }
        }

        /// <summary>
        /// Get previous registry setting
        /// </summary>
        private void GetCommandHisToRegistry()
        {
            // Reads what SaveCommandHisToRegistry stored. If any key on the path is missing,
            // nothing is read and the defaults stay: the current face, the empty table and
            // always-on-top off.
            RegistryKey rkAllAppKye = Registry.CurrentUser.OpenSubKey(REGISTRY_SOFTWARE_KEY);

            //If not exist application setting registry create
            if (rkAllAppKye != null)
            {
                RegistryKey rkSoftWare = rkAllAppKye.OpenSubKey(Application.ProductName);
                if (rkSoftWare != null)
                {
                    RegistryKey rkAppSettingKey = rkSoftWare.OpenSubKey(REGISTRY_SUB_KEY);

                    if (rkAppSettingKey != null)
                    {
                        // A missing value falls back to the current face.
                        int n_PictureIndex = (int)rkAppSettingKey.GetValue(REGISTRY_PICTURE_INDEX_KEY, (int)m_SelectionPictue);
                        if (File.Exists(FORM_DATA_PATH))
                        {
                            // The table is emptied before reading, and any ReadXml error is
                            // ignored, leaving the table as the read left it. Reading relies on
                            // the columns and TableName built in the constructor.
                            m_ClockDataTable.Clear();
                            try
                            {
                                m_ClockDataTable.ReadXml(FORM_DATA_PATH);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Any nonzero stored value turns always-on-top on.
                        int AlwaysTop = (int)rkAppSettingKey.GetValue(REGISTRY_SUBALWAYS_TOP_KEY, 0);
                        if (AlwaysTop != 0)
                        {
                            m_AlwaysOnTop = true;
                        }
                        else
                        {
                            m_AlwaysOnTop = false;
                        }
                        // The stored face becomes this window's selection only when it passes this
                        // bound check.
                        if (IsEldSon && n_PictureIndex<=(int)PictureIndex.PictureIndexSize)
                        {
                            m_SelectionPictue = (PictureIndex)n_PictureIndex;
                        }
                        rkAppSettingKey.Close();
                    }

                    rkSoftWare.Close();
                }
                rkAllAppKye.Close();
            }
        }

        /// <summary>
        /// Version information of this program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same TopMost handling as for the face picker, so the version dialog stays visible
            // above the clocks.
            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = false;
            }

            VersionForm formVersion = new VersionForm();

            formVersion.ShowDialog();

            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = childClock.m_AlwaysOnTop;
            }
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises Form1_FormClosed; on the IsEldSon window that also closes and saves
            // every other clock.
            this.Close();
        }
        private void AddAnotherClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNewClockForm();
        }
        #region Elements thech system timezone is alreay exist  about lists
        /// <summary>
        /// Returns the first open clock whose zone Id equals the given zone's Id, or null if none
        /// matches; Ids are compared, not object references.
        /// </summary>
        public static Form1 IsTheTimeZoneFormExist(TimeZoneInfo timezoneInf)
        {
            Form1 formObject = null;
            for (int i = 0; i < ClockForm.Count; i++)
            {
                if (ClockForm[i].ClockTimeZone.Id == timezoneInf.Id)
                {
                    formObject = ClockForm[i];
                    break;
                }
            }
            return formObject;
        }
        #endregion
        /// <summary>
        /// Adding the new clock 
        /// </summary>
        private static void AddNewClockForm()
        {
            // Static, so it works on the shared list and table rather than on the window whose
            // menu was clicked.
            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = false;
            }

            SelectWordClockForm selectWordClockForm = new SelectWordClockForm();
            if (selectWordClockForm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's zone index is the key of the table row for that zone.
                string str = "m_TimeZoneIDColumn = '" + selectWordClockForm.TimeZoneIndex + "'";

                DataRow[] filterStatus = null;
                if (m_ClockDataTable.Rows.Count > 0)
                {
                    filterStatus = m_ClockDataTable.Select(str);
                }

                // A clock is created when the zone has no row or only an inactive one; if the row
                // is active, nothing is created.
                if (filterStatus == null || filterStatus.Length == 0 || !(bool)filterStatus[0][m_ActiveDataColumn])
                {
                    Form1 childClock = new Form1();
                    childClock.ClockTimeZone = SelectWordClockForm.Zoneinfo[selectWordClockForm.TimeZoneIndex];
                    childClock.m_SelectionPictue = selectWordClockForm.m_PictureIndex;
                    childClock.Text = selectWordClockForm.CustomCityString;
                    childClock.CustomCityText = selectWordClockForm.CustomCityString;

                    // A new zone gets a fresh active row holding the child's size and position
                    // before Show, plus the chosen face and name. A known inactive row is only
                    // reactivated, so the child's ShowForm restores its saved size and position.
                    if (filterStatus == null || filterStatus.Length == 0)
                    {
                        DataRow dr = m_ClockDataTable.NewRow();
                        dr[m_TimeZoneIDdataColumn] = selectWordClockForm.TimeZoneIndex;
                        dr[m_ActiveDataColumn] = true;
                        dr[m_FormHeightDataColumn] = childClock.Height;
                        dr[m_FormWidthDataColumn] = childClock.Width;
                        dr[m_StartXDataColumn] = childClock.Left;
                        dr[m_StartYDataColumn] = childClock.Top;
                        dr[m_PictureIndexDataColumn] = selectWordClockForm.m_PictureIndex;
                        dr[m_CustomCityNameDataColumn] = selectWordClockForm.CustomCityString;

                        m_ClockDataTable.Rows.Add(dr);
                    }
                    else
                    {
                        filterStatus[0][m_ActiveDataColumn] = true;
                    }

                    // Show raises Load, which uses the zone and name set above.
                    childClock.Show();
                }
            }
            foreach (Form1 childClock in ClockForm)
            {
                childClock.TopMost = childClock.m_AlwaysOnTop;
            }
        }

        /// <summary>
        /// Set Registry table from this Form
        /// </summary>
        /// <param name="FormTimeZoneData"></param>
        /// <param name="size"></param>
        /// <param name="XY"></param>
        /// <param name="IsActive"></param>
        /// <param name="pictureIndex"></param>
        /// <param name="CustomText"></param>
        private void SetFormDataToTable(TimeZoneInfo FormTimeZoneData, Size size, Point XY, bool IsActive, PictureIndex pictureIndex,string CustomText)
        {
            // Writes one clock's state into the row keyed by its zone index, adding a row when
            // none exists. A missing or inactive row gets every column, zone index included. An
            // active row keeps its index and has the other columns overwritten, so both paths
            // leave the same values. A second write for the same zone overwrites the first.
            string str = "m_TimeZoneIDColumn = '" + SelectWordClockForm.Zoneinfo.IndexOf(FormTimeZoneData) + "'";

            DataRow[] filterStatus = null;
            if (m_ClockDataTable.Rows.Count > 0)
            {
                //choice same value with m_TimeZoneIDColumn from Table
                filterStatus = m_ClockDataTable.Select(str);
            }

            DataRow dr;
            if (filterStatus == null || filterStatus.Length == 0 || !(bool)filterStatus[0][m_ActiveDataColumn])
            {
                if (filterStatus == null || filterStatus.Length == 0)
                {
                    dr = m_ClockDataTable.NewRow();
                    m_ClockDataTable.Rows.Add(dr);
                }
                else
                {
                    dr = filterStatus[0];
                }
                dr[m_ActiveDataColumn] = IsActive;
                dr[m_TimeZoneIDdataColumn] = SelectWordClockForm.Zoneinfo.IndexOf(FormTimeZoneData);
                dr[m_FormHeightDataColumn] = size.Height;
                dr[m_FormWidthDataColumn] = size.Width;
                dr[m_StartXDataColumn] = XY.X;
                dr[m_StartYDataColumn] = XY.Y;
                dr[m_PictureIndexDataColumn] = pictureIndex;
                dr[m_CustomCityNameDataColumn] = CustomText;
            }
            else
            {
                dr = filterStatus[0];
                dr[m_ActiveDataColumn] = IsActive;
                dr[m_FormHeightDataColumn] = size.Height;
                dr[m_FormWidthDataColumn] = size.Width;
                dr[m_StartXDataColumn] = XY.X;
                dr[m_StartYDataColumn] = XY.Y;
                dr[m_PictureIndexDataColumn] = pictureIndex;
                dr[m_CustomCityNameDataColumn] = CustomText;
            }
        }

        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped this window's item before Click runs, so its new
            // state is the value applied to all clocks.
            bool nTopMost = m_AlwaysOnTopToolStripMenuItem.Checked;

            for (var i = ClockForm.Count - 1; i >= 0; i--)
            {
                if (!ClockForm[i].IsDisposed)
                {
                    // Flag, TopMost and menu check are kept equal on every open clock, so any
                    // window's menu shows the shared state.
                    ClockForm[i].m_AlwaysOnTop = ClockForm[i].TopMost = ClockForm[i].m_AlwaysOnTopToolStripMenuItem.Checked = nTopMost;
                    if (nTopMost)
                    {
                        // Turning the mode on also activates each clock, bringing it to the front.
                        ClockForm[i].Activate();
                    }
                }
            }
        }
    }

}
