using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace AnalogClock
{
    /// <summary>
    /// Dialog for another clock: its time zone, its face and its city name
    /// </summary>
    public partial class SelectWordClockForm : SelectClockForm
    {
        /// <summary>
        /// The system's zones in the system's order. Form1 saves a clock's zone as its index here.
        /// </summary>
        public static ReadOnlyCollection<TimeZoneInfo> Zoneinfo = TimeZoneInfo.GetSystemTimeZones();

        public int TimeZoneIndex
        {
            get { return m_ZoneListBox.SelectedIndex; }
        }
        public string CustomCityString
        {
            get { return m_CityTextBox.Text; }
        }

        public SelectWordClockForm() : base(Form1.PictureIndex.PictureIndexRoma)
        {
            InitializeComponent();
            foreach (TimeZoneInfo zone in Zoneinfo)
            {
                m_ZoneListBox.Items.Add(zone);
            }
            m_ZoneListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// OK is refused for a zone that already has an open clock: the dialog says so and stays open.
        /// </summary>
        private void SelectWordClockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && Form1.IsTheTimeZoneFormExist(Zoneinfo[TimeZoneIndex]) != null)
            {
                m_MessageLabel.Text = "A clock for " + Zoneinfo[TimeZoneIndex].Id + " is already open.";
                e.Cancel = true;
            }
        }
    }
}
