using System;
using System.ComponentModel;
using System.Windows.Forms;
using NAudio.Wave;

namespace trmanage
{
    /// <summary>
    /// Plays the monitored line: 8000 Hz 16-bit mono samples handed in by AddSamples are queued
    /// for the sound card and their peak levels drawn.
    /// </summary>
    public partial class REC8RealtimePlayer : UserControl
    {
        private BufferedWaveProvider buffer;
        private WaveOutEvent waveOut;

        public REC8RealtimePlayer()
        {
            InitializeComponent();
            buffer = new BufferedWaveProvider(new WaveFormat(8000, 16, 1));
            // Samples come in one batch a second; a batch that does not fit is dropped.
            buffer.DiscardOnBufferOverflow = true;
        }

        [DefaultValue("")]
        public string Desc
        {
            get { return lblDesc.Text; }
            set { lblDesc.Text = value; }
        }

        public void Start()
        {
            Stop();
            painter.Clear();
            waveOut = new WaveOutEvent();
            waveOut.Init(buffer);
            waveOut.Play();
        }

        public void Stop()
        {
            if (waveOut != null)
            {
                waveOut.Dispose();
                waveOut = null;
            }
            buffer.ClearBuffer();
        }

        /// <summary>
        /// One level column for every 400 samples (50 ms), plus one for a shorter tail.
        /// </summary>
        public void AddSamples(int[] samples, int offset, int count)
        {
            byte[] bytes = new byte[count * 2];
            float max = 0;
            for (int i = 0; i < count; i++)
            {
                short s = (short)samples[offset + i];
                bytes[2 * i] = (byte)s;
                bytes[2 * i + 1] = (byte)(s >> 8);
                max = Math.Max(max, Math.Abs(s / 32768f));
                if ((i + 1) % 400 == 0 || i == count - 1)
                {
                    painter.AddMax(max);
                    max = 0;
                }
            }
            buffer.AddSamples(bytes, 0, bytes.Length);
        }
    }
}
