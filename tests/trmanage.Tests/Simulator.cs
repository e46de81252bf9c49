using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace trmanage.Tests
{
    /// <summary>
    /// Starts the simulated recorder of stubs/ behind /dev/ttyACM0 with a fresh card folder, or,
    /// for the error paths, a bare pty pair whose far end the test answers itself.
    /// </summary>
    sealed class Simulator : IDisposable
    {
        public const string Port = "/dev/ttyACM0";
        public readonly string Card;
        private readonly Process socat;

        public static string Root
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
                return d;
            }
        }

        private Simulator(string card, string far)
        {
            Card = card;
            Directory.CreateDirectory(Card);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ",raw,echo=0 " + far) { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        private static string NewCard()
        {
            return Path.Combine(Path.GetTempPath(), "trm-card-" + Guid.NewGuid().ToString("N"));
        }

        public static Simulator Start(string options = "")
        {
            string exe = Path.Combine(Root, "stubs/recsim/bin/Release/recsim.exe");
            string card = NewCard();
            return new Simulator(card, "EXEC:\"mono " + exe + " --card " + card + (options.Length > 0 ? " " + options : "") + "\"");
        }

        public static Simulator StartBare(string farLink)
        {
            Simulator s = new Simulator(NewCard(), "pty,link=" + farLink + ",raw,echo=0");
            for (int i = 0; i < 50 && !File.Exists(farLink); i++) Thread.Sleep(100);
            return s;
        }

        /// <summary>
        /// Connects, retrying while the simulator is still starting.
        /// </summary>
        public REC8CDCInterface Connect(string password = "5678")
        {
            REC8CDCInterface cdc = new REC8CDCInterface();
            cdc.Password = password;
            for (int i = 0; i < 20 && !cdc.Connect(); i++) Thread.Sleep(250);
            return cdc;
        }

        /// <summary>
        /// Hands a line to the simulator's control file and waits until it has been taken.
        /// </summary>
        public void Control(string line)
        {
            string p = Path.Combine(Card, "CONTROL.TXT");
            File.AppendAllText(p, line + "\n");
            for (int i = 0; i < 50 && File.Exists(p); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
            for (int i = 0; i < 50 && File.Exists(Port); i++) Thread.Sleep(100);
            Directory.Delete(Card, true);
        }
    }
}
