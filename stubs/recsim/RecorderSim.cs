// Simulated recorder: a plain stand-in for the telephone call recorder that trmanage manages on a
// USB serial port, which this machine lacks. It speaks the serial protocol of REC8CDCInterface on
// its standard input and output (start-recorder.sh binds them to a pseudo-terminal linked as
// /dev/ttyACM0) and keeps real state in a card folder: RECORDER/LOG.HTM, the recordings,
// WARNING.WAV, and SETTINGS.TXT with the settings, passwords, serial number and clock offset.
// Recordings are written in the format that "audio" sets when the call starts: 16-bit PCM, G.711
// A-law or IMA ADPCM, 8000 Hz mono.
// Calls are started and ended by lines written to the control file (see Usage).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace RecorderSim
{
    class Line
    {
        public int state = 1;
        public DateTime start;
        public string digits = "";
        public string path = "";
        public int audio;
    }

    class Recorder
    {
        const string Usage = "usage: recsim.exe --card DIR [--lines 4|8] [--net] [--sd ok|removed|damaged|busy] [--boot] [--flash BYTES]\n" +
            "control file DIR/CONTROL.TXT, one command a line: ring L | call L in|out DIGITS | warn L | end L";
        const string DateFormat = "dd.MM.yyyy HH:mm:ss";
        static readonly string[] NumericKeys = { "agc", "audio", "callerid", "warning", "auxagc", "auxaudio", "auxcont", "auxsize", "auxpause",
            "micagc", "micaudio", "miccont", "micsize", "micpause", "linegainin", "auxgainin", "micgainin", "auxthr", "micthr", "ipstatic" };
        static readonly string[] IPKeys = { "ipaddr", "netmask", "gw" };
        const int ImaBlock = 256, ImaSamplesPerBlock = (ImaBlock - 4) * 2 + 1;
        static readonly int[] ImaIndex = { -1, -1, -1, -1, 2, 4, 6, 8 };
        static readonly int[] ImaStep = { 7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 19, 21, 23, 25, 28, 31, 34, 37, 41, 45, 50, 55, 60, 66,
            73, 80, 88, 97, 107, 118, 130, 143, 157, 173, 190, 209, 230, 253, 279, 307, 337, 371, 408, 449, 494, 544, 598, 658, 724, 796,
            876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066, 2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358, 5894,
            6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899, 15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767 };

        readonly Encoding enc = Encoding.GetEncoding(1251);
        readonly Stream input = Console.OpenStandardInput();
        readonly Stream output = Console.OpenStandardOutput();
        readonly object sync = new object();
        string card;
        int lineCount = 8;
        bool net;
        int sdState = 3;
        bool boot;
        long flashSize = 512 * 1024;
        readonly Dictionary<string, string> set = new Dictionary<string, string>();
        readonly Line[] lines = new Line[8];
        readonly List<string> history = new List<string>();
        FileStream file;
        int monitorLine;
        DateTime lastFlush;

        static int Main(string[] args)
        {
            Recorder r = new Recorder();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--card": r.card = args[++i]; break;
                    case "--lines": r.lineCount = int.Parse(args[++i]); break;
                    case "--net": r.net = true; break;
                    case "--boot": r.boot = true; break;
                    case "--flash": r.flashSize = long.Parse(args[++i]); break;
                    case "--sd": r.sdState = Array.IndexOf(new[] { "removed", "damaged", "busy", "ok" }, args[++i]); break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            if (r.card == null || r.sdState < 0 || (r.lineCount != 4 && r.lineCount != 8))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            r.Run();
            return 0;
        }

        string RecorderDir { get { return Path.Combine(card, "RECORDER"); } }
        string SettingsPath { get { return Path.Combine(card, "SETTINGS.TXT"); } }
        string ControlPath { get { return Path.Combine(card, "CONTROL.TXT"); } }
        DateTime Now { get { return DateTime.Now + TimeSpan.FromSeconds(double.Parse(set["clockoffset"], CultureInfo.InvariantCulture)); } }

        void Run()
        {
            Directory.CreateDirectory(RecorderDir);
            string[] defaults = { "sn=000001", "version=1.0", "agc=1", "audio=0", "callerid=0", "warning=0", "pass1=1234", "pass2=5678",
                "auxagc=0", "auxaudio=0", "auxcont=0", "auxsize=1", "auxpause=10", "micagc=0", "micaudio=0", "miccont=0", "micsize=1", "micpause=10",
                "linegainin=0", "auxgainin=0", "micgainin=0", "auxthr=-6", "micthr=-6", "ipstatic=0", "ipaddr=10.0.0.2", "netmask=255.255.255.0",
                "gw=10.0.0.1", "login=admin", "pwd=admin", "clockoffset=0" };
            foreach (string kv in defaults) Put(kv);
            for (int i = 0; i < 10; i++) set["name(" + i + ")"] = i < 8 ? "Линия" + (i + 1) : (i == 8 ? "AUX" : "MIC");
            if (File.Exists(SettingsPath))
                foreach (string kv in File.ReadAllLines(SettingsPath, enc)) Put(kv);
            for (int i = 0; i < 8; i++) lines[i] = new Line { state = i < lineCount ? 1 : 0 };
            new Thread(WatchControl) { IsBackground = true }.Start();
            while (true)
            {
                string cmd = ReadLine();
                if (cmd == null) return;
                lock (sync) Handle(cmd);
            }
        }

        void Put(string kv)
        {
            int eq = kv.IndexOf('=');
            if (eq > 0) set[kv.Substring(0, eq)] = kv.Substring(eq + 1);
        }

        void SaveSettings()
        {
            File.WriteAllLines(SettingsPath, set.Select(kv => kv.Key + "=" + kv.Value), enc);
        }

        /// <summary>
        /// Reads up to CR; LF is dropped. Returns null at the end of input.
        /// </summary>
        string ReadLine()
        {
            List<byte> buf = new List<byte>();
            while (true)
            {
                int b = input.ReadByte();
                if (b < 0) return null;
                if (b == '\r') return enc.GetString(buf.ToArray());
                if (b != '\n') buf.Add((byte)b);
            }
        }

        byte[] ReadBytes(int n)
        {
            byte[] data = new byte[n];
            int c = 0;
            while (c < n)
            {
                int rc = input.Read(data, c, n - c);
                if (rc <= 0) break;
                c += rc;
            }
            return c == n ? data : data.Take(c).ToArray();
        }

        void Send(string s)
        {
            byte[] b = enc.GetBytes(s + "\r");
            output.Write(b, 0, b.Length);
            output.Flush();
        }

        void SendBytes(byte[] b)
        {
            output.Write(b, 0, b.Length);
            output.Flush();
        }

        void Handle(string frame)
        {
            if (!frame.StartsWith("REC8:")) return;
            string rest = frame.Substring(5);
            if (rest == "ping")
            {
                Send(boot ? "BOOT" : "REC8");
                return;
            }
            if (boot)
            {
                HandleBoot(rest);
                return;
            }
            int colon = rest.IndexOf(':');
            if (colon < 0) return;
            string pwd = rest.Substring(0, colon);
            string cmd = rest.Substring(colon + 1);
            int level = pwd == set["pass2"] ? 2 : (pwd == set["pass1"] ? 1 : 0);
            int sp = cmd.IndexOf(' ');
            string verb = sp < 0 ? cmd : cmd.Substring(0, sp);
            string arg = sp < 0 ? "" : cmd.Substring(sp + 1);
            if (verb == "testlvl")
            {
                Send(level == 2 ? "level2" : (level == 1 ? "level1" : "bad"));
                return;
            }
            if (level == 0)
            {
                Send("ERROR");
                return;
            }
            switch (verb)
            {
                case "state": SendState(); break;
                case "list": SendList(); break;
                case "set": Send(Set(arg, level) ? "OK" : "ERROR"); break;
                case "time": SetTime(arg); break;
                case "history":
                    Send("count=" + history.Count);
                    foreach (string h in history) Send(h);
                    history.Clear();
                    break;
                case "fopenr": OpenRead(arg); break;
                case "fsend": FileSend(int.Parse(arg)); break;
                case "frewind":
                    if (file != null) file.Position = Math.Max(0, file.Position - int.Parse(arg));
                    Send(file != null ? "OK" : "ERROR");
                    break;
                case "fclose": CloseFile(); break;
                case "fopenw": OpenWrite(arg); break;
                case "fget":
                    byte[] data = ReadBytes(int.Parse(arg));
                    if (file != null) file.Write(data, 0, data.Length);
                    break;
                case "monstart":
                    int l;
                    if (level == 2 && int.TryParse(arg, out l) && l >= 1 && l <= lineCount)
                    {
                        monitorLine = l;
                        lastFlush = DateTime.Now;
                        Send("OK");
                    }
                    else Send("ERROR");
                    break;
                case "monflush": MonitorFlush(); break;
                case "monstop": monitorLine = 0; break;
                case "forceboot": boot = true; Restart(); break;
                case "reset": Restart(); break;
                default: Send("ERROR"); break;
            }
        }

        /// <summary>
        /// load: OK, the image, RCV_OK (RCV_ERROR when nothing arrived), the bytes written so far
        /// in 4 KiB steps, then PGM_OK (PGM_ERROR when the image does not fit the flash).
        /// </summary>
        void HandleBoot(string cmd)
        {
            if (cmd == "reset")
            {
                boot = false;
                Restart();
            }
            else if (cmd.StartsWith("load "))
            {
                int size = int.Parse(cmd.Substring(5));
                Send("OK");
                byte[] img = ReadBytes(size);
                if (img.Length == 0 || img.Length != size)
                {
                    Send("RCV_ERROR");
                    return;
                }
                Send("RCV_OK");
                for (int done = 0; done < size && done <= flashSize; done += 4096)
                {
                    Thread.Sleep(5);
                    Send(done.ToString());
                }
                if (size > flashSize)
                {
                    Send("PGM_ERROR");
                    return;
                }
                File.WriteAllBytes(Path.Combine(card, "FIRMWARE.BIN"), img);
                Send("PGM_OK");
            }
        }

        /// <summary>
        /// Calls in progress are dropped and transfers and monitoring end, as on a power cycle.
        /// </summary>
        void Restart()
        {
            CloseFile();
            monitorLine = 0;
            for (int i = 0; i < lineCount; i++) lines[i] = new Line();
        }

        void SendState()
        {
            long total = 4L * 1024 * 1024 * 1024 / 32768, used = 0;
            foreach (string f in Directory.GetFiles(card, "*", SearchOption.AllDirectories))
                used += (new FileInfo(f).Length + 32767) / 32768;
            Send(string.Format("sd={0},boards={1},spc=64,total={2},free={3}", sdState, lineCount == 8 ? 3 : 1, total, total - used));
            Send("time=" + Now.ToString(DateFormat, CultureInfo.InvariantCulture));
            for (int i = 0; i < 8; i++)
            {
                Line l = lines[i];
                string s = string.Format("state={0},id=\"{1}\"", l.state, set["name(" + i + ")"]);
                if (l.state == 3 || l.state == 4)
                    s += string.Format(",start={0},digits=\"{1}\",path=\"{2}\"", l.start.ToString(DateFormat, CultureInfo.InvariantCulture), l.digits, l.path);
                Send(s);
            }
        }

        void SendList()
        {
            string[] keys = { "sn", "version", "lines", "agc", "audio", "callerid", "warning", "pass1", "auxagc", "auxaudio", "auxcont", "auxsize",
                "auxpause", "micagc", "micaudio", "miccont", "micsize", "micpause", "linegainin", "auxgainin", "micgainin", "auxthr", "micthr" };
            List<string> parts = new List<string>();
            foreach (string k in keys) parts.Add(k + "=" + (k == "lines" ? lineCount.ToString() : set[k]));
            for (int i = 0; i < 10; i++) parts.Add("name(" + i + ")=" + set["name(" + i + ")"]);
            if (net)
            {
                foreach (string k in new[] { "ipstatic", "ipaddr", "netmask", "gw", "login", "pwd" }) parts.Add(k + "=" + set[k]);
                parts.Add("cmac=02:00:00:00:00:01");
                parts.Add("cip=" + set["ipaddr"]);
                parts.Add("cnetmask=" + set["netmask"]);
                parts.Add("cgw=" + set["gw"]);
            }
            Send(string.Join(",", parts));
        }

        /// <summary>
        /// Takes key=value pairs split on commas. Every key must be known and every value valid,
        /// or nothing changes. Passwords change only at full access.
        /// </summary>
        bool Set(string arg, int level)
        {
            Dictionary<string, string> changes = new Dictionary<string, string>();
            foreach (string kv in arg.Split(','))
            {
                int eq = kv.IndexOf('=');
                if (eq <= 0) return false;
                string k = kv.Substring(0, eq), v = kv.Substring(eq + 1);
                int n;
                IPAddress ip;
                if (NumericKeys.Contains(k) && !int.TryParse(v, out n)) return false;
                if (IPKeys.Contains(k) && !IPAddress.TryParse(v, out ip)) return false;
                if ((k == "pass1" || k == "pass2") && (level < 2 || v.Length == 0 || !v.All(char.IsLetterOrDigit))) return false;
                if (k == "version" || k == "clockoffset" || !set.ContainsKey(k)) return false;
                changes[k] = v;
            }
            foreach (KeyValuePair<string, string> kv in changes) set[kv.Key] = kv.Value;
            SaveSettings();
            return true;
        }

        void SetTime(string arg)
        {
            DateTime t;
            if (!DateTime.TryParseExact(arg, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
            {
                Send("ERROR");
                return;
            }
            set["clockoffset"] = Math.Round((t - DateTime.Now).TotalSeconds).ToString(CultureInfo.InvariantCulture);
            SaveSettings();
            Send("OK");
        }

        /// <summary>
        /// Device paths are relative to the card root and may not leave it.
        /// </summary>
        string CardPath(string p)
        {
            string full = Path.GetFullPath(Path.Combine(card, p.Replace('\\', '/')));
            return full.StartsWith(Path.GetFullPath(card) + "/") ? full : null;
        }

        void OpenRead(string p)
        {
            CloseFile();
            string full = CardPath(p);
            if (sdState != 3 || full == null || !File.Exists(full))
            {
                Send("NOT FOUND");
                return;
            }
            file = File.OpenRead(full);
            Send("size=" + file.Length);
        }

        void FileSend(int n)
        {
            byte[] b = new byte[file == null ? 0 : Math.Max(0, Math.Min(n, file.Length - file.Position))];
            if (file != null) file.Read(b, 0, b.Length);
            SendBytes(b);
        }

        void OpenWrite(string p)
        {
            CloseFile();
            string full = CardPath(p);
            if (sdState != 3 || full == null)
            {
                Send("ERROR");
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            file = File.Create(full);
            Send("OK");
        }

        void CloseFile()
        {
            if (file != null) file.Dispose();
            file = null;
        }

        /// <summary>
        /// The samples made on the monitored line since the last flush, 16-bit big-endian, 8000 a
        /// second: a tone while a call is recorded, near silence otherwise.
        /// </summary>
        void MonitorFlush()
        {
            DateTime now = DateTime.Now;
            int count = monitorLine == 0 ? 0 : (int)Math.Min(16000, (now - lastFlush).TotalSeconds * 8000);
            lastFlush = now;
            short[] s = Samples(monitorLine, count, now.Ticks / TimeSpan.TicksPerMillisecond * 8);
            byte[] b = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                b[2 * i] = (byte)(s[i] >> 8);
                b[2 * i + 1] = (byte)s[i];
            }
            Send("size=" + b.Length);
            SendBytes(b);
        }

        short[] Samples(int line, int count, long t0)
        {
            bool talking = line > 0 && (lines[line - 1].state == 3 || lines[line - 1].state == 4);
            short[] s = new short[count];
            double f = 300 + 100 * line;
            for (int i = 0; i < count; i++)
            {
                long t = t0 + i;
                // A tone that swells and fades every second, so the level trace moves.
                double env = talking ? 0.2 + 0.6 * Math.Abs(Math.Sin(Math.PI * t / 8000.0)) : 0.01;
                s[i] = (short)(env * 32767 * Math.Sin(2 * Math.PI * f * t / 8000.0));
            }
            return s;
        }

        /// <summary>
        /// G.711 A-law: the sign, a 3-bit segment and 4 bits of the 12-bit magnitude, with every
        /// other bit inverted.
        /// </summary>
        static byte ALaw(short v)
        {
            int m = (v >= 0 ? v : -v - 1) >> 3, seg = 0;
            while (seg < 7 && m >= 32 << seg) seg++;
            return (byte)(((seg << 4) | (m >> Math.Max(seg, 1)) & 15) ^ (v >= 0 ? 0xD5 : 0x55));
        }

        /// <summary>
        /// IMA ADPCM in mono blocks: the block's first sample and step index, then a 4-bit code a
        /// sample, low nibble first. The encoder follows the decoder's predictor, so errors do not
        /// add up; the last block is filled up with silence.
        /// </summary>
        static byte[] Ima(short[] s)
        {
            int blocks = (s.Length + ImaSamplesPerBlock - 1) / ImaSamplesPerBlock, index = 0;
            byte[] b = new byte[blocks * ImaBlock];
            for (int k = 0; k < blocks; k++)
            {
                int o = k * ImaBlock, first = k * ImaSamplesPerBlock, pred = s[first];
                b[o] = (byte)pred;
                b[o + 1] = (byte)(pred >> 8);
                b[o + 2] = (byte)index;
                for (int i = 1; i < ImaSamplesPerBlock; i++)
                {
                    int step = ImaStep[index], diff = (first + i < s.Length ? s[first + i] : 0) - pred;
                    int code = diff < 0 ? 8 : 0, delta = step >> 3;
                    diff = Math.Abs(diff);
                    for (int bit = 4; bit > 0; bit >>= 1, step >>= 1)
                    {
                        if (diff < step) continue;
                        code |= bit;
                        diff -= step;
                        delta += step;
                    }
                    pred = Math.Max(-32768, Math.Min(32767, code >= 8 ? pred - delta : pred + delta));
                    index = Math.Max(0, Math.Min(88, index + ImaIndex[code & 7]));
                    b[o + 4 + (i - 1) / 2] |= (byte)(code << (i - 1) % 2 * 4);
                }
            }
            return b;
        }

        void WatchControl()
        {
            while (true)
            {
                Thread.Sleep(200);
                string[] cmds;
                try
                {
                    if (!File.Exists(ControlPath)) continue;
                    cmds = File.ReadAllLines(ControlPath);
                    File.Delete(ControlPath);
                }
                catch (IOException)
                {
                    continue;
                }
                lock (sync)
                {
                    foreach (string c in cmds) Control(c.Trim().Split(' '));
                }
            }
        }

        void Control(string[] c)
        {
            int n;
            if (c.Length < 2 || !int.TryParse(c[1], out n) || n < 1 || n > lineCount)
            {
                if (c[0].Length > 0) Console.Error.WriteLine(Usage);
                return;
            }
            Line l = lines[n - 1];
            switch (c[0])
            {
                case "ring": l.state = 2; break;
                case "warn": l.state = 5; break;
                case "call":
                    l.state = c.Length > 2 && c[2] == "out" ? 4 : 3;
                    l.start = Now;
                    l.digits = c.Length > 3 ? c[3] : "";
                    l.audio = int.Parse(set["audio"]);
                    l.path = sdState == 3 ? string.Format("RECORDER/line{0}/{1:yyMMdd_HHmmss}.wav", n, l.start) : "";
                    break;
                case "end":
                    if ((l.state == 3 || l.state == 4) && l.path != "") Finish(n, l);
                    lines[n - 1] = new Line();
                    break;
                default: Console.Error.WriteLine(Usage); break;
            }
        }

        /// <summary>
        /// Writes the recording, adds its row to LOG.HTM and a record to the history.
        /// </summary>
        void Finish(int n, Line l)
        {
            int seconds = (int)Math.Max(1, (Now - l.start).TotalSeconds);
            string full = Path.Combine(card, l.path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            short[] s = Samples(n, seconds * 8000, 0);
            byte[] data = l.audio == 1 ? s.Select(ALaw).ToArray() : (l.audio == 2 ? Ima(s) : s.SelectMany(BitConverter.GetBytes).ToArray());
            // The format tag, bytes a second, block size and bits of PCM, A-law and IMA ADPCM; the
            // compressed ones carry the extra fmt size (IMA: samples a block) and a fact chunk.
            int[] tag = { 1, 6, 0x11 }, rate = { 16000, 8000, 8000 * ImaBlock / ImaSamplesPerBlock }, align = { 2, 1, ImaBlock }, bits = { 16, 8, 4 };
            using (BinaryWriter w = new BinaryWriter(File.Create(full)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(0); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(l.audio == 0 ? 16 : (l.audio == 1 ? 18 : 20)); w.Write((short)tag[l.audio]); w.Write((short)1); w.Write(8000);
                w.Write(rate[l.audio]); w.Write((short)align[l.audio]); w.Write((short)bits[l.audio]);
                if (l.audio == 1) w.Write((short)0);
                if (l.audio == 2) { w.Write((short)2); w.Write((short)ImaSamplesPerBlock); }
                if (l.audio != 0) { w.Write(Encoding.ASCII.GetBytes("fact")); w.Write(4); w.Write(s.Length); }
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(data.Length); w.Write(data);
                w.Seek(4, SeekOrigin.Begin);
                w.Write((int)w.BaseStream.Length - 8);
            }
            int size = (int)new FileInfo(full).Length;
            // The log table takes no spaces in the line cell.
            string id = set["name(" + (n - 1) + ")"].Replace(" ", "");
            bool incoming = l.state == 3;
            string rel = l.path.Substring("RECORDER/".Length);
            string log = Path.Combine(RecorderDir, "LOG.HTM");
            string html = File.Exists(log) ? File.ReadAllText(log, enc) :
                "<HTML>\r\n<HEAD><META http-equiv=\"content-type\" content=\"text/html; charset=windows-1251\"><TITLE>Recorder Log</TITLE></HEAD>\r\n<BODY>\r\n<TABLE BORDER=\"1\">\r\n" +
                "<TR><TH>Линия</TH><TH>Исх/вх</TH><TH>Дата и время</TH><TH>Продолжительность</TH><TH>Номер</TH><TH>Файл</TH><TH>Размер</TH></TR>\r\n</TABLE>\r\n</BODY>\r\n</HTML>\r\n";
            string row = string.Format("<TR><TD>{0}</TD><TD>{1}</TD><TD>{2}</TD><TD>{3:hh\\:mm\\:ss}</TD><TD>{4}&nbsp;</TD><TD><A HREF=\"{5}\">{6}</A></TD><TD>{7}</TD></TR>\r\n",
                id, incoming ? "Вх" : "Исх", l.start.ToString(DateFormat, CultureInfo.InvariantCulture), TimeSpan.FromSeconds(seconds), l.digits, rel, Path.GetFileName(rel), size);
            int end = html.LastIndexOf("</TABLE>", StringComparison.OrdinalIgnoreCase);
            File.WriteAllText(log, html.Insert(end < 0 ? html.Length : end, row), enc);
            history.Add(string.Format("id=\"{0}\",incoming={1},start={2},length={3},size={4},digits=\"{5}\",path=\"{6}\"",
                id, incoming ? 1 : 0, l.start.ToString(DateFormat, CultureInfo.InvariantCulture), seconds, size, l.digits, l.path));
        }
    }
}
