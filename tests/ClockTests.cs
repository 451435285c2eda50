/*
 * Exercises the clock through its context menu, with a WinForms timer answering each modal dialog
 * from inside that dialog's message loop. Each test builds a main Form1 after wiping its registry
 * key, points it at a temporary data file, then clicks menu items and checks forms, titles and
 * bounds. Application.OpenForms and the registry key are shared by all tests, so parallel runs are
 * off. A Drive call must come before the click that opens its dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnalogClock.Tests
{
    /// <summary>
    /// The clock's jobs, driven through its menus as a user would. The runsettings give the tests
    /// a home of their own; each test also starts with no saved settings and its own data file.
    /// </summary>
    public class ClockTests : IDisposable
    {
        /// <summary>
        /// Assembly under test; its product attribute names the registry key wiped below and the
        /// name the version dialog must show.
        /// </summary>
        private static readonly Assembly Built = typeof(Form1).Assembly;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own GUID-named file in the
        /// temp folder.
        /// </summary>
        private readonly string m_DataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            // ToArray copies the list first, since closing a form removes it from OpenForms while
            // the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            File.Delete(m_DataPath);
        }

        // The main clock as Program starts it, reading the settings and data file at load.
        private Form1 StartMainClock(bool clearSettings = true)
        {
            // Stops before any settings are deleted if the home folder is not the test home.
            Assert.Equal("/tmp/AnalogClock.Tests.home", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (clearSettings)
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Built.GetCustomAttribute<AssemblyProductAttribute>().Product, false);
            }
            Form1 main = new Form1(true);
            // Set after construction but before Show, since the data file is read when the form
            // loads.
            main.FORM_DATA_PATH = m_DataPath;
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static ToolStripMenuItem MenuItem(Form1 clock, string name)
        {
            // The cast fails for an item that is not a menu item.
            return (ToolStripMenuItem)clock.Controls["m_ClockFacePictureBox"].ContextMenuStrip.Items[name];
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too, and Single throws unless exactly one control has the
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static Form1[] OpenClocks()
        {
            return Application.OpenForms.OfType<Form1>().ToArray();
        }

        // Runs one step a tick on the modal dialog T that a menu item is about to open; once the
        // steps are done, the dialog is closed if it is still open, so a test never hangs on it.
        private static void Drive<T>(params Action<T>[] steps) where T : Form
        {
            int i = 0;
            T dialog = null;
            // A WinForms timer ticks on the UI thread, so its ticks still arrive while a modal
            // dialog runs its own message loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                dialog = dialog ?? Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null)
                {
                    return;
                }
                if (i < steps.Length)
                {
                    // One step per 200 ms tick gives the dialog time to react, such as closing
                    // after OK, before the next step.
                    steps[i++](dialog);
                }
                else
                {
                    timer.Stop();
                    // A dialog that closed itself is no longer visible; one that refused to close
                    // is shut here.
                    if (dialog.Visible)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
        }

        private static void AddClock(Form1 main, TimeZoneInfo zone, int face, string city, params Action<SelectWordClockForm>[] afterOK)
        {
            Drive(new Action<SelectWordClockForm>[] { d =>
            {
                // The list is filled from Zoneinfo in its order, so the zone's index there is its
                // list index.
                Find<ListBox>(d, "m_ZoneListBox").SelectedIndex = SelectWordClockForm.Zoneinfo.IndexOf(zone);
                Find<TrackBar>(d, "m_FaceTrackBar").Value = face;
                Find<TextBox>(d, "m_CityTextBox").Text = city;
                // Steps in afterOK run on later ticks, so they see the dialog only if this OK was
                // refused.
                Find<Button>(d, "m_OKButton").PerformClick();
            } }.Concat(afterOK).ToArray());
            // Clicked after Drive is set up, because the click returns only when the modal dialog
            // has closed.
            MenuItem(main, "m_AddAnotherClockToolStripMenuItem").PerformClick();
        }

        private static TimeZoneInfo Zone(string id)
        {
            // Ids such as Asia/Kolkata are IANA names, which the system's zone list must carry.
            return SelectWordClockForm.Zoneinfo.Single(z => z.Id == id);
        }

        [Fact]
        public void StartShowsTheFaceTurnsTheHandsEachSecondAndOffersTheMenu()
        {
            Form1 main = StartMainClock();
            PictureBox face = Find<PictureBox>(main, "m_ClockFacePictureBox");
            PictureBox[] hands = { Find<PictureBox>(main, "m_HourPictureBox"), Find<PictureBox>(main, "m_MinutePictureBox"), Find<PictureBox>(main, "m_SecondPictureBox") };

            Assert.NotNull(face.Image);
            DateTime until = DateTime.Now.AddSeconds(3);
            // Pumps messages for up to three seconds until every hand has been drawn.
            while (hands.Any(h => h.Image == null) && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            Assert.All(hands, h => Assert.Equal(face.Image.Size, h.Image.Size));
            Assert.Equal(new[] { "Change clock", "Add another clock", "Always on top", "Version", "Close" },
                face.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));

            // A hand drawn at twelve o'clock, turned 90 degrees about the centre, points at three.
            Bitmap hand = new Bitmap(101, 101);
            using (Graphics g = Graphics.FromImage(hand))
            {
                // The square spans x 45 to 55 and y 5 to 15, centred on (50, 10), 40 pixels above
                // the centre (50, 50).
                g.FillRectangle(Brushes.Red, 45, 5, 11, 11);
            }
            Bitmap turned = main.RotateBitmap(hand, 90, 50, 50);
            // A clockwise quarter turn about (50, 50) takes (50, 10) to (90, 50), so red there
            // proves both angle and direction.
            Assert.Equal(255, turned.GetPixel(90, 50).R);
            Assert.Equal(0, turned.GetPixel(50, 10).A);
        }

        [Fact]
        public void ChangeClockTakesTheFaceChosenOnOKAndNothingOnCancel()
        {
            Form1 main = StartMainClock();
            Image before = Find<PictureBox>(main, "m_ClockFacePictureBox").Image;
            int shownFirst = -1;

            Drive<SelectClockForm>(d =>
            {
                // Setting the value raises ValueChanged, which makes face 5 the dialog's choice.
                Find<TrackBar>(d, "m_FaceTrackBar").Value = 5;
                Find<Button>(d, "m_OKButton").PerformClick();
            });
            MenuItem(main, "m_ChangeClockToolStripMenuItem").PerformClick();
            Assert.Equal(Form1.PictureIndex.PictureIndexSimple5, main.SelectionPictue);
            Assert.NotSame(before, Find<PictureBox>(main, "m_ClockFacePictureBox").Image);

            Drive<SelectClockForm>(d =>
            {
                shownFirst = Find<TrackBar>(d, "m_FaceTrackBar").Value;
                Find<TrackBar>(d, "m_FaceTrackBar").Value = 2;
                Find<Button>(d, "m_CancelButton").PerformClick();
            });
            MenuItem(main, "m_ChangeClockToolStripMenuItem").PerformClick();
            Assert.Equal(5, shownFirst);
            // Cancel leaves the face chosen on the first OK, though the track bar moved to 2.
            Assert.Equal(Form1.PictureIndex.PictureIndexSimple5, main.SelectionPictue);
        }

        [Fact]
        public void AlwaysOnTopTurnsEveryClockOnTopAndBackOff()
        {
            Form1 main = StartMainClock();
            Form1 child = new Form1();
            child.Show();

            // One click on the main clock switches the child as well.
            MenuItem(main, "m_AlwaysOnTopToolStripMenuItem").PerformClick();
            Assert.All(new[] { main, child }, c => Assert.True(c.TopMost && MenuItem(c, "m_AlwaysOnTopToolStripMenuItem").Checked));

            MenuItem(main, "m_AlwaysOnTopToolStripMenuItem").PerformClick();
            Assert.All(new[] { main, child }, c => Assert.False(c.TopMost || MenuItem(c, "m_AlwaysOnTopToolStripMenuItem").Checked));
        }

        [Fact]
        public void AddAnotherClockOpensTheChosenZoneOnceTitledWithNameAndTimeDifference()
        {
            Form1 main = StartMainClock();
            TimeZoneInfo kolkata = Zone("Asia/Kolkata");

            AddClock(main, kolkata, 3, "Kolkata");
            Form1 child = OpenClocks().Single(c => c != main);
            // Both expected titles fit a base offset of +9 h: Kolkata's 5.5 minus 9 is -3.5 here,
            // Bogota's -5 minus 9 is -14 below.
            Assert.Equal("Kolkata (-3.5 h)", child.Text);
            Assert.Equal(Form1.PictureIndex.PictureIndexSimple3, child.SelectionPictue);

            string refusal = null;
            // Read on the tick after OK, while the refused dialog is still open; Drive closes it
            // afterwards.
            AddClock(main, kolkata, 1, "Again", d => refusal = Find<Label>(d, "m_MessageLabel").Text);
            Assert.Contains("Asia/Kolkata", refusal);
            Assert.Equal(2, OpenClocks().Length);

            // A zone whose clock was closed alone opens again under the newly chosen name.
            MenuItem(child, "m_closeToolStripMenuItem").PerformClick();
            AddClock(main, kolkata, 1, "Calcutta");
            Assert.Equal("Calcutta (-3.5 h)", OpenClocks().Single(c => c != main).Text);

            // With no name, the title takes the zone's name; here that is the offset "-05" itself.
            AddClock(main, Zone("America/Bogota"), 0, "");
            Assert.Single(OpenClocks(), c => c.Text == "-05 (-14 h)");
        }

        [Fact]
        public void CloseOnTheMainClockSavesTheClocksAndTheNextStartRestoresThem()
        {
            Form1 main = StartMainClock();
            AddClock(main, Zone("Asia/Kolkata"), 3, "Kolkata");
            AddClock(main, Zone("America/New_York"), 6, "");
            Form1 kolkata = OpenClocks().Single(c => c.Text.StartsWith("Kolkata "));
            Form1 newYork = OpenClocks().Single(c => c != main && c != kolkata);
            string newYorkTitle = newYork.Text;
            kolkata.Location = new Point(150, 120);
            kolkata.Size = new Size(260, 250);
            newYork.Location = new Point(-5000, -5000);
            MenuItem(main, "m_AlwaysOnTopToolStripMenuItem").PerformClick();

            // Closing the main clock closes all clocks and writes the data file.
            MenuItem(main, "m_closeToolStripMenuItem").PerformClick();
            Assert.Empty(OpenClocks());
            Assert.True(File.Exists(m_DataPath));

            // The registry is kept so the on-top setting survives; this instance keeps the same
            // data file path.
            Form1 next = StartMainClock(clearSettings: false);
            Assert.True(next.TopMost);
            Assert.Equal(3, OpenClocks().Length);
            Form1 kolkataAgain = OpenClocks().Single(c => c.Text.StartsWith("Kolkata "));
            Assert.Equal(Form1.PictureIndex.PictureIndexSimple3, kolkataAgain.SelectionPictue);
            Assert.Equal(new Rectangle(150, 120, 260, 250), kolkataAgain.Bounds);
            Form1 newYorkAgain = OpenClocks().Single(c => c.Text == newYorkTitle);
            // The off-screen clock comes back at (100, 100), not at -5000.
            Assert.Equal(new Point(100, 100), newYorkAgain.Location);
        }

        [Fact]
        public void VersionShowsTheNameAndVersionAndKeepsTheClockOnTop()
        {
            Form1 main = StartMainClock();
            // Turned on first so the check at the end shows the dialog did not undo it.
            MenuItem(main, "m_AlwaysOnTopToolStripMenuItem").PerformClick();
            string name = null, version = null;

            Drive<VersionForm>(d =>
            {
                name = Find<Label>(d, "m_ProductNameLabel").Text;
                version = Find<Label>(d, "m_VersionLabel").Text;
                Find<Button>(d, "m_OKButton").PerformClick();
            });
            MenuItem(main, "versionToolStripMenuItem").PerformClick();

            Assert.Equal(Built.GetCustomAttribute<AssemblyProductAttribute>().Product, name);
            // Application.ProductVersion reads the informational version, and the label puts text
            // before it, hence Contains.
            Assert.Contains(Built.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, version);
            Assert.Empty(Application.OpenForms.OfType<VersionForm>());
            Assert.True(main.TopMost);
        }
    }
}
