using System;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;

namespace trmanage
{
    /// <summary>
    /// Player window for a recording. It starts playing the file set in wavePlayer1.FileName when
    /// shown and stops when closed.
    /// </summary>
    public partial class FormWavePlayer : Form
    {
        public FormWavePlayer()
        {
            InitializeComponent();
        }

        private void FormWavePlayer_Shown(object sender, EventArgs e)
        {
            this.Text = Path.GetFileName(wavePlayer1.FileName);
            wavePlayer1.Play();
        }

        private void FormWavePlayer_FormClosed(object sender, FormClosedEventArgs e)
        {
            wavePlayer1.Stop();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (wavePlayer1.PlaybackState != PlaybackState.Playing) wavePlayer1.Play();
            cbPause.Checked = false;
        }

        /// <summary>
        /// Checked means paused; a click while stopped leaves it unchecked.
        /// </summary>
        private void cbPause_Click(object sender, EventArgs e)
        {
            if (wavePlayer1.PlaybackState == PlaybackState.Playing) wavePlayer1.Pause();
            else if (wavePlayer1.PlaybackState == PlaybackState.Paused) wavePlayer1.Play();
            cbPause.Checked = wavePlayer1.PlaybackState == PlaybackState.Paused;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            wavePlayer1.Stop();
            cbPause.Checked = false;
        }
    }
}
