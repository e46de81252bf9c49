/*
 * Exercises REC8CDCInterface from connecting through to firmware loading. Most tests run against a
 * recorder simulator started for that test: they connect through the Simulator, start and end
 * calls by writing to its control file, and compare what the interface reports with the files left
 * on the simulated card. The last two tests answer each command themselves through FakeDevice and
 * Common, so they can send replies that are malformed or cut short. Download is the shared helper
 * that pulls a device file into memory through the chunked transfer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using trmanage;
using Xunit;

namespace trmanage.Tests
{
    /// <summary>
    /// The device jobs through REC8CDCInterface, against the simulated recorder on /dev/ttyACM0.
    /// They share that port, so they run one at a time.
    /// </summary>
    [Collection("port")]
    public class DeviceTests
    {
        /// <summary>
        /// Pulls a whole device file through a temporary file and returns its bytes. DownloadChunk
        /// is called until it returns true, which marks the last chunk; a device path that cannot
        /// be opened fails the assertion instead of returning.
        /// </summary>
        static byte[] Download(REC8CDCInterface cdc, string src)
        {
            string dest = Path.GetTempFileName();
            Assert.True(cdc.StartDownload(src, dest));
            // The chunk size is set after StartDownload and before the first chunk is read.
            cdc.DownloadChunkSize = 4096;
            // The loop has no limit of its own, so a transfer that never reports completion hangs
            // the test.
            while (!cdc.DownloadChunk()) { }
            byte[] data = File.ReadAllBytes(dest);
            File.Delete(dest);
            return data;
        }

        /// <summary>
        /// Simulator.Connect uses the password "5678", which the simulator accepts at level 2.
        /// "1234" gives level 1, and a wrong password still connects but at level Bad.
        /// </summary>
        [Fact]
        public void ConnectGivesTheLevelOfThePassword()
        {
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                Assert.Equal(REC8DeviceMode.Program, cdc.DeviceMode);
                Assert.Equal(REC8PasswordLevel.Level2, cdc.PasswordLevel);
                Assert.Equal(Simulator.Port, cdc.Port);
                cdc.Password = "1234";
                // Connect on an interface that is already connected is expected to log in again
                // with the new password.
                Assert.True(cdc.Connect());
                Assert.Equal(REC8PasswordLevel.Level1, cdc.PasswordLevel);
                cdc.Password = "wrong";
                Assert.True(cdc.Connect());
                Assert.Equal(REC8PasswordLevel.Bad, cdc.PasswordLevel);
                cdc.Disconnect();
                Assert.Equal(REC8DeviceMode.Disconnected, cdc.DeviceMode);
            }
            // After the simulator is disposed, nothing answers on the port, so a fresh interface
            // cannot connect.
            Assert.False(new REC8CDCInterface().Connect());
        }

        [Fact]
        public void FinishedCallReachesStateHistoryAndLogFile()
        {
            using (Simulator sim = Simulator.Start("--lines 4"))
            {
                REC8CDCInterface cdc = sim.Connect();
                // Line numbers in control commands count from 1, while the lines array counts from
                // 0: "call 2" shows up in lines[1].
                sim.Control("call 2 out 5551234");
                REC8RuntimeInfo ri = cdc.GetState();
                Assert.Equal(REC8SDState.OK, ri.SDState);
                Assert.True(ri.board1);
                Assert.False(ri.board2);
                Assert.Equal(REC8LineState.Outgoing, ri.lines[1].state);
                Assert.Equal("5551234", ri.lines[1].digits);
                Assert.StartsWith("line2/", ri.lines[1].path);
                Assert.Equal(REC8LineState.NotConnected, ri.lines[4].state);
                // The call is kept up for more than a second before it is ended.
                Thread.Sleep(1100);
                sim.Control("end 2");

                Assert.Equal(REC8LineState.Onhook, cdc.GetState().lines[1].state);
                // GetAndClearHistory drains the history: the first call returns the one finished
                // call, and the second returns nothing.
                REC8LogEntry[] history = cdc.GetAndClearHistory();
                Assert.Single(history);
                Assert.False(history[0].incoming);
                Assert.Equal(ri.lines[1].path, history[0].path);
                Assert.Empty(cdc.GetAndClearHistory());

                string log = Path.GetTempFileName();
                // The device log is downloaded and parsed. Its single row must agree in path and
                // size with the history entry, and the recording it points to must match the card
                // file byte for byte.
                File.WriteAllBytes(log, Download(cdc, "RECORDER/LOG.HTM"));
                REC8Log parsed = new REC8Log();
                parsed.ParseLogFile(log);
                Assert.Equal(1, parsed.Count);
                Assert.Equal(history[0].path, parsed[0].path);
                Assert.Equal(history[0].size, parsed[0].size);
                byte[] wav = Download(cdc, "RECORDER/" + parsed[0].path);
                Assert.Equal(parsed[0].size, wav.Length);
                Assert.Equal(File.ReadAllBytes(Path.Combine(sim.Card, "RECORDER", parsed[0].path)), wav);
                // A file missing from the card makes StartDownload return false.
                Assert.False(cdc.StartDownload("RECORDER/NONE.WAV", log));
                File.Delete(log);
            }
        }

        [Fact]
        public void SettingsPasswordsAndClockAreKeptByTheDevice()
        {
            // "--net" makes the simulator report the network settings as implemented.
            using (Simulator sim = Simulator.Start("--net"))
            {
                REC8CDCInterface cdc = sim.Connect();
                REC8Settings s = cdc.GetSettings();
                Assert.True(s.net.implemented);
                Assert.Equal(8, s.lines);
                s.CallerID = REC8CallerIDSetting.FSK;
                s.names[3] = "Офис";
                s.net.ipaddr = System.Net.IPAddress.Parse("10.1.2.3");
                // Settings make a full round trip: ChangeSettings writes them, and a fresh
                // GetSettings must return the caller ID setting, a line name in Cyrillic and the
                // IP address unchanged.
                Assert.True(cdc.ChangeSettings(s));
                REC8Settings back = cdc.GetSettings();
                Assert.Equal(REC8CallerIDSetting.FSK, back.CallerID);
                Assert.Equal("Офис", back.names[3]);
                Assert.Equal("10.1.2.3", back.net.ipaddr.ToString());

                // The second argument of ChangePasswords is the level-2 password: logging in with
                // "8765" gives Level2. The first argument comes back as pass1 in the settings.
                Assert.True(cdc.ChangePasswords("4321", "8765"));
                cdc.Password = "8765";
                Assert.True(cdc.Connect());
                Assert.Equal(REC8PasswordLevel.Level2, cdc.PasswordLevel);
                Assert.Equal("4321", cdc.GetSettings().pass1);

                // The clock is set three hours behind the PC. GetState then reports a correction
                // of about +3 hours, with a tolerance of 0.1 hour.
                cdc.SetTime(DateTime.Now.AddHours(-3));
                Assert.InRange(cdc.GetState().correction.TotalHours, 2.9, 3.1);
            }
        }

        [Fact]
        public void UploadedFileLandsOnTheCard()
        {
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                string src = Path.GetTempFileName();
                // The 40000 bytes repeat 0 to 255. With a chunk size of 16384, the upload takes
                // three chunks: 16384, 16384 and 7232 bytes.
                byte[] data = Enumerable.Range(0, 40000).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(src, data);
                Assert.True(cdc.StartUpload(src, "RECORDER/WARNING.WAV"));
                cdc.UploadChunkSize = 16384;
                while (!cdc.UploadChunk()) { }
                // One more exchange with the device happens before the card file is compared with
                // the source.
                cdc.GetState();
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(sim.Card, "RECORDER/WARNING.WAV")));
                File.Delete(src);
            }
        }

        [Fact]
        public void MonitoringDeliversTheSamplesOfTheLine()
        {
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                sim.Control("call 1 in 1");
                cdc.StartMonitoring(1);
                Thread.Sleep(500);
                int[] samples = cdc.GetMonitoringData();
                cdc.StopMonitoring();
                // Half a second of monitoring must return between 3000 and 8000 samples, and at
                // least one must exceed 3000 in magnitude.
                Assert.InRange(samples.Length, 3000, 8000);
                Assert.Contains(samples, v => Math.Abs(v) > 3000);
                // Once monitoring has stopped, no samples are left to read.
                Assert.Empty(cdc.GetMonitoringData());
            }
        }

        [Fact]
        public void FirmwareLoadsOnlyInBootModeAndFailsOnBadImages()
        {
            string image = Path.GetTempFileName();
            // The 20000-byte image is twice the 10000-byte flash given by "--flash 10000".
            File.WriteAllBytes(image, new byte[20000]);
            string empty = Path.GetTempFileName();
            using (Simulator sim = Simulator.Start("--flash 10000"))
            {
                REC8CDCInterface cdc = sim.Connect();
                // In program mode, LoadFirmware refuses to load.
                Assert.False(cdc.LoadFirmware(image, null));
                // ForceBoot switches the device to boot mode, and the next Connect finds it there
                // with password level Bad.
                cdc.ForceBoot();
                Assert.True(cdc.Connect());
                Assert.Equal(REC8DeviceMode.Boot, cdc.DeviceMode);
                Assert.Equal(REC8PasswordLevel.Bad, cdc.PasswordLevel);
                Assert.False(cdc.LoadFirmware(empty, null));
                int last = -1;
                // The progress callback records the last byte count reported. The final report,
                // between 8192 and 10000, shows that the transfer went up to the flash limit
                // before failing.
                Assert.False(cdc.LoadFirmware(image, (done, total) => last = done));
                Assert.InRange(last, 8192, 10000);
            }
            // "--boot" starts the simulator in boot mode with no flash limit. The load succeeds,
            // leaves the interface disconnected, writes the image to FIRMWARE.BIN, and the device
            // returns to program mode on the next connect.
            using (Simulator sim = Simulator.Start("--boot"))
            {
                REC8CDCInterface cdc = sim.Connect();
                Assert.True(cdc.LoadFirmware(image, null));
                Assert.Equal(REC8DeviceMode.Disconnected, cdc.DeviceMode);
                Assert.Equal(new byte[20000], File.ReadAllBytes(Path.Combine(sim.Card, "FIRMWARE.BIN")));
                Assert.True(cdc.Connect());
                Assert.Equal(REC8DeviceMode.Program, cdc.DeviceMode);
            }
            File.Delete(image);
            File.Delete(empty);
        }

        /// <summary>
        /// Clicks a toolbar item of FormMain by reading its private field through reflection.
        /// </summary>
        static void Click(FormMain form, string button)
        {
            ((ToolStripItem)typeof(FormMain).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
        }

        /// <summary>
        /// Синхронизация from the main window: a recording the device cannot send yet stays out of
        /// the PC log, so that the next sync fetches it.
        /// </summary>
        [Fact]
        public void SyncFetchesARecordingTheDeviceCouldNotSendBefore()
        {
            // The form's settings are pointed at a fresh PC folder, and saving to the PC is turned
            // on. Reload at the end puts back the stored settings.
            string pc = Path.Combine(Path.GetTempPath(), "trm-pc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pc);
            trmanage.Properties.Settings.Default.SaveToPC = true;
            trmanage.Properties.Settings.Default.PCFolder = pc;
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                sim.Control("call 1 in 1");
                Thread.Sleep(1100);
                sim.Control("end 1");
                string path = cdc.GetAndClearHistory()[0].path;
                // The interface disconnects so that the form can open the port itself.
                cdc.Disconnect();
                string card = Path.Combine(sim.Card, "RECORDER", path);
                // Renaming the recording keeps the device from sending it during the first sync.
                File.Move(card, card + ".away");
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    Click(form, "tsConnect");
                    Click(form, "tsSync");
                    Assert.False(File.Exists(Path.Combine(pc, path)));
                    File.Move(card + ".away", card);
                    Click(form, "tsSync");
                    Assert.Equal(File.ReadAllBytes(card), File.ReadAllBytes(Path.Combine(pc, path)));
                    // The second click on tsConnect closes the form's connection.
                    Click(form, "tsConnect");
                }
            }
            REC8Log log = new REC8Log();
            // The PC log holds exactly one entry, so the two syncs did not write the recording
            // twice.
            Assert.True(log.ParseLogFile(Path.Combine(pc, "LOG.HTM")));
            Assert.Equal(1, log.Count);
            trmanage.Properties.Settings.Default.Reload();
            Directory.Delete(pc, true);
        }

        [Fact]
        public void ResetEndsTheCallsInProgress()
        {
            using (Simulator sim = Simulator.Start())
            {
                REC8CDCInterface cdc = sim.Connect();
                sim.Control("call 1 in 1");
                cdc.Reset();
                Assert.Equal(REC8LineState.Onhook, cdc.GetState().lines[0].state);
            }
        }

        /// <summary>
        /// Plays the device on the far end of the pty pair: answers each command with what reply
        /// gives, null for none.
        /// </summary>
        static void FakeDevice(string link, Func<string, byte[]> reply)
        {
            // Opened as a serial port, which turns the echo of the pty off; opening drops what came
            // before, so it is open before the test talks to it.
            SerialPort port = new SerialPort(link);
            // Opening the port is done on the calling thread, before the reader thread starts.
            port.Open();
            // The reader is a background thread, so it does not keep the test process alive. It
            // ends when ReadByte returns -1 at the end of the stream.
            Thread t = new Thread(() =>
            {
                using (Stream f = port.BaseStream)
                {
                    StringBuilder line = new StringBuilder();
                    int b;
                    while ((b = f.ReadByte()) >= 0)
                    {
                        // Commands end at a carriage return. Other bytes are collected as
                        // characters, so only single-byte text is decoded correctly.
                        if (b != '\r') { line.Append((char)b); continue; }
                        byte[] r = reply(line.ToString());
                        line.Clear();
                        if (r == null) continue;
                        f.Write(r, 0, r.Length);
                        f.Flush();
                    }
                }
            }) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// Answers only the ping and password-level commands, which is just enough for Connect to
        /// succeed at level 2. Every other command gets no reply.
        /// </summary>
        static byte[] Common(string cmd)
        {
            if (cmd == "REC8:ping") return Encoding.ASCII.GetBytes("REC8\r");
            if (cmd.EndsWith(":testlvl")) return Encoding.ASCII.GetBytes("level2\r");
            return null;
        }

        [Fact]
        public void MalformedStateIsRetriedThenBadInput()
        {
            string link = "/tmp/trm-fake-" + Guid.NewGuid().ToString("N");
            using (Simulator.StartBare(link))
            {
                int asked = 0;
                FakeDevice(link, cmd =>
                {
                    // Each state request is answered with two lines of garbage.
                    if (!cmd.EndsWith(":state")) return Common(cmd);
                    asked++;
                    return Encoding.ASCII.GetBytes("garbage\rmore\r");
                });
                REC8CDCInterface cdc = new REC8CDCInterface();
                Assert.True(cdc.Connect());
                Assert.Throws<REC8CDCBadInputException>(() => cdc.GetState());
                // Four requests means GetState tries once and then three more times before it
                // throws REC8CDCBadInputException.
                Assert.Equal(4, asked);
            }
        }

        [Fact]
        public void TimedOutChunkIsAskedAgainThroughFrewind()
        {
            string link = "/tmp/trm-fake-" + Guid.NewGuid().ToString("N");
            byte[] data = Encoding.ASCII.GetBytes("ABCDEFGH");
            using (Simulator.StartBare(link))
            {
                int sends = 0;
                string rewind = null;
                FakeDevice(link, cmd =>
                {
                    // The fake file F is eight bytes long.
                    if (cmd.EndsWith(":fopenr F")) return Encoding.ASCII.GetBytes("size=8\r");
                    if (cmd.Contains(":frewind ")) { rewind = cmd; return Encoding.ASCII.GetBytes("OK\r"); }
                    // The first answer loses its second half.
                    if (cmd.EndsWith(":fsend 8")) return ++sends == 1 ? data.Take(4).ToArray() : data;
                    return Common(cmd);
                });
                REC8CDCInterface cdc = new REC8CDCInterface();
                Assert.True(cdc.Connect());
                string dest = Path.GetTempFileName();
                Assert.True(cdc.StartDownload("F", dest));
                cdc.DownloadChunkSize = 8;
                // Only four bytes arrive for the first request of eight. The interface must send a
                // frewind ending in 8, then ask again. The single chunk still completes the
                // download, and the destination ends up holding all eight bytes exactly once.
                Assert.True(cdc.DownloadChunk());
                Assert.EndsWith(":frewind 8", rewind);
                Assert.Equal(data, File.ReadAllBytes(dest));
                File.Delete(dest);
            }
        }
    }
}
