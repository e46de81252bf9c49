using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace trmanage
{
    /// <summary>
    /// Plays the WAV or MP3 file named by FileName and draws its level as it plays. Stop, the end
    /// of the file and a new FileName close the file, so the next Play starts from the beginning.
    /// </summary>
    public partial class REC8WavePlayer : UserControl
    {
        private string fileName;
        private WaveStream reader;
        private WaveOutEvent waveOut;

        public REC8WavePlayer()
        {
            InitializeComponent();
        }

        [DefaultValue(null)]
        public string FileName
        {
            get { return fileName; }
            set
            {
                Close();
                fileName = value;
                painter.Clear();
                painter.Invalidate();
            }
        }

        /// <summary>
        /// Raised when playback ends by itself, at the end of the file, and not on Stop.
        /// </summary>
        public event EventHandler PlaybackStopped;

        [Browsable(false)]
        public PlaybackState PlaybackState
        {
            get { return waveOut == null ? PlaybackState.Stopped : waveOut.PlaybackState; }
        }

        /// <summary>
        /// Starts from the beginning when stopped and resumes when paused.
        /// </summary>
        public void Play()
        {
            if (waveOut == null)
            {
                if (fileName == null) return;
                // MP3 is chosen by extension, as for the warning message upload.
                if (fileName.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
                    reader = new Mp3FileReader(fileName);
                else
                    reader = new WaveFileReader(fileName);
                // A-law and IMA ADPCM recordings are decoded to PCM first.
                WaveStream pcm = reader;
                if (reader.WaveFormat.Encoding != WaveFormatEncoding.Pcm && reader.WaveFormat.Encoding != WaveFormatEncoding.IeeeFloat)
                    pcm = WaveFormatConversionStream.CreatePcmStream(reader);
                // 25 level columns a second.
                MeteringSampleProvider meter = new MeteringSampleProvider(pcm.ToSampleProvider(), pcm.WaveFormat.SampleRate / 25);
                meter.StreamVolume += meter_StreamVolume;
                waveOut = new WaveOutEvent();
                waveOut.PlaybackStopped += waveOut_PlaybackStopped;
                waveOut.Init(new SampleToWaveProvider16(meter));
                painter.Clear();
            }
            waveOut.Play();
        }

        public void Pause()
        {
            if (waveOut != null) waveOut.Pause();
        }

        public void Stop()
        {
            Close();
        }

        private void Close()
        {
            if (waveOut != null)
            {
                waveOut.PlaybackStopped -= waveOut_PlaybackStopped;
                waveOut.Dispose();
                waveOut = null;
            }
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        private void waveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            Close();
            if (PlaybackStopped != null) PlaybackStopped(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised on the playback thread; the painter is updated on the UI thread.
        /// </summary>
        private void meter_StreamVolume(object sender, StreamVolumeEventArgs e)
        {
            float max = e.MaxSampleValues.Max();
            if (IsHandleCreated) BeginInvoke((Action)(() => painter.AddMax(max)));
        }
    }
}
