/*
 * Drives a recorder device over a serial port using a line-based text protocol. Requests are
 * carriage-return-terminated lines beginning with "REC8:", and replies are read back as lines that
 * are either matched by regular expressions or compared with fixed words such as OK and ERROR.
 * Connect opens the port by pinging each system port in turn, so it has to succeed before the
 * other commands can reach the device; it records whether the device answered in program or boot
 * mode and which level the stored password grants. Status, settings and history queries parse
 * reply lines into result objects, while downloads and uploads keep an open local file and byte
 * counters across a Start call, repeated Chunk calls and an optional Abort. Failures surface as
 * REC8CDCPortException or REC8CDCBadInputException, and a shared lock keeps one thread's command
 * and reply lines from interleaving with another's.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Net;
using System.Windows.Forms;

namespace trmanage
{
    /// <summary>
    /// Wraps any failure other than a malformed reply and keeps the original exception as the inner
    /// exception; HandleException and StartUpload raise it.
    /// </summary>
    class REC8CDCPortException : Exception
    {
        public REC8CDCPortException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Raised when a reply line does not have the expected form; GetState and GetSettings catch it
    /// to retry, and HandleException passes it on unwrapped.
    /// </summary>
    class REC8CDCBadInputException : Exception
    {
        public REC8CDCBadInputException()
            : base()
        {
        }
    }

    public class REC8CDCInterface
    {
        /// <summary>
        /// The single serial port object, reused for whichever device is found; Connect reassigns
        /// its PortName while scanning.
        /// </summary>
        private SerialPort m_CDCPort;
        /// <summary>
        /// Set by Connect from the ping reply. It is reset to Disconnected by Disconnect, by a
        /// failed scan and after a firmware load.
        /// </summary>
        private REC8DeviceMode m_DeviceMode;
        /// <summary>
        /// Inserted between "REC8:" and the command by SendCmd, so it must be set before Connect if
        /// the testlvl check is to reflect it.
        /// </summary>
        private string m_pwd;
        /// <summary>
        /// Assigned only in Connect; it stays Bad when the device answers in boot mode.
        /// </summary>
        private REC8PasswordLevel m_pwdlevel;
        /// <summary>
        /// Name of the port where the last successful ping was answered; Disconnect does not clear
        /// it.
        /// </summary>
        private string m_port;

        /// <summary>
        /// Open local file while a download runs. Being non-null marks a download in progress for
        /// DownloadProgress, and DownloadChunk and AbortDownload assume it is set.
        /// </summary>
        private FileStream m_DLDestFile;
        /// <summary>
        /// Total bytes from the device's size reply in StartDownload; m_DLRemaining counts down
        /// from it one whole chunk at a time.
        /// </summary>
        private int m_DLSize;
        private int m_DLRemaining;

        /// <summary>
        /// Source file of an upload in progress, together with its length and the bytes not yet
        /// sent. It is set by StartUpload and cleared after the last chunk, on error, or by
        /// AbortUpload.
        /// </summary>
        private FileStream m_ULSrcFile;
        private int m_ULSize;
        private int m_ULRemaining;

        /// <summary>
        /// The setter takes no lock; SendCmd reads the value for every command it sends.
        /// </summary>
        public string Password { get { return m_pwd; } set { m_pwd = value; } }
        public REC8DeviceMode DeviceMode { get { return m_DeviceMode; } }
        public REC8PasswordLevel PasswordLevel { get { return m_pwdlevel; } }
        public string Port { get { return m_port; } }
        /// <summary>
        /// Bytes requested per DownloadChunk call; the last call requests only what remains.
        /// </summary>
        public int DownloadChunkSize { get; set; }
        public int UploadChunkSize { get; set; }

        /// <summary>
        /// Percentage done, truncated. With 1000 bytes in total and 333 left, 100 × (1 − 0.333) =
        /// 66.7, which gives 66. It returns zero when no download is open or its size is zero.
        /// </summary>
        public int DownloadProgress
        {
            get
            {
                if (m_DLDestFile == null) return 0;
                if (m_DLSize <= 0) return 0;
                return (int)(100.0 * (1 - (double)m_DLRemaining / m_DLSize));
            }
        }

        /// <summary>
        /// Same calculation for uploads: 4000 bytes with 1000 left gives 75.
        /// </summary>
        public int UploadProgress
        {
            get
            {
                if (m_ULSrcFile == null) return 0;
                if (m_ULSize <= 0) return 0;
                return (int)(100.0 * (1 - (double)m_ULRemaining / m_ULSize));
            }
        }

        /// <summary>
        /// Held around each command and the reads of its reply so that two threads cannot
        /// interleave lines on the port. A C# lock lets the same thread enter it again, which
        /// Connect relies on when it calls Disconnect.
        /// </summary>
        private Object thisLock = new Object();

        /// <summary>
        /// Configures the port but does not open it. WriteLine appends a carriage return and
        /// ReadLine stops at one, matching the device's line ending; text is converted through code
        /// page 1251, and the read buffer is enlarged to 128 KiB.
        /// </summary>
        public REC8CDCInterface()
        {
            m_CDCPort = new SerialPort();
            m_CDCPort.NewLine = "\r";
            m_CDCPort.Encoding = Encoding.GetEncoding(1251);
            m_CDCPort.ReadBufferSize = 128 * 1024;

            m_DeviceMode = REC8DeviceMode.Disconnected;

            m_DLDestFile = null;
        }

        /// <summary>
        /// Always throws. A REC8CDCBadInputException is rethrown as it is and anything else is
        /// wrapped in REC8CDCPortException, so statements after a call to it in the callers are
        /// never reached.
        /// </summary>
        private void HandleException(Exception e)
        {
            if (e.GetType() == typeof(REC8CDCBadInputException))
                throw e;

            throw new REC8CDCPortException(e.Message, e);
        }

        /// <summary>
        /// Prefixes the stored password, so "state" with password abc goes out as "REC8:abc:state"
        /// followed by a carriage return.
        /// </summary>
        private void SendCmd(string cmd)
        {
            m_CDCPort.WriteLine("REC8:" + this.m_pwd + ":" + cmd);
        }

        /// <summary>
        /// Boot-mode form without the password field, used by LoadFirmware.
        /// </summary>
        private void SendBootCmd(string cmd)
        {
            m_CDCPort.WriteLine("REC8:" + cmd);
        }

        /// <summary>
        /// Returns Program for the reply REC8 and Boot for BOOT. Any other reply, a timeout or any
        /// other error gives Disconnected.
        /// </summary>
        private REC8DeviceMode Ping()
        {
            try
            {
                // The 0x03 line goes out first, and whatever is already in the input buffer is
                // dropped before the ping, so the next line read is taken as the ping's answer.
                m_CDCPort.WriteLine("\x03");
                m_CDCPort.DiscardInBuffer();
                m_CDCPort.WriteLine("REC8:ping");
                string response = m_CDCPort.ReadLine();
                switch (response)
                {
                    case "REC8":
                        return REC8DeviceMode.Program;
                        
                    case "BOOT":
                        return REC8DeviceMode.Boot;

                    default:
                        return REC8DeviceMode.Disconnected;
                }
            }
            catch (Exception)
            {
                return REC8DeviceMode.Disconnected;
            }
        }

        /// <summary>
        /// Scans the system's serial ports in the order GetPortNames returns them and keeps the
        /// first one whose ping gets a REC8 or BOOT reply. When none answers it returns false,
        /// leaving the port closed and the mode Disconnected.
        /// </summary>
        public bool Connect()
        {
            lock (thisLock)
            {
                // Reset first so that a failed scan does not leave the previous connection's mode
                // or level behind.
                m_DeviceMode = REC8DeviceMode.Disconnected;
                m_pwdlevel = REC8PasswordLevel.Bad;

                string[] PortNames = SerialPort.GetPortNames();

                // The port object is reused, and SerialPort refuses a PortName change while open,
                // so it is closed before the scan.
                if (m_CDCPort.IsOpen)
                {
                    try
                    {
                        m_CDCPort.Close();
                    }
                    catch (Exception) { }
                }

                foreach (string PortName in PortNames)
                {
                    try
                    {
                        m_CDCPort.PortName = PortName;
                        m_CDCPort.Open();
                        // Short timeout while probing, so a silent port costs about half a second
                        // for the ping's ReadLine.
                        m_CDCPort.ReadTimeout = 500;

                        m_DeviceMode = Ping();

                        if (m_DeviceMode != REC8DeviceMode.Disconnected)
                        {
                            m_port = PortName;
                            // Longer timeout for normal commands once the device has been found.
                            m_CDCPort.ReadTimeout = 5000;

                            if (m_DeviceMode == REC8DeviceMode.Program)
                            {
                                // Asks which level the stored password unlocks; an unrecognised
                                // reply counts as Bad.
                                SendCmd("testlvl");

                                string response = m_CDCPort.ReadLine();
                                switch (response)
                                {
                                    case "level1":
                                        m_pwdlevel = REC8PasswordLevel.Level1;
                                        break;

                                    case "level2":
                                        m_pwdlevel = REC8PasswordLevel.Level2;
                                        break;

                                    default:
                                        m_pwdlevel = REC8PasswordLevel.Bad;
                                        break;
                                }
                            }

                            // Also returns true in boot mode, where no testlvl is sent and the
                            // level stays Bad.
                            return true;
                        }

                        // No valid answer from this port: close it and try the next one.
                        m_CDCPort.Close();
                    }
                    catch (Exception)
                    {
                        // An open, read or testlvl failure closes this port, marks the mode
                        // Disconnected and moves on to the next port.
                        Disconnect();
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Marks the device Disconnected and closes the port, ignoring close errors; m_port and the
        /// password level are left unchanged.
        /// </summary>
        public void Disconnect()
        {
            lock (thisLock)
            {
                m_DeviceMode = REC8DeviceMode.Disconnected;

                try
                {
                    m_CDCPort.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Sends "state" and reads ten lines in a fixed order: a summary, the device clock, and
        /// eight per-line entries. A malformed line discards pending input and restarts the whole
        /// exchange. The post-decrement test on exception_skip passes for 3, 2 and 1 and fails at
        /// 0, so three retries are allowed and the fourth malformed reply is thrown. Timeouts and
        /// other port errors are not retried.
        /// </summary>
        public REC8RuntimeInfo GetState()
        {
            REC8RuntimeInfo ri = new REC8RuntimeInfo();

            lock (thisLock)
            {
                int exception_skip = 3;

                while (true)
                {
                    try
                    {
                        SendCmd("state");

                        // First reply line: SD state, board mask, sectors per cluster, and total
                        // and free cluster counts.
                        Regex outer = new Regex(@"^\s*sd=(?<sd>\d+)\s*,\s*boards\s*=\s*(?<boards>\d+)\s*,\s*spc\s*=\s*(?<spc>\d+)\s*,\s*total\s*=\s*(?<total>\d+)\s*,\s*free\s*=\s*(?<free>\d+)\s*");
                        Match om = outer.Match(m_CDCPort.ReadLine());
                        if (!om.Success) throw new REC8CDCBadInputException();

                        ri.SDState = (REC8SDState) Convert.ToInt32(om.Groups["sd"].Value);
                        // The boards value is a bit mask: 3 sets both flags, while 2 sets only
                        // board2.
                        ri.board1 = ((Convert.ToInt32(om.Groups["boards"].Value) & 1) != 0);
                        ri.board2 = ((Convert.ToInt32(om.Groups["boards"].Value) & 2) != 0);
                        ri.sectors_per_cluster = Convert.ToInt32(om.Groups["spc"].Value);
                        ri.total_clusters = Convert.ToInt32(om.Groups["total"].Value);
                        ri.free_clusters = Convert.ToInt32(om.Groups["free"].Value);

                        // Second reply line: the device clock in dd.MM.yyyy HH:mm:ss form.
                        Regex time = new Regex(@"^\s*time\s*=\s*(?<day>\d{2})\.(?<month>\d{2})\.(?<year>\d{4})\s+(?<hour>\d{2}):(?<minute>\d{2}):(?<second>\d{2})\s*");
                        Match rtc_tm = time.Match(m_CDCPort.ReadLine());
                        if (!rtc_tm.Success) throw new REC8CDCBadInputException();
                        int day = Convert.ToInt32(rtc_tm.Groups["day"].Value);
                        int month = Convert.ToInt32(rtc_tm.Groups["month"].Value);
                        int year = Convert.ToInt32(rtc_tm.Groups["year"].Value);
                        int hour = Convert.ToInt32(rtc_tm.Groups["hour"].Value);
                        int minute = Convert.ToInt32(rtc_tm.Groups["minute"].Value);
                        int second = Convert.ToInt32(rtc_tm.Groups["second"].Value);

                        try
                        {
                            ri.time = new DateTime(year, month, day, hour, minute, second);
                            // correction is the PC clock minus the device clock; a device showing
                            // 12:00:00 against a PC at 12:00:05 gives +5 s.
                            ri.correction = DateTime.Now - ri.time;
                        }
                        catch (Exception)
                        {
                            // An impossible clock value, such as month 13, falls back to the PC
                            // time with zero correction instead of failing the read.
                            ri.time = DateTime.Now;
                            ri.correction = new TimeSpan(0);
                        }

                        // Exactly eight per-line replies follow, one for each entry of this array.
                        ri.lines = new REC8LineRuntimeInfo[8];

                        Regex line_common = new Regex(@"^\s*state\s*=\s*(?<state>\d+)\s*,\s*id\s*=\s*""(?<id>[^""]*)""\s*");
                        // Has no ^ anchor and is matched starting where the first pattern's match
                        // ended, so it parses the fields that follow id on lines that carry a
                        // recording.
                        Regex line_common2 = new Regex(@"\s*,\s*start\s*=\s*(?<day>\d{2})\.(?<month>\d{2})\.(?<year>\d{4})\s+(?<hour>\d{2}):(?<minute>\d{2}):(?<second>\d{2})\s*,\s*digits\s*=\s*""(?<digits>[\d\*#\?]*)""\s*,\s*path\s*=\s*""(?<path>[^""]*)""\s*");

                        for (int i = 0; i < 8; i++)
                        {
                            string response = m_CDCPort.ReadLine();

                            Match l = line_common.Match(response);
                            if (!l.Success) throw new REC8CDCBadInputException();

                            ri.lines[i].state = (REC8LineState) Convert.ToInt32(l.Groups["state"].Value);
                            ri.lines[i].id = l.Groups["id"].Value;

                            // Only Incoming, Outgoing and AltRec replies carry start time, digits
                            // and path; if such a line lacks that tail, it is treated as
                            // malformed.
                            switch (ri.lines[i].state)
                            {
                                case REC8LineState.Incoming:
                                case REC8LineState.Outgoing:
                                case REC8LineState.AltRec:
                                    Match l2 = line_common2.Match(response, l.Length);
                                    if (!l2.Success) throw new REC8CDCBadInputException();

                                    day = Convert.ToInt32(l2.Groups["day"].Value);
                                    month = Convert.ToInt32(l2.Groups["month"].Value);
                                    year = Convert.ToInt32(l2.Groups["year"].Value);
                                    hour = Convert.ToInt32(l2.Groups["hour"].Value);
                                    minute = Convert.ToInt32(l2.Groups["minute"].Value);
                                    second = Convert.ToInt32(l2.Groups["second"].Value);

                                    try
                                    {
                                        ri.lines[i].start = new DateTime(year, month, day, hour, minute, second);
                                    }
                                    catch (Exception)
                                    {
                                        // An invalid start stamp becomes DateTime's default value
                                        // rather than failing the whole state read.
                                        ri.lines[i].start = new DateTime();
                                    }

                                    ri.lines[i].digits = l2.Groups["digits"].Value;
                                    
                                    string p = l2.Groups["path"].Value;
                                    // Removes every occurrence of RECORDER/ from the path, so
                                    // RECORDER/x/a.wav becomes x/a.wav.
                                    p = Regex.Replace(p, "RECORDER/", "");
                                    ri.lines[i].path = p;

                                    break;

                                case REC8LineState.PlayWarning:
                                case REC8LineState.AltIdle:
                                // All other states get a default start and empty digits and path,
                                // so each entry has defined values.
                                default:
                                    ri.lines[i].start = new DateTime();
                                    ri.lines[i].digits = "";
                                    ri.lines[i].path = "";
                                    break;
                            }
                        }

                        // Leaves the retry loop once all ten lines have parsed.
                        break;
                    }
                    catch (Exception e)
                    {
                        if (e.GetType() == typeof(REC8CDCBadInputException))
                        {
                            if (exception_skip-- != 0)
                            {
                                m_CDCPort.DiscardInBuffer();
                                continue;
                            }
                        }

                        // Reached for port errors and once the retries are used up; it throws,
                        // which ends the loop.
                        HandleException(e);
                    }
                }
            }

            return ri;
        }

        /// <summary>
        /// Sends "list" and parses one long comma-separated reply into the settings object, using
        /// the same three-retry rule as GetState. The ten names and the optional network section
        /// come from the same line.
        /// </summary>
        public REC8Settings GetSettings()
        {
            REC8Settings set = new REC8Settings();
            set.names = new string[10];

            lock (thisLock)
            {
                int exception_skip = 3;

                while (true)
                {
                    try
                    {
                        SendCmd("list");

                        // The trailing group from ipstatic to cgw is optional, so replies without
                        // network fields still match.
                        Regex outer = new Regex(@"^\s*sn=(?<sn>[^,]+),\s*version=(?<version>[^,]+),\s*lines=(?<lines>\d+),\s*agc=(?<agc>\d+),\s*audio=(?<audio>\d+),\s*callerid=(?<callerid>\d+),\s*warning=(?<warning>\d+),\s*pass1\s*=\s*(?<pass1>[\dA-Za-z]*)\s*,\s*auxagc=(?<auxagc>\d+),\s*auxaudio=(?<auxaudio>\d+),\s*auxcont=(?<auxcont>\d+),\s*auxsize=(?<auxsize>\d+),\s*auxpause=(?<auxpause>\d+)\s*,\s*micagc=(?<micagc>\d+),\s*micaudio=(?<micaudio>\d+),\s*miccont=(?<miccont>\d+),\s*micsize=(?<micsize>\d+),\s*micpause=(?<micpause>\d+)\s*,\s*linegainin=(?<linegainin>-?\d+),\s*auxgainin=(?<auxgainin>-?\d+),\s*micgainin=(?<micgainin>-?\d+),\s*auxthr=(?<auxthr>-?\d+),\s*micthr=(?<micthr>-?\d+),\s*name\(0\)=(?<name0>[^,]*),\s*name\(1\)=(?<name1>[^,]*),\s*name\(2\)=(?<name2>[^,]*),\s*name\(3\)=(?<name3>[^,]*),\s*name\(4\)=(?<name4>[^,]*),\s*name\(5\)=(?<name5>[^,]*),\s*name\(6\)=(?<name6>[^,]*),\s*name\(7\)=(?<name7>[^,]*),\s*name\(8\)=(?<name8>[^,]*),\s*name\(9\)=(?<name9>[^,]*)(,\s*ipstatic=(?<ipstatic>\d+),\s*ipaddr=(?<ipaddr>[^,]*),\s*netmask=(?<netmask>[^,]*),\s*gw=(?<gw>[^,]*),\s*login=(?<login>[^,]*),\s*pwd=(?<pwd>[^,]*),\s*cmac=(?<cmac>[^,]*),\s*cip=(?<cip>[^,]*),\s*cnetmask=(?<cnetmask>[^,]*),\s*cgw=(?<cgw>[^,]*))?");
                        string response = m_CDCPort.ReadLine();

                        Match om = outer.Match(response);
                        if (!om.Success) throw new REC8CDCBadInputException();

                        set.sn = om.Groups["sn"].Value;
                        set.version = om.Groups["version"].Value;
                        set.lines = Convert.ToInt32(om.Groups["lines"].Value);
                        set.agc = (REC8AGCSetting) Convert.ToInt32(om.Groups["agc"].Value);
                        set.audio = (REC8AudioSetting) Convert.ToInt32(om.Groups["audio"].Value);
                        set.CallerID = (REC8CallerIDSetting) Convert.ToInt32(om.Groups["callerid"].Value);
                        set.warning = (REC8WarningSetting) Convert.ToInt32(om.Groups["warning"].Value);
                        set.pass1 = om.Groups["pass1"].Value;
                        set.aux.agc = (REC8AGCSetting) Convert.ToInt32(om.Groups["auxagc"].Value);
                        set.aux.audio = (REC8AudioSetting) Convert.ToInt32(om.Groups["auxaudio"].Value);
                        set.aux.cont_mode = (REC8ContSetting) Convert.ToInt32(om.Groups["auxcont"].Value);
                        set.aux.size_min = Convert.ToInt32(om.Groups["auxsize"].Value);
                        set.aux.pause_s = Convert.ToInt32(om.Groups["auxpause"].Value);
                        set.mic.agc = (REC8AGCSetting) Convert.ToInt32(om.Groups["micagc"].Value);
                        set.mic.audio = (REC8AudioSetting) Convert.ToInt32(om.Groups["micaudio"].Value);
                        set.mic.cont_mode = (REC8ContSetting) Convert.ToInt32(om.Groups["miccont"].Value);
                        set.mic.size_min = Convert.ToInt32(om.Groups["micsize"].Value);
                        set.mic.pause_s = Convert.ToInt32(om.Groups["micpause"].Value);
                        set.line_add_gain_in = Convert.ToInt32(om.Groups["linegainin"].Value);
                        set.aux.add_gain_in = Convert.ToInt32(om.Groups["auxgainin"].Value);
                        set.mic.add_gain_in = Convert.ToInt32(om.Groups["micgainin"].Value);
                        set.aux.thr = Convert.ToInt32(om.Groups["auxthr"].Value);
                        set.mic.thr = Convert.ToInt32(om.Groups["micthr"].Value);

                        for (int ln = 0; ln < 10; ln++)
                        {
                            // Group names name0 to name9 are built from the index.
                            set.names[ln] = om.Groups[string.Format("name{0}", ln)].Value;
                        }

                        // The network block counts as present only when ipstatic matched. In that
                        // case ipaddr, netmask and gw must parse as IP addresses, or the reply is
                        // treated as malformed and retried.
                        if (om.Groups["ipstatic"].Success)
                        {
                            set.net.implemented = true;
                            set.net.ipstatic = (REC8IPStaticSetting)Convert.ToInt32(om.Groups["ipstatic"].Value);
                            if (!IPAddress.TryParse(om.Groups["ipaddr"].Value, out set.net.ipaddr)) throw new REC8CDCBadInputException();
                            if (!IPAddress.TryParse(om.Groups["netmask"].Value, out set.net.netmask)) throw new REC8CDCBadInputException();
                            if (!IPAddress.TryParse(om.Groups["gw"].Value, out set.net.gw)) throw new REC8CDCBadInputException();
                            set.net.login = om.Groups["login"].Value;
                            set.net.pwd = om.Groups["pwd"].Value;
                            set.net.cmac = om.Groups["cmac"].Value;
                            set.net.cip = om.Groups["cip"].Value;
                            set.net.cnetmask = om.Groups["cnetmask"].Value;
                            set.net.cgw = om.Groups["cgw"].Value;
                        }
                        else
                        {
                            set.net.implemented = false;
                        }

                        break;
                    }
                    catch (Exception e)
                    {
                        if (e.GetType() == typeof(REC8CDCBadInputException))
                        {
                            if (exception_skip-- != 0)
                            {
                                m_CDCPort.DiscardInBuffer();
                                continue;
                            }
                        }

                        HandleException(e);
                    }
                }
            }

            return set;
        }

        /// <summary>
        /// Builds a single set command from the settings. It returns true for OK and false for
        /// ERROR; any other reply or a port error is thrown through HandleException without a
        /// retry.
        /// </summary>
        public bool ChangeSettings(REC8Settings settings)
        {
            bool success = true;

            lock(thisLock)
            {
                try
                {
                    // Enum fields are sent as their numeric values, the same numbers GetSettings
                    // reads back. version, lines, pass1 and the cmac, cip, cnetmask and cgw fields
                    // are not sent.
                    string cmd = string.Format("set agc={0},audio={1},callerid={2},warning={3},auxagc={4},auxaudio={5},auxcont={6},auxsize={7},auxpause={8},micagc={9},micaudio={10},miccont={11},micsize={12},micpause={13},linegainin={14},auxgainin={15},micgainin={16},auxthr={17},micthr={18},sn={19}",
                        (int)settings.agc, (int)settings.audio, (int)settings.CallerID, (int)settings.warning,
                        (int)settings.aux.agc, (int)settings.aux.audio, (int)settings.aux.cont_mode, settings.aux.size_min, settings.aux.pause_s,
                        (int)settings.mic.agc, (int)settings.mic.audio, (int)settings.mic.cont_mode, settings.mic.size_min, settings.mic.pause_s,
                        settings.line_add_gain_in, settings.aux.add_gain_in, settings.mic.add_gain_in,
                        settings.aux.thr, settings.mic.thr, settings.sn);

                    // settings.names must hold at least ten entries, as the array made by
                    // GetSettings does.
                    for (int ln = 0; ln < 10; ln++)  
                        cmd += string.Format(",name({0})={1}", ln, settings.names[ln]);
                   
                    // IP addresses are written through string.Format, which uses
                    // IPAddress.ToString and gives the dotted form that GetSettings parses.
                    if (settings.net.implemented)
                    {
                        cmd += string.Format(",ipstatic={0},ipaddr={1},netmask={2},gw={3},login={4},pwd={5}",
                            (int)settings.net.ipstatic, settings.net.ipaddr, settings.net.netmask, settings.net.gw,
                            settings.net.login, settings.net.pwd);
                    }

                    SendCmd(cmd);

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        case "ERROR":
                            success = false;
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }

            return success;
        }

        /// <summary>
        /// Sets both passwords in one command, with the same OK/ERROR handling as ChangeSettings.
        /// The stored Password used by SendCmd is not updated here.
        /// </summary>
        public bool ChangePasswords(string pass1, string pass2)
        {
            bool success = true;

            lock (thisLock)
            {
                try
                {
                    string cmd = string.Format("set pass1={0},pass2={1}", pass1, pass2);

                    SendCmd(cmd);

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        case "ERROR":
                            success = false;
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }

            return success;
        }

        /// <summary>
        /// Same pattern as ChangePasswords, carrying only the serial number field.
        /// </summary>
        public bool ChangeSerialNumber(string sn)
        {
            bool success = true;

            lock (thisLock)
            {
                try
                {
                    string cmd = string.Format("set sn={0}", sn);

                    SendCmd(cmd);

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        case "ERROR":
                            success = false;
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }

            return success;
        }

        /// <summary>
        /// Sends the clock in the same dd.MM.yyyy HH:mm:ss layout that GetState parses; D2 pads 7
        /// to 07. Only OK is accepted, and anything else is thrown.
        /// </summary>
        public void SetTime(DateTime time)
        {
            lock (thisLock)
            {
                try
                {
                    string cmd = string.Format("time {0:D2}.{1:D2}.{2:D4} {3:D2}:{4:D2}:{5:D2}",
                        time.Day, time.Month, time.Year,
                        time.Hour, time.Minute, time.Second);

                    SendCmd(cmd);

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Reads a count line and then that many record lines into an array; a count of 0 gives an
        /// empty array. Unlike the other queries it does not throw: a timeout or malformed line
        /// discards pending input and returns null, so callers must check for null.
        /// </summary>
        public REC8LogEntry[] GetAndClearHistory()
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("history");

                    Regex rcount = new Regex(@"^\s*count=(?<count>\d+)\s*");
                    Match mcount = rcount.Match(m_CDCPort.ReadLine());
                    if (!mcount.Success) throw new REC8CDCBadInputException();

                    int cnt = Convert.ToInt32(mcount.Groups["count"].Value);

                    REC8LogEntry[] log = new REC8LogEntry[cnt];

                    Regex l = new Regex(@"^\s*id\s*=\s*""(?<id>[^""]*)""\s*,\s*incoming=(?<incoming>\d+)\s*,\s*start\s*=\s*(?<day>\d{2})\.(?<month>\d{2})\.(?<year>\d{4})\s+(?<hour>\d{2}):(?<minute>\d{2}):(?<second>\d{2})\s*,\s*length=(?<length>\d+)\s*,\s*size=(?<size>\d+)\s*,\s*digits\s*=\s*""(?<digits>[\d\*#\?]*)""\s*,\s*path\s*=\s*""(?<path>[^""]*)""\s*");

                    for (int i = 0; i < cnt; i++)
                    {
                        Match m = l.Match(m_CDCPort.ReadLine());
                        if (!m.Success) throw new REC8CDCBadInputException();

                        log[i].id = m.Groups["id"].Value;
                        // Any non-zero incoming value means true.
                        log[i].incoming = (Convert.ToInt32(m.Groups["incoming"].Value) != 0);

                        int day = Convert.ToInt32(m.Groups["day"].Value);
                        int month = Convert.ToInt32(m.Groups["month"].Value);
                        int year = Convert.ToInt32(m.Groups["year"].Value);
                        int hour = Convert.ToInt32(m.Groups["hour"].Value);
                        int minute = Convert.ToInt32(m.Groups["minute"].Value);
                        int second = Convert.ToInt32(m.Groups["second"].Value);

                        try
                        {
                            log[i].start = new DateTime(year, month, day, hour, minute, second);
                        }
                        catch (Exception)
                        {
                            log[i].start = new DateTime();
                        }

                        // length is in seconds; 75 becomes 1 min 15 s, because TimeSpan normalises
                        // the seconds.
                        log[i].duration = new TimeSpan(0, 0, Convert.ToInt32(m.Groups["length"].Value));
                        log[i].size = Convert.ToInt32(m.Groups["size"].Value);
                        log[i].digits = m.Groups["digits"].Value;

                        string p = m.Groups["path"].Value;
                        p = Regex.Replace(p, "RECORDER/", "");
                        log[i].path = p;
                        // name is the last path segment, taken after RECORDER/ has been removed.
                        log[i].name = System.IO.Path.GetFileName(p);
                    }

                    return log;
                }
                catch (Exception)
                {
                    m_CDCPort.DiscardInBuffer();
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens a device file for reading and creates or overwrites the local destination. On NOT
        /// FOUND it returns false without touching the local file; on success the size counters are
        /// primed for DownloadChunk.
        /// </summary>
        public bool StartDownload(string SrcPath, string DestPath)
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("fopenr " + SrcPath);

                    // Accepts either NOT FOUND or size=n; the error group tells the two apart.
                    Regex osize = new Regex(@"^\s*(?:(?<error>NOT FOUND)|size\s*=\s*(?<size>\d+))");
                    string response = m_CDCPort.ReadLine();

                    Match m = osize.Match(response);
                    if (!m.Success) throw new REC8CDCBadInputException();
                    if (m.Groups["error"].Success) return false;

                    m_DLSize = Convert.ToInt32(m.Groups["size"].Value);
                    m_DLRemaining = m_DLSize;

                    m_DLDestFile = File.Create(DestPath);
                    return true;
                }
                catch (Exception e)
                {
                    HandleException(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Transfers one chunk of min(DownloadChunkSize, remaining) bytes. It returns true once the
        /// whole file has arrived, after closing the local file and sending fclose. For a
        /// 10000-byte file with a chunk size of 4096, successive calls move 4096, 4096 and 1808
        /// bytes, and only the third returns true; a zero-byte file completes on the first call.
        /// </summary>
        public bool DownloadChunk()
        {
            int chunk = this.DownloadChunkSize;
            if (m_DLRemaining < chunk) chunk = m_DLRemaining;
            int skip = 0;
            // A retried chunk is written again from here, over the part that arrived.
            long chunkStart = m_DLDestFile.Position;

            while (true)
            {
                // The lock is taken separately for each attempt, so other commands can run between
                // a timeout and its retry.
                lock (thisLock)
                {
                    try
                    {
                        SendCmd("fsend " + chunk.ToString());

                        int c = 0;
                        byte[] buff = new byte[chunk];

                        // A serial Read returns whatever has arrived, possibly fewer bytes than
                        // asked for, so the loop repeats until the chunk is complete and writes
                        // each piece straight to the file.
                        while (c < chunk)
                        {
                            int toRead = chunk - c;
                            if (toRead > buff.Length) toRead = buff.Length;

                            int rc = m_CDCPort.Read(buff, 0, toRead);
                            m_DLDestFile.Write(buff, 0, rc);
                            c += rc;
                        }

                        // The counter moves by the whole chunk only after all of it has arrived.
                        m_DLRemaining -= chunk;

                        if (m_DLRemaining <= 0)
                        {
                            m_DLDestFile.Close(); m_DLDestFile = null;
                            SendCmd("fclose");
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    }
                    catch (Exception e)
                    {                        
                        // Only read timeouts are retried, at most three times per call; skip
                        // starts again at zero on the next call.
                        if (e.GetType() == typeof(TimeoutException) && skip < 3)
                        {
                            skip++;

                            m_CDCPort.DiscardInBuffer();
                            m_DLDestFile.Position = chunkStart;

                            try
                            {
                                // Asks the device to step back by the chunk length so that the
                                // next fsend repeats the same bytes; any reply other than OK
                                // counts as a failure.
                                SendCmd("frewind " + chunk.ToString());

                                string response = m_CDCPort.ReadLine();
                                switch (response)
                                {
                                    case "OK":
                                        break;

                                    default:
                                        throw new REC8CDCBadInputException();
                                }
                            }
                            catch (Exception e3)
                            {
                                // A failed rewind ends the download like the errors below.
                                string p = m_DLDestFile.Name;
                                m_DLDestFile.Close(); m_DLDestFile = null;
                                File.Delete(p);

                                HandleException(e3);
                            }
                        }
                        else
                        {
                            // Any other error, or a fourth timeout, deletes the partial local file
                            // and throws.
                            string p = m_DLDestFile.Name;
                            m_DLDestFile.Close(); m_DLDestFile = null;
                            File.Delete(p);

                            HandleException(e);
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must follow a successful StartDownload. It deletes the partial local file, then sends
        /// fclose; errors are rethrown through HandleException.
        /// </summary>
        public void AbortDownload()
        {
            lock (thisLock)
            {
                try
                {
                    string p = m_DLDestFile.Name;
                    m_DLDestFile.Close(); m_DLDestFile = null;
                    File.Delete(p);

                    SendCmd("fclose");
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Checks that the local file exists before touching the port, then opens the device file
        /// with fopenw and requires OK before opening the source. The catch block performs the same
        /// wrapping as HandleException, written inline.
        /// </summary>
        public bool StartUpload(string SrcPath, string DestPath)
        {
            if (!File.Exists(SrcPath)) return false;

            lock (thisLock)
            {
                try
                {
                    SendCmd("fopenw " + DestPath);

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }

                    m_ULSrcFile = File.OpenRead(SrcPath);
                    m_ULSize = (int)m_ULSrcFile.Length;
                    m_ULRemaining = m_ULSize;

                    return true;
                }
                catch (Exception e)
                {
                    if (e.GetType() == typeof(REC8CDCBadInputException))
                        throw e;

                    throw new REC8CDCPortException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Sends fget n and then writes n bytes from the source file in pieces of at most 16384
        /// bytes, reading no reply. A 40000-byte chunk goes out as 16384, 16384 and 7232 bytes.
        /// After the last chunk it closes the source, sends fclose and returns true.
        /// </summary>
        public bool UploadChunk()
        {
            int chunk = this.UploadChunkSize;
            if (m_ULRemaining < chunk) chunk = m_ULRemaining;

            lock (thisLock)
            {
                try
                {
                    SendCmd("fget " + chunk.ToString());

                    int c = 0;
                    byte[] buff = new byte[16384];

                    while (c < chunk)
                    {
                        int toRead = chunk - c;
                        if (toRead > buff.Length) toRead = buff.Length;

                        m_ULSrcFile.Read(buff, 0, toRead);
                        m_CDCPort.Write(buff, 0, toRead);
                        c += toRead;
                    }

                    m_ULRemaining -= chunk;

                    if (m_ULRemaining <= 0)
                    {
                        m_ULSrcFile.Close(); m_ULSrcFile = null;
                        SendCmd("fclose");
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                catch (Exception e)
                {
                    // On any error the source file is closed, abandoning the upload, before the
                    // exception is thrown.
                    m_ULSrcFile.Close(); m_ULSrcFile = null;
                    HandleException(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Closes the source file and sends fclose; it requires an upload started by StartUpload.
        /// </summary>
        public void AbortUpload()
        {
            lock (thisLock)
            {
                try
                {
                    m_ULSrcFile.Close(); m_ULSrcFile = null;
                    SendCmd("fclose");
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Starts monitoring the given line and requires an OK reply.
        /// </summary>
        public void StartMonitoring(int line)
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("monstart " + line.ToString());

                    string response = m_CDCPort.ReadLine();
                    switch (response)
                    {
                        case "OK":
                            break;

                        default:
                            throw new REC8CDCBadInputException();
                    }
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Sends monflush, reads a size line, then reads exactly that many raw bytes and returns
        /// them as samples. Each pair is a big-endian signed 16-bit value: bytes 0x01 0x00 give
        /// 256, and 0xFF 0xFE give 65534 − 65536 = −2.
        /// </summary>
        public int[] GetMonitoringData()
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("monflush");

                    Regex s = new Regex(@"^\s*size\s*=\s*(?<size>\d+)");
                    string response = m_CDCPort.ReadLine();

                    Match m = s.Match(response);
                    if (!m.Success) throw new REC8CDCBadInputException();

                    int size = Convert.ToInt32(m.Groups["size"].Value);
                    byte[] buff = new byte[size];

                    int c = 0;
                    while (c < size)
                    {
                        int toRead = size - c;
                        if (toRead > buff.Length) toRead = buff.Length;

                        // Each Read fills the buffer at offset c, because a single Read can return
                        // only part of the data.
                        int rc = m_CDCPort.Read(buff, c, toRead);
                        c += rc;
                    }

                    int[] ret = new int[size / 2];
                    for (int i = 0; i < size; i += 2)
                    {
                        int r = buff[i] * 256 + buff[i + 1];
                        if (r >= 32768) r -= 65536;
                        ret[i / 2] = r;
                    }

                    return ret;

                }
                catch (Exception e)
                {
                    HandleException(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends monstop without waiting for a reply.
        /// </summary>
        public void StopMonitoring()
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("monstop");
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Sends the whole firmware image in boot mode and then follows the device's progress
        /// lines. It returns false without talking to the device when the file is missing or the
        /// mode is not Boot, and also returns false when the device answers RCV_ERROR or PGM_ERROR.
        /// </summary>
        public bool LoadFirmware(string FirmwarePath, REC8FileTransferProgress ShowProgress)
        {
            if (!File.Exists(FirmwarePath)) return false;
            if (DeviceMode != REC8DeviceMode.Boot) return false;

            lock (thisLock)
            {
                using (FileStream f = File.OpenRead(FirmwarePath))
                {
                    try
                    {
                        // The length announced here is the byte count that is then written in one
                        // block.
                        SendBootCmd("load " + f.Length.ToString());

                        string response = m_CDCPort.ReadLine();

                        switch (response)
                        {
                            case "OK":
                                break;

                            default:
                                throw new REC8CDCBadInputException();
                        }

                        int size = (int)f.Length;
                        byte[] img = new byte[size];
                        f.Read(img, 0, size);
                        f.Close();

                        m_CDCPort.Write(img, 0, size);
                        response = m_CDCPort.ReadLine();

                        switch (response)
                        {
                            case "RCV_OK":
                                break;

                            case "RCV_ERROR":
                                return false;

                            default:
                                throw new REC8CDCBadInputException();
                        }

                        bool finished = false;

                        // Until PGM_OK arrives, every other line must be an integer, which is
                        // passed to ShowProgress along with the image size; a non-numeric line is
                        // thrown as malformed. Each ReadLine waits up to the port's ReadTimeout.
                        do
                        {
                            // Lets the Windows Forms message loop run between lines, so the UI can
                            // repaint while programming runs.
                            Application.DoEvents();

                            response = m_CDCPort.ReadLine();

                            switch (response)
                            {
                                case "PGM_OK":
                                    finished = true;
                                    break;

                                case "PGM_ERROR":
                                    return false;

                                default:
                                    try
                                    {
                                        int value = Convert.ToInt32(response);
                                        if (ShowProgress != null) ShowProgress(value, size);
                                    }
                                    catch
                                    {
                                        throw new REC8CDCBadInputException();
                                    }
                                    break;
                            }
                        }
                        while (!finished);

                        // After programming, the device is sent reset, the mode is set to
                        // Disconnected and the port is closed, so Connect must run again before
                        // any further command.
                        SendBootCmd("reset");
                        m_DeviceMode = REC8DeviceMode.Disconnected;
                        m_CDCPort.Close();

                        return true;
                    }
                    catch (Exception e)
                    {
                        HandleException(e);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Sends forceboot without reading a reply; DeviceMode is not changed here.
        /// </summary>
        public void ForceBoot()
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("forceboot");
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }

        /// <summary>
        /// Sends reset without reading a reply; DeviceMode and the open port are left as they are.
        /// </summary>
        public void Reset()
        {
            lock (thisLock)
            {
                try
                {
                    SendCmd("reset");
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
        }
    }
}
