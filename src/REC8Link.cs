/*
 * Declares plain data types for a recorder device: enums for its settings and states, structs
 * holding settings and runtime status, a file-transfer progress callback and a sync progress
 * record. Nothing here has behaviour. Other code fills these values and reads them back.
 */
using System;

namespace trmanage
{
    /// <summary>
    /// Each enum member has an explicit number, so casting to and from int keeps the same value
    /// even if members are reordered.
    /// </summary>
    public enum REC8PasswordLevel
    {
        Bad = 0,
        Level1 = 1,
        Level2 = 2,
    };
    public enum REC8DeviceMode
    {
        Disconnected = 0,
        Program = 1,
        Boot = 2,
    };
    public enum REC8WarningSetting
    {
        Off = 0,
        Tone = 1,
        Message = 2,
    };
    public enum REC8AGCSetting
    {
        Off = 0,
        On = 1
    };
    public enum REC8IPStaticSetting
    {
        Off = 0,
        On = 1,
    };
    public enum REC8AudioSetting
    {
        WavPCM = 0,
        WavAlaw = 1,
        WavIMA = 2,
    };
    public enum REC8ContSetting
    {
        Off = 0,
        On = 1,
    };
    public enum REC8CallerIDSetting
    {
        Off = 0,
        ActiveAON = 1,
        PassiveAON = 2,
        FSK = 3,
        DTMF = 4,
    };
    public enum REC8LineState
    {
        NotConnected = 0,
        Onhook = 1,
        Ringing = 2,
        Incoming = 3,
        Outgoing = 4,
        PlayWarning = 5,
        AltIdle = 6,
        AltRec = 7,
    };
    /// <summary>
    /// Holds the runtime state of one line. REC8RuntimeInfo.lines holds one of these for each line.
    /// </summary>
    public struct REC8LineRuntimeInfo
    {
        public REC8LineState state;
        public string id;
        public DateTime start;
        public string digits;
        public string path;
    };
    public enum REC8SDState
    {
        Removed = 0,
        Damaged = 1,
        Busy = 2,
        OK = 3,
    } ;
    /// <summary>
    /// Addresses appear twice: as IPAddress values (ipaddr, netmask, gw) and as strings (cip,
    /// cnetmask, cgw). Nothing here keeps the two forms in step.
    /// </summary>
    public struct REC8NetSettings
    {
        public bool implemented;
        public REC8IPStaticSetting ipstatic;
        public System.Net.IPAddress ipaddr;
        public System.Net.IPAddress netmask;
        public System.Net.IPAddress gw;
        public string login;
        public string pwd;
        public string cmac;
        public string cip;
        public string cnetmask;
        public string cgw;
    } ;
    public struct REC8AltSettings
    {
        public REC8AGCSetting agc;
        public REC8AudioSetting audio;
        public REC8ContSetting cont_mode;
        public int size_min;
        public int pause_s;
        public int add_gain_in;
        public int thr;
    }
    /// <summary>
    /// names and the nested structs hold plain data, but names is an array. Copying this struct
    /// copies only the array reference, so edits to names show in both copies.
    /// </summary>
    public struct REC8Settings
    {
        public string sn;
        public string version;
        public int lines;
        public REC8AGCSetting agc;
        public REC8AudioSetting audio;
        public REC8CallerIDSetting CallerID;
        public REC8WarningSetting warning;
        public string pass1;
        public int line_add_gain_in;
        public REC8AltSettings aux;
        public REC8AltSettings mic;
        public string[] names;
        public REC8NetSettings net;
    };
    /// <summary>
    /// The three cluster counts are stored as separate ints, so any free or total space has to be
    /// worked out by the caller.
    /// </summary>
    public struct REC8RuntimeInfo
    {
        public REC8SDState SDState;
        public bool board1;
        public bool board2;
        public int sectors_per_cluster;
        public int total_clusters;
        public int free_clusters;
        public DateTime time;
        public TimeSpan correction;
        public REC8LineRuntimeInfo[] lines;
    };

    /// <summary>
    /// Receives the bytes sent so far and the total size of the transfer.
    /// </summary>
    public delegate void REC8FileTransferProgress(int TransferredBytes, int TotalBytes);

    /// <summary>
    /// Reports progress through a named item as a count out of a total.
    /// </summary>
    public struct SyncProgress
    {
        public string name;
        public int count;
        public int total;
    };
}
