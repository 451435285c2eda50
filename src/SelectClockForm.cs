using System;
using System.Windows.Forms;

namespace AnalogClock
{
    /// <summary>
    /// Dialog that looks through the clock faces and returns the chosen one
    /// </summary>
    public partial class SelectClockForm : Form
    {
        // The chosen face, read by the caller when the dialog returns OK.
        public Form1.PictureIndex m_PictureIndex;

        public SelectClockForm(Form1.PictureIndex pictureIndex)
        {
            InitializeComponent();
            m_FaceTrackBar.Maximum = (int)Form1.PictureIndex.PictureIndexSize - 1;
            m_FaceTrackBar.Value = (int)pictureIndex;
            FaceTrackBar_ValueChanged(m_FaceTrackBar, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the sample of the face the track bar points at and makes it the choice.
        /// </summary>
        private void FaceTrackBar_ValueChanged(object sender, EventArgs e)
        {
            m_PictureIndex = (Form1.PictureIndex)m_FaceTrackBar.Value;
            m_SamplePictureBox.Image = Form1.SamppleClock[m_FaceTrackBar.Value];
        }
    }
}
