/*
 * Tests playback and conversion of sound with NAudio. The first test records a call on the
 * simulator in each of the three audio settings and plays it through REC8WavePlayer with a pause
 * in the middle, checking the timing and the level trace. The second plays a message in
 * FormSettings and checks that the play and stop buttons are correct once it ends. The last two
 * convert a 44.1 kHz stereo tone, as WAV and as MP3, to 8 kHz mono. Tone, WaitFor and
 * AssertConvertsTo8kMono are their helpers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using trmanage;
using Xunit;

namespace trmanage.Tests
{
    /// <summary>
    /// Playback and format conversion through NAudio and the sound stand-ins of stubs/. Recordings
    /// come from the simulated recorder on /dev/ttyACM0, so these run with the device tests.
    /// </summary>
    [Collection("port")]
    public class SoundTests
    {
        /// <summary>
        /// Writes a 440 Hz sine of amplitude 0.5 as a 16-bit WAV, with the same sample in every
        /// channel. It runs for rate * seconds frames, for example 88200 frames for 44100 Hz over 2
        /// seconds.
        /// </summary>
        static string Tone(int rate, int channels, double seconds)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            using (WaveFileWriter w = new WaveFileWriter(path, new WaveFormat(rate, 16, channels)))
            {
                for (int i = 0; i < rate * seconds; i++)
                    for (int c = 0; c < channels; c++)
                        w.WriteSample((float)(0.5 * Math.Sin(2 * Math.PI * 440 * i / rate)));
            }
            return path;
        }

        /// <summary>
        /// Polls every 50 ms until the condition holds or the time runs out. It does not fail by
        /// itself, so the caller asserts afterwards.
        /// </summary>
        static void WaitFor(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) Thread.Sleep(50);
        }

        /// <summary>
        /// A one-second call recorded by the simulator in each format the device settings offer
        /// plays through the player, paused for half a second, to its end in real time.
        /// </summary>
        [Fact]
        public void RecordingInEachFormatPlaysInRealTimeToItsEnd()
        {
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                REC8Settings settings = cdc.GetSettings();
                WaveFormatEncoding[] encodings = { WaveFormatEncoding.Pcm, WaveFormatEncoding.ALaw, WaveFormatEncoding.ImaAdpcm };
                foreach (REC8AudioSetting audio in new[] { REC8AudioSetting.WavPCM, REC8AudioSetting.WavAlaw, REC8AudioSetting.WavIMA })
                {
                    settings.audio = audio;
                    Assert.True(cdc.ChangeSettings(settings));
                    sim.Control("call 1 in 1");
                    Thread.Sleep(1100);
                    sim.Control("end 1");
                    string path = Path.Combine(sim.Card, "RECORDER", cdc.GetAndClearHistory()[0].path);
                    using (WaveFileReader r = new WaveFileReader(path))
                        Assert.Equal(encodings[(int)audio], r.WaveFormat.Encoding);
                    REC8WavePlayer player = new REC8WavePlayer();
                    player.FileName = path;
                    Stopwatch sw = Stopwatch.StartNew();
                    player.Play();
                    Assert.Equal(PlaybackState.Playing, player.PlaybackState);
                    player.Pause();
                    Assert.Equal(PlaybackState.Paused, player.PlaybackState);
                    Thread.Sleep(500);
                    player.Play();
                    WaitFor(() => player.PlaybackState == PlaybackState.Stopped, 5000);
                    Assert.Equal(PlaybackState.Stopped, player.PlaybackState);
                    // About one second of audio plus the 500 ms pause gives the window of 1300 to
                    // 2100 ms.
                    Assert.InRange(sw.ElapsedMilliseconds, 1300, 2100);
                    // The level trace, 100 px high, marks its yellow zone, -6 dB, at half its
                    // height: 26 px from the top.
                    Control trace = player.Controls[0];
                    using (Bitmap shot = new Bitmap(trace.Width, trace.Height))
                    {
                        trace.DrawToBitmap(shot, trace.ClientRectangle);
                        Assert.Equal(Color.Gray.ToArgb(), shot.GetPixel(2, 26).ToArgb());
                    }
                    player.FileName = null;
                }
            }
        }

        /// <summary>
        /// The settings dialog's message player: once the message has played to its end, Play is
        /// offered again and Stop is not.
        /// </summary>
        [Fact]
        public void WarningMessageCanBePlayedAgainAfterItEnds()
        {
            string path = Tone(8000, 1, 0.3);
            using (FormSettings form = new FormSettings())
            {
                form.Show();
                form.cbWarning.SelectedIndex = 2;
                form.wavePlayer1.FileName = path;
                form.btnPlay.PerformClick();
                // While the message plays, Play is disabled.
                Assert.False(form.btnPlay.Enabled);
                // DoEvents runs the queued window messages while the test waits, so the form can
                // process the end of playback and re-enable Play.
                WaitFor(() => { Application.DoEvents(); return form.btnPlay.Enabled; }, 3000);
                Assert.True(form.btnPlay.Enabled);
                Assert.False(form.btnStop.Enabled);
                Assert.Equal(PlaybackState.Stopped, form.wavePlayer1.PlaybackState);
            }
            File.Delete(path);
        }

        /// <summary>
        /// Converts the input to 8 kHz, 16-bit mono and checks the format and the length, to within
        /// 0.1 s. It then measures the peak over 0.1 s of audio starting half a second in.
        /// </summary>
        static void AssertConvertsTo8kMono(WaveStream input, double seconds)
        {
            string output = Path.GetTempFileName();
            using (WaveStream converted = new WaveFormatConversionStream(new WaveFormat(8000, 16, 1), input))
                WaveFileWriter.CreateWaveFile(output, converted);
            using (WaveFileReader r = new WaveFileReader(output))
            {
                Assert.Equal(new WaveFormat(8000, 16, 1), r.WaveFormat);
                Assert.InRange(r.TotalTime.TotalSeconds, seconds - 0.1, seconds + 0.1);
                byte[] b = new byte[1600];
                // 8000 bytes of 16-bit mono audio are 4000 samples, which is 0.5 s at 8 kHz. The
                // 1600-byte buffer holds 800 samples, which is 0.1 s.
                r.Position = 8000;
                r.Read(b, 0, b.Length);
                int peak = 0;
                // Samples are 16-bit little-endian. A tone of amplitude 0.5 peaks near 16384,
                // which the 14000 to 18000 range allows for.
                for (int i = 0; i < b.Length; i += 2) peak = Math.Max(peak, Math.Abs((short)(b[i] | b[i + 1] << 8)));
                Assert.InRange(peak, 14000, 18000);
            }
            File.Delete(output);
        }

        [Fact]
        public void WarningMessageWavIsConvertedTo8kMono()
        {
            string path = Tone(44100, 2, 2.0);
            using (WaveFileReader input = new WaveFileReader(path))
                AssertConvertsTo8kMono(input, 2.0);
            File.Delete(path);
        }

        [Fact]
        public void WarningMessageMp3IsDecodedAndConverted()
        {
            string wav = Tone(44100, 2, 2.0);
            string mp3 = wav + ".mp3";
            // The lame command-line encoder turns the WAV into an MP3, and Mp3FileReader decodes
            // it back for conversion.
            Process.Start(new ProcessStartInfo("lame", "--quiet " + wav + " " + mp3) { UseShellExecute = false }).WaitForExit();
            using (Mp3FileReader input = new Mp3FileReader(mp3))
                AssertConvertsTo8kMono(input, 2.0);
            File.Delete(wav);
            File.Delete(mp3);
        }
    }
}
