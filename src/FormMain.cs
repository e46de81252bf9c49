/*
 * Runs the main window of a desktop tool for an eight-line call recorder reached through cdc. It
 * connects to the device and polls its state every second through timer1. It shows the line states
 * in lvState and three record logs in virtual list views: one from the device, one kept in a PC
 * folder, and one from an SD card read in a drive. File transfers and sync run on
 * BackgroundWorkers while the shared formProgress dialog is shown modally. Each worker's
 * completion handler sets that dialog's DialogResult, which closes it and returns control to the
 * caller. After nearly every action, DisplayREC8State rebuilds menus, toolbar, status labels and
 * tab pages from cdc.DeviceMode, cdc.PasswordLevel, runtimeInfo and SDMounted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;


using NAudio.Wave;

namespace trmanage
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Link to the device; every device call goes through it. Most catch blocks in this class
        /// call its Disconnect on any exception before showing the message.
        /// </summary>
        private REC8CDCInterface cdc;
        /// <summary>
        /// Folder under the user's temp path, always ending in a backslash. Downloaded recordings,
        /// LOG.HTM and WARNING.WAV are cached here, and the whole folder is deleted when the form
        /// is disposed.
        /// </summary>
        private string TempPath;
        /// <summary>
        /// Last state read with cdc.GetState, set in Connect and on each tick. DisplayREC8State
        /// reads it only in the connected branch, so it is not read before the first successful
        /// Connect.
        /// </summary>
        private REC8RuntimeInfo runtimeInfo;
        /// <summary>
        /// Records known on the device. They are filled from LOG.HTM at connect and extended with
        /// history entries on each tick that sees a recording end.
        /// </summary>
        private REC8Log logDevice;
        /// <summary>
        /// Records already copied to the PC folder, stored back to LOG.HTM there after every sync.
        /// </summary>
        private REC8Log logPC;
        /// <summary>
        /// Records read from LOG.HTM on a mounted SD card; used only while SDMounted is true.
        /// </summary>
        private REC8Log logSD;
        /// <summary>
        /// Drive picked in MountSDCard. Its Name is the root, such as "E:\", so paths add
        /// "RECORDER\" directly after it.
        /// </summary>
        private DriveInfo SDDrive;
        private bool SDMounted;
        /// <summary>
        /// Maps each REC8LineState to the text in lvState's status column. A state not added in
        /// Construct gives null text.
        /// </summary>
        private System.Collections.Hashtable hashLineStatePresentation;
        private bool MonitorEnabled;
        /// <summary>
        /// Line number from 1 to 8, used as MonitorItems[MonitorLine - 1]. It only means something
        /// while MonitorEnabled is true.
        /// </summary>
        private int MonitorLine;
        /// <summary>
        /// One menu item per device line, appended to monitorMenuStrip after the Off item and its
        /// separator.
        /// </summary>
        private ToolStripMenuItem[] MonitorItems;
        private ToolTip tip;
        /// <summary>
        /// The one progress dialog used by downloads, uploads, sync and firmware loading. It is
        /// reused, so callers restore any text, Aux bar or Cancel button they change.
        /// </summary>
        private FormProgress formProgress;
        /// <summary>
        /// Settings dialog created once and reused. tsSettings_Click removes tab pages for each
        /// opening and re-adds all five in a fixed order afterwards.
        /// </summary>
        private FormSettings formSettings;
        private FormSDDriveSelect formSDDriveSelect;
        /// <summary>
        /// Guards Sync against starting twice. Sync can be started from the toolbar, from Connect
        /// and from timer1_Tick, and it pumps messages while its dialog is shown.
        /// </summary>
        private bool SyncInProgress;

        /// <summary>
        /// Shared body of both constructors; args is null for the parameterless one. It builds the
        /// forms, the monitor menu, the temp folder and the placeholder line rows, then draws the
        /// first layout.
        /// </summary>
        private void Construct(string[] args)
        {
            InitializeComponent();
            cdc = new REC8CDCInterface();
            // Initial connection password. When the device rejects it, Connect asks the user for
            // another one.
            cdc.Password = "5678";
            logDevice = new REC8Log();
            logPC = new REC8Log();
            logSD = new REC8Log();
            formProgress = new FormProgress();
            components.Add(formProgress);
            formSettings = new FormSettings();
            // The serial number box stays read-only unless "-setsn" is among the arguments; the
            // first match ends the scan.
            formSettings.textSN.ReadOnly = true;
            if (args != null)
            {
                foreach(string arg in args)
                {
                    if (arg == "-setsn") 
                    {
                        formSettings.textSN.ReadOnly = false; 
                        break;
                    }
                }
            }
            
            // These handlers act on the device directly while the settings dialog is still open,
            // apart from its OK/Cancel result.
            formSettings.btnPasswords.Click += new EventHandler(ChangePasswordsHandler);
            formSettings.btnClock.Click += new EventHandler(TimeSyncHandler);
            formSettings.btnFirmware.Click += new EventHandler(LoadFirmwareHandler);
            // Clicking the firmware button ends the settings dialog with Abort once its handler
            // returns. tsSettings_Click then skips saving, because it saves only on OK.
            formSettings.btnFirmware.DialogResult = DialogResult.Abort;
            formSettings.btnReset.Click += new EventHandler(ResetHandler);
            // Added to components, so these forms are disposed together with the main form.
            components.Add(formSettings);
            formSDDriveSelect = new FormSDDriveSelect();
            components.Add(formSDDriveSelect);
            // Deletes the temp cache when the form goes away.
            this.Disposed += new EventHandler(FormMain_Disposed);
            MonitorEnabled = false;
            menuMonitorOff.Checked = true;
            MonitorItems = new ToolStripMenuItem[8];
            // Items start as "Линия 1" to "Линия 8" with a shared click handler. MonitorItem_Click
            // finds the line by comparing sender with each item.
            for (int i = 0; i < 8; i++) 
            {
                MonitorItems[i] = new ToolStripMenuItem("Линия " + (i + 1).ToString(), null, new EventHandler(MonitorItem_Click));
                MonitorItems[i].AutoToolTip = false;
                MonitorItems[i].ToolTipText = "Включить прослушивание линии " + (i + 1).ToString();
            }
            // These suffixes show only until the first connected redraw, which replaces every
            // item's text with the id the device reports.
            MonitorItems[0].Text += "/AUX";
            MonitorItems[1].Text += "/MIC";
            ddbMonitor.DropDownDirection = ToolStripDropDownDirection.BelowLeft;
            // Appended after Off and the separator, so the line items sit at indices 2 to 9 of
            // monitorMenuStrip.
            monitorMenuStrip.Items.AddRange(MonitorItems);
            TempPath = Path.GetTempPath() + "REC8\\";
            // Created at start so later downloads can write into it without checking.
            if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);
            hashLineStatePresentation = new System.Collections.Hashtable();
            hashLineStatePresentation.Add(REC8LineState.Incoming, "Входящий");
            hashLineStatePresentation.Add(REC8LineState.NotConnected, "Не подключена");
            hashLineStatePresentation.Add(REC8LineState.Onhook, "Свободна");
            hashLineStatePresentation.Add(REC8LineState.Outgoing, "Исходящий");
            hashLineStatePresentation.Add(REC8LineState.Ringing, "Звонок");
            hashLineStatePresentation.Add(REC8LineState.PlayWarning, "Предупреждение о записи");
            hashLineStatePresentation.Add(REC8LineState.AltIdle, "Ожидание");
            hashLineStatePresentation.Add(REC8LineState.AltRec, "Запись");
            // Eight placeholder rows for the lines. Once connected, DisplayREC8State trims them to
            // the boards present and rewrites them.
            for (int i = 0; i < 8; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { 
                    (i + 1).ToString(), "Не подключена", "", "", "", "" });
                lvState.Items.Add(item);
            }
            // DoubleBuffered is a protected property of ListView, so it is set through reflection.
            // Buffering keeps the once-a-second rewrite of these rows from flickering.
            typeof(ListView).InvokeMember("DoubleBuffered", 
                BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic, 
                null, lvState, new object[] { true });
            tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 1000;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            // Second argument is the text shown on hover.
            tip.SetToolTip(lvState, "Состояние линий");
            tip.SetToolTip(lvLogDevice, "Записи на SD карте");
            // The PC tab exists only while saving to the PC is enabled. LoadPCLog reads LOG.HTM
            // from PCFolder, or creates it when it cannot be read.
            if(Properties.Settings.Default.SaveToPC)
            {
                LoadPCLog();
            }
            else
            {
                tabLog.TabPages.Remove(pagePC);
            }
            SyncInProgress = false;
            SDMounted = false;
            // Draws the first layout from cdc's current mode and the flags set just above.
            DisplayREC8State();
        }

        public FormMain()
        {
            // Same as starting without command-line arguments.
            Construct(null);
        }

        public FormMain(string[] args)
        {
            Construct(args);
        }

        /// <summary>
        /// Redraws the whole window from current state. The first branch covers a missing device or
        /// a rejected password, and offers PC and SD-card work only. The second branch covers a
        /// device in Program mode with an accepted password, and shows lines, device log and
        /// monitoring according to the password level.
        /// </summary>
        private void DisplayREC8State()
        {
            // The second half reduces to Program mode with a Bad password; either case takes the
            // offline layout.
            if (cdc.DeviceMode != REC8DeviceMode.Program || 
                (cdc.DeviceMode == REC8DeviceMode.Program && cdc.PasswordLevel == REC8PasswordLevel.Bad))
            {
                menuConnect.Enabled = true;
                menuLoad.Enabled = false;
                menuSave.Enabled = false;
                menuMonitor.Enabled = false;
                menuSettings.Enabled = true;
                tsConnect.Checked = false;
                menuConnect.Checked = false;
                tsLoad.Enabled = false;
                tsSave.Enabled = false;
                tsSettings.Enabled = true;
                ddbMonitor.Enabled = false;
                lblDeviceTime.Visible = false;
                splitContainer1.Visible = true;
                // The upper pane holds line states and the monitor player, which mean nothing
                // offline, so it is collapsed.
                splitContainer1.Panel1Collapsed = true;
                if (tabLog.TabPages.IndexOf(pageDevice) >= 0) tabLog.TabPages.Remove(pageDevice);
                if (Properties.Settings.Default.SaveToPC)
                {
                    if (tabLog.TabPages.IndexOf(pagePC) < 0) tabLog.TabPages.Add(pagePC);
                }
                // An SD card can be opened only while offline; the connected branch disables this
                // button and drops any mounted card.
                tsMountSD.Enabled = true;
                if (SDMounted)
                {
                    tsMountSD.Checked = true;
                    if (tabLog.TabPages.IndexOf(pageSD) < 0) tabLog.TabPages.Add(pageSD);
                    // Sync copies SD records into the PC folder, so it is offered only when saving
                    // to the PC is on.
                    menuSync.Enabled = Properties.Settings.Default.SaveToPC;
                    tsSync.Enabled = menuSync.Enabled;
                    menuSync.ToolTipText = "Синхронизировать записи на SD карте и на компьютере";
                    tsSync.ToolTipText = menuSync.ToolTipText;
                    lblConnection.Text = string.Format("Открыта SD карта ({0})", SDDrive.Name);
                    lblConnection.ToolTipText = string.Format("Извлеченная из устройства карта находится в приводе {0}", SDDrive.Name);
                    lblSDState.Visible = true;
                    // Integer percentage in long arithmetic. Example: 3,000,000,000 free of
                    // 8,000,000,000 total gives 300,000,000,000 / 8,000,000,000 = 37, with the
                    // fraction dropped.
                    lblSDState.Text = string.Format("SD карта: {0}% свободно, {1} записей", 
                        SDDrive.TotalFreeSpace * 100 / SDDrive.TotalSize, logSD.Count);
                    lblSDState.ToolTipText = string.Format("Всего: {0:N0} байт\r\nСвободно: {1:N0} байт", 
                        SDDrive.TotalSize, SDDrive.TotalFreeSpace);
                }
                else
                {
                    tsMountSD.Checked = false;
                    if (tabLog.TabPages.IndexOf(pageSD) >= 0) tabLog.TabPages.Remove(pageSD);
                    menuSync.Enabled = false;
                    tsSync.Enabled = false;
                    menuSync.ToolTipText = "";
                    tsSync.ToolTipText = menuSync.ToolTipText;
                    // Reaching here in Program mode means the password was rejected.
                    if (cdc.DeviceMode == REC8DeviceMode.Program)
                    {
                        lblConnection.Text = "Неверный пароль";
                        lblConnection.ToolTipText = "Неверный пароль подключения";
                    }
                    else
                    {
                        lblConnection.Text = "Не подключено";
                        lblConnection.ToolTipText = "Устройство не подключено";
                    }
                    lblSDState.Visible = false;
                }
            }
            else
            {
                splitContainer1.Visible = true;
                splitContainer1.Panel1Collapsed = false;
                if (tabLog.TabPages.IndexOf(pageSD) >= 0) tabLog.TabPages.Remove(pageSD);
                // Connecting to the device drops any mounted SD card; its tab is removed above.
                SDMounted = false;
                tsMountSD.Checked = false;
                tsMountSD.Enabled = false;
                // Level1 is restricted access: no downloads, monitoring or sync, but settings can
                // still be opened. Level2 is full access.
                switch (cdc.PasswordLevel)
                {
                    case REC8PasswordLevel.Level1:
                        menuLoad.Enabled = false;
                        menuSave.Enabled = false;
                        menuMonitor.Enabled = false;
                        ddbMonitor.Enabled = false;
                        monitorMenuStrip.Enabled = false;
                        lineMonitorMenuItem.Enabled = false;
                        logMenuStrip.Enabled = false;
                        menuSync.Enabled = false;
                        tsSync.Enabled = false;
                        menuSync.ToolTipText = "";
                        tsSync.ToolTipText = menuSync.ToolTipText;
                        lblConnection.Text = "Ограниченный доступ";
                        lblConnection.ToolTipText = "Не разрешается:\r\nЗагружать и прослушивать записи с SD карты\r\nПрослушивать сигнал с линии\r\nИзменять пароли";
                        tsSettings.Enabled = true;
                        break;
                    case REC8PasswordLevel.Level2:
                        menuLoad.Enabled = true;
                        menuSave.Enabled = true;
                        menuMonitor.Enabled = true;
                        ddbMonitor.Enabled = true;
                        monitorMenuStrip.Enabled = true;
                        lineMonitorMenuItem.Enabled = true;
                        logMenuStrip.Enabled = true;
                        // Manual sync is offered only when records go to the PC and auto sync is
                        // off. With auto sync on, Connect and timer1_Tick run Sync themselves.
                        menuSync.Enabled = Properties.Settings.Default.SaveToPC && !Properties.Settings.Default.AutoSync;
                        tsSync.Enabled = menuSync.Enabled;
                        menuSync.ToolTipText = "Синхронизировать записи в устройстве и на компьютере";
                        tsSync.ToolTipText = menuSync.ToolTipText;
                        lblConnection.Text = "Подключено";
                        lblConnection.ToolTipText = "Устройство подключено";
                        tsSettings.Enabled = true;
                        break;
                    default:
                        // Any other level leaves every control as it was and skips the rest,
                        // including the tab page loop at the end.
                        return;
                }
                menuSettings.Enabled = true;
                tsConnect.Checked = true;
                menuConnect.Checked = true;
                lblSDState.Visible = true;
                lblDeviceTime.Visible = true;
                splitContainer1.Visible = true;
                // Only the OK case fills the tooltip; the other states change just the label text.
                switch (runtimeInfo.SDState)
                {
                    case REC8SDState.OK:
                        // Example: 1,000 free of 4,000 clusters gives 100,000 / 4,000 = 25. The
                        // 100L keeps the product in long arithmetic.
                        lblSDState.Text = string.Format("SD карта: {0}% свободно, {1} записей", 
                            runtimeInfo.free_clusters * 100L / runtimeInfo.total_clusters, 
                            logDevice.Count);
                        // Bytes are clusters × sectors per cluster × 512 per sector. Example: 4000
                        // × 64 × 512 = 131,072,000. The Int64 cast comes before the multiply so
                        // the product cannot overflow int.
                        lblSDState.ToolTipText = string.Format("Всего: {0:N0} байт\r\nСвободно: {1:N0} байт",
                            (Int64)runtimeInfo.total_clusters * runtimeInfo.sectors_per_cluster * 512,
                            (Int64)runtimeInfo.free_clusters * runtimeInfo.sectors_per_cluster * 512);
                        break;
                    case REC8SDState.Busy:
                        lblSDState.Text = "SD карта: инициализация...";
                        break;
                    case REC8SDState.Damaged:
                        lblSDState.Text = "SD карта неисправна";
                        break;
                    case REC8SDState.Removed:
                        lblSDState.Text = "SD карта отсутствует";
                        break;
                }
                // Load and save need a readable card. The device tab is also removed further down
                // for any state other than OK.
                if (runtimeInfo.SDState != REC8SDState.OK)
                {
                    tsLoad.Enabled = false;
                    tsSave.Enabled = false;
                    menuLoad.Enabled = false;
                    menuSave.Enabled = false;
                }
                for (int i = 0; i < 4; i++) MonitorItems[i].Visible = runtimeInfo.board1;
                for (int i = 4; i < 8; i++) MonitorItems[i].Visible = runtimeInfo.board2;
                for (int i = 0; i < 8; i++)
                {
                    // Items take the line ids the device reports, which also become the texts
                    // shown by ddbMonitor and the player.
                    MonitorItems[i].Text = runtimeInfo.lines[i].id;
                    MonitorItems[i].ToolTipText = "Включить прослушивание " + runtimeInfo.lines[i].id;
                }
                // Keeps the dropdown caption and player label in step with a renamed line.
                if (MonitorEnabled)
                {
                    ddbMonitor.Text = MonitorItems[MonitorLine - 1].Text;
                    realtimePlayer1.Desc = MonitorItems[MonitorLine - 1].Text;
                }
                lblDeviceTime.Text = runtimeInfo.time.ToString();
                if (runtimeInfo.SDState == REC8SDState.OK)
                {
                    // Inserted at index 0 so the device tab stays first, ahead of the PC tab.
                    if (tabLog.TabPages.IndexOf(pageDevice) < 0) tabLog.TabPages.Insert(0, pageDevice);
                }
                else
                {
                    if (tabLog.TabPages.IndexOf(pageDevice) >= 0) tabLog.TabPages.Remove(pageDevice);
                }
                int start = runtimeInfo.board1 ? 0 : 4;
                int end = (runtimeInfo.board1 ? 4 : 0) + (runtimeInfo.board2 ? 4 : 0);
                while (lvState.Items.Count > end ) lvState.Items.RemoveAt(end);
                for (int i = 0; i < end; i++)
                {
                    // Existing rows are reused; a new row is made only when the list is shorter
                    // and is appended below.
                    ListViewItem item = i < lvState.Items.Count ?
                        lvState.Items[i] :
                        new ListViewItem(new string[] { "", "", "", "", "", "" });
                    item.SubItems[0].Text = runtimeInfo.lines[start + i].id;
                    // Status text comes from hashLineStatePresentation.
                    item.SubItems[1].Text = (string)hashLineStatePresentation[runtimeInfo.lines[start + i].state];
                    // State image indices follow ilLineStatus keys. 2 is control_record(1).png for
                    // recording, 1 is control_stop_square.png for idle, 3 is arrow_skip_180.png
                    // for ringing, 4 is exclamation_white.png for the warning message, and 0 is
                    // cross.png for anything else.
                    switch (runtimeInfo.lines[start + i].state)
                    {
                        case REC8LineState.Incoming:
                        case REC8LineState.Outgoing:
                        case REC8LineState.AltRec:
                            // Start and duration use the device clock. A start on the device's
                            // current date shows only the time of day; an older one shows the full
                            // date and time.
                            if (runtimeInfo.time.Date == runtimeInfo.lines[start + i].start.Date)
                                item.SubItems[2].Text = runtimeInfo.lines[start + i].start.TimeOfDay.ToString();
                            else
                                item.SubItems[2].Text = runtimeInfo.lines[start + i].start.ToString();
                            // Elapsed time is device time minus start. Example: start 10:00:00 and
                            // device time 10:02:30 give 00:02:30.
                            item.SubItems[3].Text = (runtimeInfo.time - runtimeInfo.lines[start + i].start).ToString();
                            item.SubItems[4].Text = runtimeInfo.lines[start + i].digits;
                            // Without a usable card the call is not being written, so the file
                            // column says so instead of a name.
                            if (runtimeInfo.SDState == REC8SDState.OK)
                            {
                                item.SubItems[5].Text = Path.GetFileName(runtimeInfo.lines[start + i].path);
                            }
                            else
                            {
                                item.SubItems[5].Text = "Без записи";
                            }
                            item.StateImageIndex = 2;
                            break;
                        case REC8LineState.Onhook:
                        case REC8LineState.AltIdle:
                            item.SubItems[2].Text = "";
                            item.SubItems[3].Text = "";
                            item.SubItems[4].Text = "";
                            item.SubItems[5].Text = "";
                            item.StateImageIndex = 1;
                            break;
                        case REC8LineState.Ringing:
                            item.SubItems[2].Text = "";
                            item.SubItems[3].Text = "";
                            item.SubItems[4].Text = "";
                            item.SubItems[5].Text = "";
                            item.StateImageIndex = 3;
                            break;
                        case REC8LineState.PlayWarning:
                            item.SubItems[2].Text = "";
                            item.SubItems[3].Text = "";
                            item.SubItems[4].Text = "";
                            item.SubItems[5].Text = "";
                            item.StateImageIndex = 4;
                            break;
                        default:
                            item.SubItems[2].Text = "";
                            item.SubItems[3].Text = "";
                            item.SubItems[4].Text = "";
                            item.SubItems[5].Text = "";
                            item.StateImageIndex = 0;
                            break;
                    }
                    // Appends the row only when it was newly made.
                    if (i >= lvState.Items.Count) lvState.Items.Add(item);
                }
            }
            // Mono's TabControl keeps SelectedIndex through TabPages.Remove and Insert without
            // showing the page that then stands at it, so the selected page is shown here.
            foreach (TabPage page in tabLog.TabPages)
            {
                if (page == tabLog.SelectedTab) page.Show(); else page.Hide();
            }
        }

        /// <summary>
        /// Downloads one device file to DestPath while showing formProgress modally. It returns
        /// true only when the dialog ends with OK, which bgwDownload_RunWorkerCompleted sets on
        /// success. quiet suppresses only the "not found" message; an exception disconnects cdc and
        /// always shows its text.
        /// </summary>
        private bool DownloadFile(string SrcPath, string DestPath, bool quiet)
        {
            // Polling is paused while bgwDownload talks to cdc, and resumes as it was.
            bool polling = timer1.Enabled;
            timer1.Enabled = false;
            try
            {
                // A false return is taken to mean the file is not on the card.
                if (cdc.StartDownload(SrcPath, DestPath))
                {
                    formProgress.Desc = "Загрузка файла " + Path.GetFileName(DestPath);
                    bgwDownload.RunWorkerAsync();
                    // ShowDialog blocks here while bgwDownload runs; ProgressChanged updates the
                    // bar meanwhile.
                    switch (formProgress.ShowDialog(this))
                    {
                        case DialogResult.OK: return true;
                        case DialogResult.Cancel:
                            // The user's Cancel closed the dialog. CancelAsync only asks the
                            // worker to stop, and this method returns without waiting for it.
                            bgwDownload.CancelAsync();
                            return false;
                        // Abort, set when the worker failed, and any other result count as
                        // failure.
                        default: return false;
                    }
                }
                else
                {
                    if (!quiet)
                    {
                        MessageBox.Show("Файл " + SrcPath + " не найден. " +
                            "Возможно, он был удален с карты, чтобы освободить место.",
                            "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                cdc.Disconnect();
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns above, so polling comes back in
                // its previous state.
                timer1.Enabled = polling;
            }
        }

        /// <summary>
        /// Pulls the transfer begun by cdc.StartDownload in 64 KiB chunks until DownloadChunk
        /// reports the end. It checks for cancellation before each chunk and reports
        /// cdc.DownloadProgress after each one as the percentage.
        /// </summary>
        private void bgwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            cdc.DownloadChunkSize = 65536;
            bool done;
            do
            {
                // Yields the rest of the time slice to other threads between chunks.
                Thread.Sleep(0);
                try
                {
                    if (bgwDownload.CancellationPending)
                    {
                        // Cancel sets e.Cancelled, so the completion handler leaves the already
                        // closed dialog alone.
                        cdc.AbortDownload();
                        e.Cancel = true;
                        return;
                    }
                    done = cdc.DownloadChunk();
                }
                catch (Exception e2)
                {
                    // A failure ends the transfer with Result false, which the completion handler
                    // turns into Abort.
                    cdc.Disconnect();
                    MessageBox.Show(e2.Message);
                    e.Cancel = false;
                    e.Result = false;
                    return;
                }
                bgwDownload.ReportProgress(cdc.DownloadProgress);
            }
            while (!done);
            e.Cancel = false;
            // Result true is turned into OK, which closes formProgress and makes DownloadFile
            // return true.
            e.Result = true;
        }

        /// <summary>
        /// Also handles bgwUpload's progress.
        /// </summary>
        private void bgwDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            formProgress.Progress = e.ProgressPercentage;
        }

        /// <summary>
        /// Shared by bgwDownload and bgwUpload. Setting DialogResult on the modal formProgress
        /// closes it. A cancelled run sets nothing, because the Cancel button already closed the
        /// dialog.
        /// </summary>
        private void bgwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if((bool)e.Result) formProgress.DialogResult = DialogResult.OK;
                else formProgress.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Same pattern as DownloadFile, in the other direction. A false from StartUpload returns
        /// false without a message.
        /// </summary>
        private bool UploadFile(string SrcPath, string DestPath)
        {
            bool polling = timer1.Enabled;
            timer1.Enabled = false;
            try
            {
                if (cdc.StartUpload(SrcPath, DestPath))
                {
                    formProgress.Desc = "Отправка файла " + Path.GetFileName(SrcPath);
                    bgwUpload.RunWorkerAsync();
                    switch (formProgress.ShowDialog(this))
                    {
                        case DialogResult.OK: return true;
                        case DialogResult.Cancel:
                            bgwUpload.CancelAsync();
                            return false;
                        default: return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                cdc.Disconnect();
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                timer1.Enabled = polling;
            }
        }

        /// <summary>
        /// Same loop as bgwDownload_DoWork, with 16 KiB chunks sent to the device.
        /// </summary>
        private void bgwUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            cdc.UploadChunkSize = 16384;
            bool done;
            do
            {
                Thread.Sleep(0);
                try
                {
                    if (bgwUpload.CancellationPending)
                    {
                        cdc.AbortUpload();
                        e.Cancel = true;
                        return;
                    }
                    done = cdc.UploadChunk();
                }
                catch (Exception e2)
                {
                    cdc.Disconnect();
                    MessageBox.Show(e2.Message);
                    e.Cancel = false;
                    e.Result = false;
                    return;
                }
                bgwUpload.ReportProgress(cdc.UploadProgress);
            }
            while (!done);
            e.Cancel = false;
            e.Result = true;
        }

        /// <summary>
        /// Polls the device once per tick (1000 ms in the designer) while in Program mode. It reads
        /// the new state, feeds monitoring audio to the player, and detects finished recordings so
        /// it can pull history and, if set, auto-sync. Every tick ends with a redraw.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (cdc.DeviceMode == REC8DeviceMode.Program)
                {
                    REC8RuntimeInfo newInfo = cdc.GetState();
                    if (MonitorEnabled)
                    {
                        // Samples read since the last tick go to the real-time player.
                        int[] samples = cdc.GetMonitoringData();
                        realtimePlayer1.AddSamples(samples, 0, samples.Length);
                    }

                    bool HistoryChanged = false;
                    for (int i = 0; !HistoryChanged & i < runtimeInfo.lines.Length; i++)
                    {
                        switch (runtimeInfo.lines[i].state)
                        {
                            case REC8LineState.Incoming:
                            case REC8LineState.Outgoing:
                            case REC8LineState.AltRec:
                                if (newInfo.lines[i].state != runtimeInfo.lines[i].state &&
                                    runtimeInfo.lines[i].path != "") HistoryChanged = true;
                                break;
                        }
                    }

                    // Replaced only after the comparison, which needs the previous states.
                    runtimeInfo = newInfo;

                    if (HistoryChanged)
                    {
                        // While an auto sync is running the history is left on the device; the
                        // finally block still redraws.
                        if (Properties.Settings.Default.SaveToPC &&
                            Properties.Settings.Default.AutoSync &&
                            SyncInProgress) return;

                        // Reading the history also clears it on the device. The entries are
                        // appended and the log is re-sorted, after which the list size is reset
                        // and the visible rows are re-requested.
                        REC8LogEntry[] History = cdc.GetAndClearHistory();
                        logDevice.AddRange(History);
                        logDevice.Sort();
                        lvLogDevice.VirtualListSize = logDevice.Count;
                        lvLogDevice.Invalidate();
                        lvLogDevice.Update();

                        if (Properties.Settings.Default.SaveToPC && Properties.Settings.Default.AutoSync && !SyncInProgress)
                        {
                            // Only the new entries are synced here, not the whole device log.
                            REC8Log logToSync = new REC8Log();
                            logToSync.AddRange(History);
                            // Sync restores the timer to the state it finds, so polling is
                            // disabled first and re-enabled after it.
                            timer1.Enabled = false;
                            Sync(logToSync);
                            timer1.Enabled = true;
                        }
                    }
                }
            }
            catch (REC8CDCBadInputException)
            {
                //замалчиваем
            }
            catch (Exception e2)
            {
                // Any other error stops polling and disconnects. A REC8CDCBadInputException,
                // caught above, only skips the rest of this tick.
                timer1.Enabled = false;
                cdc.Disconnect();
                MessageBox.Show(e2.Message);
            }
            finally
            {
                // Redraws even after an error, so a disconnect shows at once.
                DisplayREC8State();
            }
        }

        /// <summary>
        /// Any mode other than Disconnected, including Boot, leads to a disconnect.
        /// </summary>
        private void tsConnect_Click(object sender, EventArgs e)
        {
            if (cdc.DeviceMode == REC8DeviceMode.Disconnected)
            {
                Connect();
            }
            else
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Returns the local path of the selected device record's file, downloading it only when no
        /// cached copy of the right size exists. Example: with entry.path D1\F1.WAV and name
        /// F1.WAV, the cache is TempPath\D1\F1.WAV and the source is RECORDER/D1\F1.WAV. It returns
        /// null when nothing is selected, the path is empty, the path leaves TempPath, or the
        /// download fails.
        /// </summary>
        private string DownloadSelectedFile()
        {
            ListView.SelectedIndexCollection selectedIndices = lvLogDevice.SelectedIndices;
            if (selectedIndices.Count > 0)
            {
                REC8LogEntry entry = logDevice[selectedIndices[0]];
                if (entry.path != "")
                {
                    string LocalPath = TempPath + Path.GetDirectoryName(entry.path) + "\\";
                    // Both the folder and the final file must resolve inside TempPath; a path
                    // whose ".." parts climb out of it gives null.
                    if (!IsInsideFolder(TempPath, LocalPath) ||
                        !IsInsideFolder(TempPath, LocalPath + entry.name)) return null;
                    if (!Directory.Exists(LocalPath)) Directory.CreateDirectory(LocalPath);
                    LocalPath += entry.name;
                    bool NeedDownload = true;
                    // A cached copy whose length equals entry.size is reused without contacting
                    // the device.
                    if (File.Exists(LocalPath))
                    {
                        using (FileStream f = File.OpenRead(LocalPath))
                        {
                            NeedDownload = f.Length != entry.size;
                        }
                    }
                    if (NeedDownload)
                    {
                        // quiet is false, so a missing file is reported to the user.
                        if (!DownloadFile("RECORDER/" + entry.path, LocalPath, false)) return null;
                    }
                    return LocalPath;
                }
            }
            return null;
        }

        /// <summary>
        /// Tells whether path resolves inside folder. Both are normalized with GetFullPath and
        /// compared case-insensitively against folder plus a trailing backslash. Example: folder
        /// C:\Rec and path C:\Rec\..\Other\f.wav give C:\Other\f.wav, which does not start with
        /// C:\Rec\, so false. The trailing backslash also keeps C:\RecX from matching. Any
        /// exception from an invalid path gives false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                // A null folder becomes "", which resolves to the root of the current drive.
                string baseFolder = folder ?? "";
                string root = Path.GetFullPath(baseFolder.EndsWith("\\") ? baseFolder : baseFolder + "\\");
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void FormMain_Disposed(object sender, EventArgs e)
        {
            // Removes the whole cache, including downloaded recordings and the cached warning
            // file.
            Directory.Delete(TempPath, true);
        }

        /// <summary>
        /// Switches live listening to line, numbered 1 to 8. Picking the line already monitored
        /// does nothing; another line stops the old one first. On any failure, monitoring is turned
        /// off and cdc disconnected.
        /// </summary>
        private void EnableMonitor(int line)
        {
            try
            {
                if (MonitorEnabled)
                {
                    if (MonitorLine == line) return;
                    cdc.StopMonitoring();
                    realtimePlayer1.Stop();
                    MonitorItems[MonitorLine - 1].Checked = false;
                }
                else
                {
                    // Set before StartMonitoring, so a failure below is rolled back by
                    // DisableMonitor in the catch.
                    MonitorEnabled = true;
                }
                MonitorLine = line;
                cdc.StartMonitoring(line);
                realtimePlayer1.Start();
                MonitorItems[MonitorLine - 1].Checked = true;
                ddbMonitor.Text = MonitorItems[MonitorLine - 1].Text;
                realtimePlayer1.Desc = MonitorItems[MonitorLine - 1].Text;
                menuMonitorOff.Checked = false;
            }
            catch (Exception e)
            {
                DisableMonitor();
                cdc.Disconnect();
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Stops listening on the device and resets the menu, caption and player label. The finally
        /// block resets them even when StopMonitoring throws. When nothing is monitored it only
        /// resets the labels and the Off check, which is how Connect uses it.
        /// </summary>
        private void DisableMonitor()
        {
            try
            {
                if (MonitorEnabled)
                {                    
                    cdc.StopMonitoring();
                }
            }
            catch (Exception e)
            {
                cdc.Disconnect();
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (MonitorEnabled)
                {
                    realtimePlayer1.Stop();
                    MonitorEnabled = false;
                    MonitorItems[MonitorLine - 1].Checked = false;
                }
                menuMonitorOff.Checked = true;
                ddbMonitor.Text = menuMonitorOff.Text;
                realtimePlayer1.Desc = "Прослушивание отключено";
            }
        }

        private void menuMonitorOff_Click(object sender, EventArgs e)
        {
            DisableMonitor();
        }

        /// <summary>
        /// The sender is matched by reference, and its index plus one is the line number.
        /// </summary>
        private void MonitorItem_Click(object sender, EventArgs e)
        {
            for(int i = 0; i < MonitorItems.Length; i++)
            {
                if (MonitorItems[i] == sender)
                {
                    EnableMonitor(i + 1);
                    break;
                }
            }
        }

        /// <summary>
        /// Fills one row of a virtual list view from log. VirtualListSize is reset to log.Count on
        /// each call, so the list follows changes to the log. An index past the end, requested with
        /// a stale size, gets a row of "?" marks.
        /// </summary>
        private void GetLogVirtualItem(REC8Log log, ListView lv, RetrieveVirtualItemEventArgs e)
        {
            lv.VirtualListSize = log.Count;
            if (e.ItemIndex < log.Count)
            {
                string[] entries = new string[7];
                entries[0] = log[e.ItemIndex].id;
                entries[1] = log[e.ItemIndex].incoming ? "Входящий" : "Исходящий";
                // Unlike lvState, the date shown is relative to the PC clock: a record from today
                // shows only its time of day.
                entries[2] = DateTime.Now.Date == log[e.ItemIndex].start.Date ?
                    log[e.ItemIndex].start.TimeOfDay.ToString() :
                    log[e.ItemIndex].start.ToString();
                entries[3] = log[e.ItemIndex].duration.ToString();
                entries[4] = log[e.ItemIndex].digits;
                entries[5] = log[e.ItemIndex].name;
                entries[6] = log[e.ItemIndex].size.ToString();
                e.Item = new ListViewItem(entries);
            }
            else
            {
                string[] entries = new string[7];
                entries[0] = "?";
                entries[1] = "?";
                entries[2] = "?";
                entries[3] = "?";
                entries[4] = "?";
                entries[5] = "?";
                entries[6] = "?";
                e.Item = new ListViewItem(entries);
            }
        }

        /// <summary>
        /// Each of the three lists reads from its own log through the same helper.
        /// </summary>
        private void lvLogDevice_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            GetLogVirtualItem(logDevice, lvLogDevice, e);
        }

        private void lvLogPC_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            GetLogVirtualItem(logPC, lvLogPC, e);
        }

        private void lvLogSD_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            GetLogVirtualItem(logSD, lvLogSD, e);
        }

        /// <summary>
        /// Sorts the log of the selected tab by the clicked column. The columns are line,
        /// direction, date, duration, number, file and size, in designer order.
        /// </summary>
        private void lvLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            REC8Log log;
            ListView lv;
            if (tabLog.SelectedTab == pageDevice)
            {
                log = logDevice;
                lv = lvLogDevice;
            }
            else if (tabLog.SelectedTab == pagePC)
            {
                log = logPC;
                lv = lvLogPC;
            }
            else if (tabLog.SelectedTab == pageSD)
            {
                log = logSD;
                lv = lvLogSD;
            }
            else return;
            REC8LogCompareMethod how;
            switch (e.Column)
            {
                case 0: how = REC8LogCompareMethod.ById; break;
                case 1: how = REC8LogCompareMethod.ByDirection; break;
                case 2: how = REC8LogCompareMethod.ByStart; break;
                case 3: how = REC8LogCompareMethod.ByDuration; break;
                case 4: how = REC8LogCompareMethod.ByDigits; break;
                case 5: how = REC8LogCompareMethod.ByName; break;
                case 6: how = REC8LogCompareMethod.BySize; break;
                default: return;
            }
            // Clicking the column already sorted ascending reverses it; any other click sorts
            // ascending. Example: sorted ById ascending, clicking column 0 gives descending, and a
            // third click gives ascending again.
            bool reversed = log.SortedBy == how && !log.Reversed;
            log.Sort(how, reversed);
            // The view holds no data of its own, so it is invalidated to request every visible row
            // again.
            lv.Invalidate();
            lv.Update();
        }

        /// <summary>
        /// Also runs on tabLog.Enter. Loading from the device tab also needs full access. Save and
        /// the two menu items follow tsLoad.
        /// </summary>
        private void lvLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabLog.SelectedTab == pageDevice)
                tsLoad.Enabled = (cdc.PasswordLevel == REC8PasswordLevel.Level2 && lvLogDevice.SelectedIndices.Count > 0);
            else if (tabLog.SelectedTab == pagePC)
                tsLoad.Enabled = lvLogPC.SelectedIndices.Count > 0;
            else if (tabLog.SelectedTab == pageSD)
                tsLoad.Enabled = lvLogSD.SelectedIndices.Count > 0;
            else tsLoad.Enabled = false;
            tsSave.Enabled = tsLoad.Enabled;
            menuLoad.Enabled = tsLoad.Enabled;
            menuSave.Enabled = tsSave.Enabled;
        }

        /// <summary>
        /// Under Mono a list that is resized or refilled while its page is hidden shows no column
        /// headers until it is laid out again, which EndUpdate does when the page shows. A page
        /// being taken out of tabLog reports a change too, while tabLog is still updating its
        /// selection; it is left alone.
        /// </summary>
        private void pageLog_VisibleChanged(object sender, EventArgs e)
        {
            TabPage page = (TabPage)sender;
            if (!page.Visible || page.Parent == null) return;
            // Each log page holds exactly one control, its list.
            ListView list = (ListView)page.Controls[0];
            list.BeginUpdate();
            list.EndUpdate();
        }

        /// <summary>
        /// Load and save are disabled while focus is outside the log tabs; Enter re-enables them
        /// through lvLog_SelectedIndexChanged.
        /// </summary>
        private void tabLog_Leave(object sender, EventArgs e)
        {
            tsLoad.Enabled = false;
            tsSave.Enabled = false;
            menuLoad.Enabled = tsLoad.Enabled;
            menuSave.Enabled = tsSave.Enabled;
        }

        /// <summary>
        /// Opens formSettings. Offline or with a rejected password it shows PC settings only.
        /// Otherwise it loads device settings and the warning message file into the controls. On OK
        /// it stores the PC options, writes the device settings back and uploads a newly chosen
        /// warning file. The tab pages are always restored afterwards.
        /// </summary>
        private void tsSettings_Click(object sender, EventArgs e)
        {
            // Given a value so that s is assigned on the PC-only path too, where it is not used.
            REC8Settings s = new REC8Settings();
            bool PCSettingsOnly = cdc.DeviceMode != REC8DeviceMode.Program || 
                (cdc.DeviceMode == REC8DeviceMode.Program && cdc.PasswordLevel == REC8PasswordLevel.Bad);
            if (PCSettingsOnly)
            {
                formSettings.tabControl1.TabPages.Remove(formSettings.pageLines);
                formSettings.tabControl1.TabPages.Remove(formSettings.pageAUXMIC);
                formSettings.tabControl1.TabPages.Remove(formSettings.pageDevice);
                formSettings.tabControl1.TabPages.Remove(formSettings.pageNet);
            }
            // Cached copy of the warning message. p becomes null when no message exists, and is
            // later compared with the player's file to see whether the user picked another one.
            string p = TempPath + "WARNING.WAV";
            try
            {
                formSettings.chkSaveToPC.Checked = Properties.Settings.Default.SaveToPC;
                formSettings.textPCFolder.Text = Properties.Settings.Default.PCFolder;
                // Index 1 means auto sync, index 0 manual.
                formSettings.cbSync.SelectedIndex = Properties.Settings.Default.AutoSync ? 1 : 0;
                formSettings.textPCFolder.Enabled = Properties.Settings.Default.SaveToPC;
                formSettings.btnPCFolder.Enabled = Properties.Settings.Default.SaveToPC;
                formSettings.cbSync.Enabled = Properties.Settings.Default.SaveToPC;

                if (!PCSettingsOnly)
                {
                    s = cdc.GetSettings();
                    formSettings.chkAGC.Checked = s.agc == REC8AGCSetting.On;
                    // Enum values are used directly as combo indices, so the combo items must stay
                    // in enum order.
                    formSettings.cbAudio.SelectedIndex = (int)s.audio;
                    formSettings.cbCallerID.SelectedIndex = (int)s.CallerID;
                    formSettings.cbWarning.SelectedIndex = (int)s.warning;
                    // Changing passwords needs full access.
                    formSettings.btnPasswords.Enabled = cdc.PasswordLevel == REC8PasswordLevel.Level2;
                    formSettings.chkAuxAGC.Checked = s.aux.agc == REC8AGCSetting.On;
                    formSettings.cbAuxAudio.SelectedIndex = (int)s.aux.audio;
                    formSettings.cbAuxCont.SelectedIndex = (int)s.aux.cont_mode;
                    formSettings.udAuxPause.Value = s.aux.pause_s;
                    formSettings.udAuxSize.Value = s.aux.size_min;
                    formSettings.chkMicAGC.Checked = s.mic.agc == REC8AGCSetting.On;
                    formSettings.cbMicAudio.SelectedIndex = (int)s.mic.audio;
                    formSettings.cbMicCont.SelectedIndex = (int)s.mic.cont_mode;
                    formSettings.udMicPause.Value = s.mic.pause_s;
                    formSettings.udMicSize.Value = s.mic.size_min;
                    // Model name depends on network support and line count. Exactly 8 lines picks
                    // the 8-line name and any other count the 4-line one; network support adds the
                    // networked variant.
                    formSettings.textModel.Text = s.net.implemented ? (s.lines == 8 ? "TR8N" : "TR4N") : (s.lines == 8 ? "TR8" : "TR4");
                    formSettings.textLines.Text = s.lines.ToString();
                    formSettings.textSN.Text = s.sn;
                    formSettings.textVersion.Text = s.version;
                    formSettings.udLineGainIn.Value = s.line_add_gain_in;
                    formSettings.udAuxGainIn.Value = s.aux.add_gain_in;
                    formSettings.udMicGainIn.Value = s.mic.add_gain_in;
                    formSettings.udAuxThr.Value = s.aux.thr;
                    formSettings.udMicThr.Value = s.mic.thr;
                    // Ten names with indices 0 to 9 are read, so s.names must hold at least ten.
                    formSettings.textName0.Text = s.names[0];
                    formSettings.textName1.Text = s.names[1];
                    formSettings.textName2.Text = s.names[2];
                    formSettings.textName3.Text = s.names[3];
                    formSettings.textName4.Text = s.names[4];
                    formSettings.textName5.Text = s.names[5];
                    formSettings.textName6.Text = s.names[6];
                    formSettings.textName7.Text = s.names[7];
                    formSettings.textName8.Text = s.names[8];
                    formSettings.textName9.Text = s.names[9];

                    //Загружаем файл
                    bool got_file;
                    // A cached copy is used as is; otherwise it is downloaded quietly, and only
                    // when the card is readable.
                    if (File.Exists(p))
                    {
                        got_file = true;
                    }
                    else
                    {
                        if (runtimeInfo.SDState == REC8SDState.OK)
                            got_file = DownloadFile("RECORDER/WARNING.WAV", p, true);
                        else
                            got_file = false;
                    }

                    if (got_file)
                    {
                        formSettings.wavePlayer1.FileName = p;
                        formSettings.wavePlayer1.Enabled = true;
                        formSettings.btnSave.Enabled = true;
                        formSettings.lblDesc.Text = "Сообщение на SD карте";
                    }
                    else
                    {
                        // Null marks that no message was loaded, so any file picked later counts
                        // as a change.
                        p = null;
                        formSettings.wavePlayer1.FileName = null;
                        formSettings.wavePlayer1.Enabled = false;
                        formSettings.btnSave.Enabled = false;
                        formSettings.lblDesc.Text = "Сообщение не записано";
                    }

                    if (s.net.implemented)
                    {
                        if (s.net.ipstatic == REC8IPStaticSetting.On)
                            formSettings.rbIPStatic.Checked = true;
                        else
                            formSettings.rbIPAuto.Checked = true;
                        formSettings.textIPAddr.Text = s.net.ipaddr.ToString();
                        formSettings.textNetmask.Text = s.net.netmask.ToString();
                        formSettings.textGw.Text = s.net.gw.ToString();
                        formSettings.textLogin.Text = s.net.login;
                        formSettings.textPwd.Text = s.net.pwd;
                        formSettings.textCmac.Text = s.net.cmac;
                        formSettings.textCip.Text = s.net.cip;
                        formSettings.textCnetmask.Text = s.net.cnetmask;
                        formSettings.textCgw.Text = s.net.cgw;

                        formSettings.btnReset.Visible = true;
                    }
                    else
                    {
                        // Devices without a network part get no network page or reset button.
                        formSettings.tabControl1.TabPages.Remove(formSettings.pageNet);
                        formSettings.btnReset.Visible = false;
                    }
                }

                // Cancel, or Abort from the firmware button, skips all saving below.
                if (formSettings.ShowDialog() == DialogResult.OK)
                {
                    //Сохраняем параметры для компьютера
                    Properties.Settings.Default.SaveToPC = formSettings.chkSaveToPC.Checked;
                    Properties.Settings.Default.PCFolder = formSettings.textPCFolder.Text;
                    Properties.Settings.Default.AutoSync = formSettings.cbSync.SelectedIndex == 1;
                    // Persists the PC-side options in the user settings.
                    Properties.Settings.Default.Save();

                    //Готовим журнал для компьютера
                    if (Properties.Settings.Default.SaveToPC)
                    {
                        // Reloads the PC log, which may come from a new folder, and shows its tab.
                        LoadPCLog();
                        if (tabLog.TabPages.IndexOf(pagePC) < 0) tabLog.TabPages.Add(pagePC);
                    }
                    else
                    {
                        tabLog.TabPages.Remove(pagePC);
                    }
   
                    if (!PCSettingsOnly)
                    {
                        //Сохраняем параметры устройства
                        s.sn = formSettings.textSN.Text;
                        s.agc = formSettings.chkAGC.Checked ? REC8AGCSetting.On : REC8AGCSetting.Off;
                        s.audio = (REC8AudioSetting)formSettings.cbAudio.SelectedIndex;
                        s.CallerID = (REC8CallerIDSetting)formSettings.cbCallerID.SelectedIndex;
                        s.warning = (REC8WarningSetting)formSettings.cbWarning.SelectedIndex;
                        s.aux.agc =  formSettings.chkAuxAGC.Checked ? REC8AGCSetting.On : REC8AGCSetting.Off;
                        s.aux.audio = (REC8AudioSetting)formSettings.cbAuxAudio.SelectedIndex;
                        s.aux.cont_mode = (REC8ContSetting)formSettings.cbAuxCont.SelectedIndex;
                        s.aux.pause_s = (int)formSettings.udAuxPause.Value;
                        s.aux.size_min = (int)formSettings.udAuxSize.Value;
                        s.mic.agc =  formSettings.chkMicAGC.Checked ? REC8AGCSetting.On : REC8AGCSetting.Off;
                        s.mic.audio = (REC8AudioSetting)formSettings.cbMicAudio.SelectedIndex;
                        s.mic.cont_mode = (REC8ContSetting)formSettings.cbMicCont.SelectedIndex;
                        s.mic.pause_s = (int)formSettings.udMicPause.Value;
                        s.mic.size_min = (int)formSettings.udMicSize.Value;
                        s.line_add_gain_in = (int)formSettings.udLineGainIn.Value;
                        s.aux.add_gain_in = (int)formSettings.udAuxGainIn.Value;
                        s.mic.add_gain_in = (int)formSettings.udMicGainIn.Value;
                        s.aux.thr = (int)formSettings.udAuxThr.Value;
                        s.mic.thr = (int)formSettings.udMicThr.Value;
                        s.names[0] = formSettings.textName0.Text;
                        s.names[1] = formSettings.textName1.Text;
                        s.names[2] = formSettings.textName2.Text;
                        s.names[3] = formSettings.textName3.Text;
                        s.names[4] = formSettings.textName4.Text;
                        s.names[5] = formSettings.textName5.Text;
                        s.names[6] = formSettings.textName6.Text;
                        s.names[7] = formSettings.textName7.Text;
                        s.names[8] = formSettings.textName8.Text;
                        s.names[9] = formSettings.textName9.Text;
                        if (s.net.implemented)
                        {
                            s.net.ipstatic = formSettings.rbIPStatic.Checked ? REC8IPStaticSetting.On : REC8IPStaticSetting.Off;
                            // On text that does not parse, TryParse sets the address field to
                            // null.
                            IPAddress.TryParse(formSettings.textIPAddr.Text, out s.net.ipaddr);
                            IPAddress.TryParse(formSettings.textNetmask.Text, out s.net.netmask);
                            IPAddress.TryParse(formSettings.textGw.Text, out s.net.gw);
                            s.net.login = formSettings.textLogin.Text;
                            s.net.pwd = formSettings.textPwd.Text;
                        }

                        // Sends the full settings structure to the device.
                        cdc.ChangeSettings(s);

                        // Uploads only with a readable card and only when the player holds a
                        // different file from the one loaded at opening.
                        if (runtimeInfo.SDState == REC8SDState.OK && formSettings.wavePlayer1.FileName != p)
                        {
                            // The old cache is removed. When conversion is needed the converted
                            // file is written to the same path, so it becomes the new cached copy.
                            if (File.Exists(p)) File.Delete(p);
                            string OpenPath = formSettings.wavePlayer1.FileName;
                            string UploadPath;
                            WaveStream inputStream;
                            // Files ending in .mp3 are read as MP3, everything else as WAV.
                            if (OpenPath.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
                            {
                                inputStream = new Mp3FileReader(OpenPath);
                            }
                            else
                            {
                                inputStream = new WaveFileReader(OpenPath);
                            }
                            // The reader is released even when the conversion throws.
                            using (inputStream)
                            {
                                // The device takes 8 kHz, 16-bit, mono PCM. Anything else is
                                // converted to that format into the temp file; for example, a 44.1
                                // kHz stereo MP3 is resampled and mixed down. A file already in
                                // that format is sent as it is.
                                if (!(inputStream.WaveFormat.Encoding == WaveFormatEncoding.Pcm && 
                                    inputStream.WaveFormat.SampleRate == 8000 && 
                                    inputStream.WaveFormat.BitsPerSample == 16 && 
                                    inputStream.WaveFormat.Channels == 1))
                                {
                                    UploadPath = TempPath + "WARNING.WAV";
                                    WaveFormat format = new WaveFormat(8000, 16, 1);
                                    using (WaveStream FormatStream = new WaveFormatConversionStream(format, inputStream))
                                    {
                                        WaveFileWriter.CreateWaveFile(UploadPath, FormatStream);
                                    }
                                }
                                else
                                {
                                    UploadPath = OpenPath;
                                }
                            }
                            if (File.Exists(UploadPath))
                            {
                                // The result is ignored; a failed upload returns false without a
                                // message.
                                UploadFile(UploadPath, "RECORDER/WARNING.WAV");
                            }
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                // Any failure while reading or writing settings disconnects.
                cdc.Disconnect();
                MessageBox.Show(e2.Message);
                // Hidden, not closed: Close disposes the form, which every later opening reuses.
                formSettings.Hide();
            }
            // Every page is put back in the same order, so the next opening starts from the full
            // set.
            formSettings.tabControl1.TabPages.Clear();
            formSettings.tabControl1.TabPages.Add(formSettings.pageLines);
            formSettings.tabControl1.TabPages.Add(formSettings.pageAUXMIC);
            formSettings.tabControl1.TabPages.Add(formSettings.pageNet);
            formSettings.tabControl1.TabPages.Add(formSettings.pageDevice);
            formSettings.tabControl1.TabPages.Add(formSettings.pagePC);
            DisplayREC8State();
        }

        /// <summary>
        /// Opens the selected record in a new player window. Also runs on item activation in the
        /// three lists and from the load menu items. The file comes from the temp cache for the
        /// device, from PCFolder for the PC, and from the card for the SD tab.
        /// </summary>
        private void tsLoad_Click(object sender, EventArgs e)
        {
            string LocalPath = null;
            if (tabLog.SelectedTab == pageDevice)
            {
                // Device files need full access even when the button was reached another way.
                if (cdc.PasswordLevel != REC8PasswordLevel.Level2)
                {
                    MessageBox.Show("Уровень доступа не позволяет загружать файлы из устройства.", "Доступ",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LocalPath = DownloadSelectedFile();
            }
            else if (tabLog.SelectedTab == pagePC)
            {
                ListView.SelectedIndexCollection selectedIndices = lvLogPC.SelectedIndices;
                if (selectedIndices.Count == 0) return;
                REC8LogEntry entry = logPC[selectedIndices[0]];
                // Silently does nothing when the resolved path leaves PCFolder or the file is
                // missing.
                LocalPath = Properties.Settings.Default.PCFolder + "\\" + entry.path;
                if (!IsInsideFolder(Properties.Settings.Default.PCFolder, LocalPath) || !File.Exists(LocalPath)) return;
            }
            else if (tabLog.SelectedTab == pageSD)
            {
                ListView.SelectedIndexCollection selectedIndices = lvLogSD.SelectedIndices;
                if (selectedIndices.Count == 0) return;
                REC8LogEntry entry = logSD[selectedIndices[0]];
                // SD records live under the card's RECORDER folder; the same inside-folder and
                // existence checks apply.
                LocalPath = SDDrive.Name + "RECORDER\\" + entry.path;
                if (!IsInsideFolder(SDDrive.Name + "RECORDER\\", LocalPath) || !File.Exists(LocalPath)) return;
            }
            if (LocalPath != null)
            {
                FormWavePlayer fwp = new FormWavePlayer();
                // Owned by components, so every opened player is disposed with the main form.
                components.Add(fwp);
                fwp.wavePlayer1.FileName = LocalPath;
                fwp.Show();
            }
        }

        /// <summary>
        /// Copies the selected record to a place the user picks. A device record is first fetched
        /// into the temp cache. Only the device and PC tabs produce a path; on any other tab
        /// nothing happens.
        /// </summary>
        private void tsSave_Click(object sender, EventArgs e)
        {
            string LocalPath = null;
            if (tabLog.SelectedTab == pageDevice)
            {
                if (cdc.PasswordLevel != REC8PasswordLevel.Level2)
                {
                    MessageBox.Show("Уровень доступа не позволяет загружать файлы из устройства.", "Доступ",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LocalPath = DownloadSelectedFile();
            }
            else if (tabLog.SelectedTab == pagePC)
            {
                ListView.SelectedIndexCollection selectedIndices = lvLogPC.SelectedIndices;
                if (selectedIndices.Count == 0) return;
                REC8LogEntry entry = logPC[selectedIndices[0]];
                LocalPath = Properties.Settings.Default.PCFolder + "\\" + entry.path;
                if (!IsInsideFolder(Properties.Settings.Default.PCFolder, LocalPath) || !File.Exists(LocalPath)) return;
            }
            if (LocalPath != null)
            {
                SaveFileDialog sd = new SaveFileDialog();
                sd.Filter = "Звуковые файлы (*.wav)|*.wav|Все файлы (*.*)|*.*";
                sd.FileName = Path.GetFileName(LocalPath);
                sd.FilterIndex = 1;
                sd.OverwritePrompt = true;
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    // Overwrite is allowed because the dialog already asked the user.
                    File.Copy(LocalPath, sd.FileName, true);
                }
            }
        }

        /// <summary>
        /// Попытка подключения к устройству.
        /// </summary>
        private void Connect()
        {
            // Connects and loads the device log. Boot mode offers a firmware load and then
            // disconnects. A rejected password loops on a password prompt. In Program mode it
            // reads the state, fetches LOG.HTM into logDevice, optionally auto-syncs, turns
            // monitoring off and starts polling. The finally block always redraws and selects the
            // first tab.
            this.UseWaitCursor = true;
            try
            {
                // Connect sets cdc.DeviceMode and cdc.PasswordLevel, which the switch reads.
                cdc.Connect();
                switch (cdc.DeviceMode)
                {
                    case REC8DeviceMode.Disconnected:
                        MessageBox.Show("Устройство не обнаружено.");
                        this.UseWaitCursor = false;
                        return;

                    case REC8DeviceMode.Boot:
                        if (MessageBox.Show("Прошивка устройства повреждена или не записана. " +
                            "Нажмите OK, чтобы загрузить новую прошивку",
                            "Ошибка", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            // The device is already in its loader, so no forced reboot is needed.
                            LoadFirmware(false);
                        }
                        cdc.Disconnect();
                        this.UseWaitCursor = false;
                        return;
                    
                    case REC8DeviceMode.Program:
                        // Each attempt disconnects, asks for a password, and reconnects with it,
                        // until the level is no longer Bad. Cancelling the prompt, or losing the
                        // device, returns with the offline layout drawn.
                        if (cdc.PasswordLevel == REC8PasswordLevel.Bad)
                        {
                            FormPassword fp = new FormPassword();
                            do
                            {
                                cdc.Disconnect();
                                if (fp.ShowDialog() != DialogResult.OK)
                                {
                                    this.UseWaitCursor = false;
                                    DisplayREC8State();
                                    return;
                                }
                                cdc.Password = fp.textPassword.Text;
                                if (!cdc.Connect())
                                {
                                    MessageBox.Show("Устройство не обнаружено.");
                                    this.UseWaitCursor = false;
                                    DisplayREC8State();
                                    return;
                                }
                            }
                            while (cdc.PasswordLevel == REC8PasswordLevel.Bad);
                        }
                        break;
                }

                //Считываем состояние устройства
                runtimeInfo = cdc.GetState();
                // The history returned is thrown away; logDevice is filled from LOG.HTM below.
                cdc.GetAndClearHistory(); //Очищаем историю с устройства
                string temp = TempPath + "log.htm";
                // Emptied first, so a failed or skipped log load leaves an empty list.
                lvLogDevice.VirtualListSize = 0;
                if (runtimeInfo.SDState == REC8SDState.OK)
                {
                    // Same transfer as DownloadFile. The timer is not toggled here because polling
                    // has not started yet.
                    if (cdc.StartDownload("RECORDER/LOG.HTM", temp))
                    {
                        formProgress.Desc = "Загрузка лог-файла";
                        cdc.DownloadChunkSize = 65536;
                        bgwDownload.RunWorkerAsync();
                        DialogResult r = formProgress.ShowDialog(this);
                        if (r == DialogResult.OK)
                        {
                            logDevice.ParseLogFile(temp);
                            lvLogDevice.VirtualListSize = logDevice.Count;
                            if (Properties.Settings.Default.SaveToPC && Properties.Settings.Default.AutoSync)
                            {
                                // Redraws first, so the connected layout shows behind the sync
                                // dialog.
                                DisplayREC8State();
                                Sync(logDevice);
                            }
                        }
                        else
                        {
                            // Reached on Cancel or Abort; after Abort the worker has already
                            // ended.
                            bgwDownload.CancelAsync();
                        }
                    }
                }
                DisableMonitor();
                // Polling starts only on this success path; the early returns and the catch leave
                // it off.
                timer1.Enabled = true;                    
            }
            catch (Exception e)
            {
                cdc.Disconnect();
                MessageBox.Show(e.Message);
            }
            finally
            {
                this.UseWaitCursor = false;
                DisplayREC8State();
                // Shows the device tab, which DisplayREC8State keeps at index 0 while the card is
                // readable.
                tabLog.SelectedIndex = 0;
                lvLogDevice.Invalidate();
                lvLogDevice.Update();
            }
        }

        /// <summary>
        /// Отключиться от устройства
        /// </summary>
        private void Disconnect()
        {
            // Disconnects and stops polling. An error is reported once, after a second Disconnect
            // call.
            this.UseWaitCursor = true;
            try
            {
                cdc.Disconnect();
                timer1.Enabled = false;
            }
            catch (Exception e)
            {
                cdc.Disconnect();
                MessageBox.Show(e.Message);
            }
            finally
            {
                this.UseWaitCursor = false;
                DisplayREC8State();
                lvLogDevice.Invalidate();
                lvLogDevice.Update();
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TimeSyncHandler(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Часы устройства будут синхронизированы с часами компьютера.",
                    "Синхронизация часов", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // Sends the PC's local time.
                    cdc.SetTime(DateTime.Now);
                }
            }
            catch (Exception e2)
            {
                cdc.Disconnect();
                MessageBox.Show(e2.Message);
            }
        }

        private void lineMonitorMenuItem_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selectedIndices = lvState.SelectedIndices;
            if (selectedIndices.Count > 0)
            {
                int offset = runtimeInfo.board1 ? 0 : 4;
                EnableMonitor(selectedIndices[0] + 1 + offset);
            }
        }

        /// <summary>
        /// Full access only. The current full-access password typed by the user is checked locally
        /// against cdc.Password, with Retry to try again. The change form is prefilled with the
        /// restricted password read from the device settings and the current full-access one. After
        /// the device accepts the change, cdc.Password is updated so later reconnects use the new
        /// password.
        /// </summary>
        private void ChangePasswordsHandler(object sender, EventArgs e)
        {
            try
            {
                if (cdc.PasswordLevel != REC8PasswordLevel.Level2) return;
                FormPassword fp = new FormPassword();
                fp.Text = "Смена паролей";
                fp.lblDesc.Text = "Введите текущий пароль полного доступа:";
                do
                {
                    if (fp.ShowDialog() != DialogResult.OK) return;
                    if(fp.textPassword.Text != cdc.Password)
                    {
                        if(MessageBox.Show("Введен неверный пароль.", "Ошибка", 
                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) != DialogResult.Retry) return;
                    }
                }
                while(fp.textPassword.Text != cdc.Password);                
                REC8Settings s = cdc.GetSettings();
                FormChangePasswords f = new FormChangePasswords();
                f.textPassword1.Text = s.pass1;
                f.textConfirm1.Text = s.pass1;
                f.textPassword2.Text = cdc.Password;
                f.textConfirm2.Text = cdc.Password;
                if (f.ShowDialog() != DialogResult.OK) return;
                if (!cdc.ChangePasswords(f.textPassword1.Text, f.textPassword2.Text))
                {
                    MessageBox.Show("Ошибка смены пароля", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cdc.Password = f.textPassword2.Text;
                MessageBox.Show("Пароли заменены.", "Смена паролей", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception e2)
            {
                cdc.Disconnect();
                MessageBox.Show(e2.Message);
            }
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        /// <summary>
        /// Callback for cdc.LoadFirmware with bytes sent and total. Example: 300 of 1200 gives 25.
        /// </summary>
        private void ShowLoadFirmwareProgress(int count, int total)
        {
            formProgress.Progress = count * 100 / total;
        }

        /// <summary>
        /// Writes a firmware file the user picks. forceboot is true from the settings button, with
        /// a running device: the user confirms, the device is forced into its loader, and then
        /// reconnected. It is false from Connect's Boot case. Progress is shown modeless with
        /// Cancel hidden. The device is always disconnected at the end, so the user must connect
        /// again.
        /// </summary>
        private void LoadFirmware(bool forceboot)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "Файлы прошивки (*.bin)|*.bin";
            od.FilterIndex = 1;
            if (od.ShowDialog() == DialogResult.OK)
            {
                if(forceboot)
                {
                    if(MessageBox.Show("Внимание! Текущая прошивка будет удалена из устройства", 
                        "Обновление прошивки", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
                }
                formProgress.btnCancel.Visible = false;
                formProgress.Progress = 0;
                formProgress.Desc = "Ход загрузки прошивки " + Path.GetFileName(od.FileName);
                formProgress.Show();
                this.UseWaitCursor = true;
                bool good = true;
                if(forceboot)
                {
                    timer1.Enabled = false;
                    // Polling is stopped above so that no tick talks to the device while it
                    // reboots.
                    cdc.ForceBoot();
                    cdc.Disconnect();
                    // Waits 30 × 100 ms, about 3 s, for the device to come back, pumping messages
                    // so the window keeps painting.
                    int c = 30;
                    while(c-- != 0)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    if (!cdc.Connect())
                    {
                        MessageBox.Show("Устройство не обнаружено.");
                        good = false;
                    }
                }
                // Skipped when the reconnect failed, so good stays false.
                if(good) good = cdc.LoadFirmware(od.FileName, new REC8FileTransferProgress(ShowLoadFirmwareProgress));
                formProgress.Hide();
                // Brings back Cancel for other uses of the shared dialog.
                formProgress.btnCancel.Visible = true;
                cdc.Disconnect();
                this.UseWaitCursor = false;
                DisplayREC8State();
                if (good)
                {
                    MessageBox.Show("Запись прошивки прошла успешно. Дождитесь перезагрузки устройства и повторите попытку подключения.",
                        "Обновление прошивки", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Ошибка записи или неверный формат файла прошивки.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void LoadFirmwareHandler(object sender, EventArgs e)
        {
            if(MessageBox.Show("Вы действительно хотите удалить текущую прошивку и записать новую?", "Обновление прошивки",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) LoadFirmware(true);
        }

        private void ResetHandler(object sender, EventArgs e)
        {
            if (MessageBox.Show("При перезагрузке записи идущих в данное время разговоров не будут сохранены. " +
                "Вы действительно хотите перезагрузить устройство? ", "Перезагрузка устройства",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Polling stops first so no tick runs against the resetting device; cdc is then
                // disconnected and the offline layout drawn.
                timer1.Enabled = false;
                cdc.Reset();
                cdc.Disconnect();
                DisplayREC8State();
            }
        }

        private void справкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the table of contents of the help file set in the designer.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
        }

        /// <summary>
        /// Double-clicking a row toggles listening: the line already monitored is switched off, any
        /// other row's line is switched on. Rows map to lines as in lineMonitorMenuItem_Click.
        /// </summary>
        private void lvState_DoubleClick(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selectedIndices = lvState.SelectedIndices;
            if (selectedIndices.Count > 0)
            {
                int offset = runtimeInfo.board1 ? 0 : 4;
                if (MonitorEnabled && MonitorLine == selectedIndices[0] + 1 + offset) DisableMonitor();
                else EnableMonitor(selectedIndices[0] + 1 + offset);
            }
        }

        /// <summary>
        /// Reads LOG.HTM from PCFolder into logPC. When ParseLogFile returns false, the current
        /// logPC is written out to create the file. The list size then follows the log.
        /// </summary>
        private void LoadPCLog()
        {
            string filename = Properties.Settings.Default.PCFolder + "\\LOG.HTM";
            if (!logPC.ParseLogFile(filename)) //Если журнала нет, то пробуем создать
            {
                logPC.StoreLogFile(filename);
            }
            lvLogPC.VirtualListSize = logPC.Count;
        }

        private void StorePCLog()
        {
            string filename = Properties.Settings.Default.PCFolder + "\\LOG.HTM";
            logPC.StoreLogFile(filename);
        }

        /// <summary>
        /// Syncs from the SD card's log while a card is mounted, otherwise from the device log.
        /// </summary>
        private void tsSync_Click(object sender, EventArgs e)
        {
            if(SDMounted) Sync(logSD);
            else Sync(logDevice);
        }

        /// <summary>
        /// Copies records not yet in logPC, with their files, into PCFolder. It runs bgwSync under
        /// formProgress with its second bar shown. It returns at once when a sync is already
        /// running. Whatever the dialog result, logPC is then sorted by start, saved, and shown
        /// with its new size.
        /// </summary>
        private void Sync(REC8Log logSync)
        {
            if (SyncInProgress) return;
            SyncInProgress = true;
            // Polling is paused while bgwSync talks to cdc, and resumes as it was.
            bool polling = timer1.Enabled;
            timer1.Enabled = false;
            string title = formProgress.Text;
            formProgress.Text = "Синхронизация данных с устройством";
            formProgress.AuxEnabled = true;
            bgwSync.RunWorkerAsync(logSync);

            switch (formProgress.ShowDialog(this))
            {
                case DialogResult.OK: break;
                case DialogResult.Cancel:
                    // Does not wait; the worker removes the entry it was fetching and stops.
                    bgwSync.CancelAsync();
                    break;
            }
            formProgress.Text = title;
            formProgress.AuxEnabled = false;
            // Records end up in start order, whatever order they were added in.
            logPC.Sort(REC8LogCompareMethod.ByStart, false);
            StorePCLog();
            lvLogPC.VirtualListSize = logPC.Count;
            timer1.Enabled = polling;
            // Cleared last, after logPC is stored and polling restored.
            SyncInProgress = false;
        }

        /// <summary>
        /// Runs on the worker thread. Entries are taken oldest first from a new REC8Log built from
        /// the argument. Each entry accepted by logPC.Add has its file copied from the card or
        /// downloaded from the device. Cancellation or an error removes the current entry and ends
        /// the run.
        /// </summary>
        private void bgwSync_DoWork(object sender, DoWorkEventArgs e)
        {
            REC8Log source = new REC8Log((REC8Log)e.Argument);
            // Checked against the original argument by reference.
            bool fromSD = e.Argument == logSD;
            // Read buffer of 1 MiB for copying from the card.
            byte[] buf = new byte[1048576]; //Буфер 1M

            // Sorting the log built here leaves the argument's order as it was.
            source.Sort(REC8LogCompareMethod.ByStart, false);

            for (int i = 0; i < source.Count; i++)
            {
                REC8LogEntry entry = source[i];
                // Only entries that logPC.Add accepts have their files fetched; a rejected entry
                // is skipped. An entry whose file is not fetched in full is removed again.
                if (logPC.Add(entry))
                {
                    //Скачиваем или копируем файл
                    try
                    {
                        // An entry without a file is only added to logPC.
                        if(entry.path != "")
                        {
                            string LocalPath = Properties.Settings.Default.PCFolder + "\\" + 
                                Path.GetDirectoryName(entry.path);
                            // If either the folder or the file would resolve outside PCFolder, the
                            // loop moves on to the next entry without fetching.
                            if (!IsInsideFolder(Properties.Settings.Default.PCFolder, LocalPath + "\\") ||
                                !IsInsideFolder(Properties.Settings.Default.PCFolder,
                                    Properties.Settings.Default.PCFolder + "\\" + entry.path)) continue;
                            if (!Directory.Exists(LocalPath)) Directory.CreateDirectory(LocalPath);

                            // Card files are copied with plain file streams; cdc is not used.
                            if(fromSD)
                            {
                                string RemotePath = SDDrive.Name + "RECORDER\\" + entry.path;
                                string CopyToPath = Properties.Settings.Default.PCFolder + "\\" + entry.path;
                                if (File.Exists(RemotePath))
                                {                                                                      
                                    using (FileStream sdFile = new FileStream(RemotePath, FileMode.Open, FileAccess.Read))
                                    using (FileStream pcFile = new FileStream(CopyToPath, FileMode.Create, FileAccess.Write))
                                    {
                                        long wasread = 0;
                                        int read = 0;
                                        long size = sdFile.Length;
                                        // Progress is reported after each block. Example: a 3.5
                                        // MiB file reports 28, 57, 85 and 100. An empty file never
                                        // enters the loop, so size is never a zero divisor.
                                        while ((read = sdFile.Read(buf, 0, buf.Length)) > 0)
                                        {
                                            pcFile.Write(buf, 0, read);
                                            wasread += read;
                                            Thread.Sleep(0);
                                            if (bgwSync.CancellationPending)
                                            {
                                                // The partly written file stays on disk, but its
                                                // entry is removed, so a later sync fetches it
                                                // again.
                                                logPC.Remove(entry);
                                                e.Cancel = true;
                                                return;
                                            }
                                            // Carries the file name and its position in the run
                                            // for the overall bar.
                                            SyncProgress sp = new SyncProgress();
                                            sp.name = entry.name;
                                            sp.count = i;
                                            sp.total = source.Count;
                                            bgwSync.ReportProgress((int)(wasread * 100.0 / size), sp);
                                        }
                                    }
                                }
                                else logPC.Remove(entry);
                            }
                            else
                            {
                                // A file the device cannot start sending is skipped without a
                                // message and left out of logPC, so a later sync asks again.
                                if (cdc.StartDownload("RECORDER/" + entry.path,
                                    Properties.Settings.Default.PCFolder + "\\" + entry.path))
                                {
                                    // Same chunked transfer as bgwDownload_DoWork, reporting
                                    // per-file progress with the same SyncProgress data.
                                    cdc.DownloadChunkSize = 65536;
                                    bool done;
                                    do
                                    {
                                        Thread.Sleep(0);
                                        if (bgwSync.CancellationPending)
                                        {
                                            cdc.AbortDownload();
                                            logPC.Remove(entry);
                                            e.Cancel = true;
                                            return;
                                        }
                                        done = cdc.DownloadChunk();
                                        SyncProgress sp = new SyncProgress();
                                        sp.name = entry.name;
                                        sp.count = i;
                                        sp.total = source.Count;
                                        bgwSync.ReportProgress(cdc.DownloadProgress, sp);
                                    }
                                    while (!done);
                                }
                                else logPC.Remove(entry);
                            }
                        }
                    }
                    catch (Exception e2)
                    {
                        // Any error removes the current entry, disconnects and stops the whole run
                        // with Result false.
                        logPC.Remove(entry);
                        cdc.Disconnect();
                        MessageBox.Show(e2.Message);
                        e.Cancel = false;
                        e.Result = false;
                        return;
                    }
                }
            }
            e.Cancel = false;
            // Result true closes formProgress with OK.
            e.Result = true;
        }

        /// <summary>
        /// Aux bar shows the current file's percentage. The main bar shows the entry index over the
        /// total: index 3 of 12 gives 25, and the caption reads (3/12). Reports come only from
        /// inside the loop, so total is never zero here.
        /// </summary>
        private void bgwSync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SyncProgress sp = (SyncProgress)e.UserState;
            formProgress.AuxProgress = e.ProgressPercentage;
            formProgress.Progress = (int)(100.0 * ((double)sp.count / sp.total));
            formProgress.Desc = 
                String.Format("Загрузка файла {0} ({1}/{2})", sp.name, sp.count, sp.total);
        }

        /// <summary>
        /// Same completion rule as bgwDownload_RunWorkerCompleted.
        /// </summary>
        private void bgwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if ((bool)e.Result) formProgress.DialogResult = DialogResult.OK;
                else formProgress.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Lists ready removable drives with their shell icons in formSDDriveSelect. If the chosen
        /// drive has a RECORDER folder, its LOG.HTM is read into logSD and the card is marked
        /// mounted. SDMounted is cleared first, so any failure or cancel leaves no card mounted.
        /// </summary>
        private void MountSDCard()
        {
            SDMounted = false;
            SHFILEINFO shinfo_sml = new SHFILEINFO();
            SHFILEINFO shinfo_lrg = new SHFILEINFO();
            List<DriveInfo> SDCards = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).ToList();
            formSDDriveSelect.lvDrives.Items.Clear();
            // Both image lists are emptied so that drive i uses image i in each.
            formSDDriveSelect.lvDrives.LargeImageList.Images.Clear();
            formSDDriveSelect.lvDrives.SmallImageList.Images.Clear();
            for (int i = 0; i < SDCards.Count; i++ )
            {
                DriveInfo d = SDCards[i];
                // Asks the shell for the drive's small icon, then below for its large icon.
                Win32.SHGetFileInfo(d.Name, 0, ref shinfo_sml, (uint)Marshal.SizeOf(shinfo_sml),
                    Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                Icon sml = Icon.FromHandle(shinfo_sml.hIcon);
                Win32.SHGetFileInfo(d.Name, 0, ref shinfo_lrg, (uint)Marshal.SizeOf(shinfo_lrg),
                    Win32.SHGFI_ICON | Win32.SHGFI_LARGEICON);
                Icon lrg = Icon.FromHandle(shinfo_lrg.hIcon);
                formSDDriveSelect.lvDrives.SmallImageList.Images.Add(sml);
                formSDDriveSelect.lvDrives.SmallImageList.ImageSize = sml.Size;
                formSDDriveSelect.lvDrives.LargeImageList.Images.Add(lrg);
                formSDDriveSelect.lvDrives.LargeImageList.ImageSize = lrg.Size;
                // The image lists keep their own copies of the shell's icons.
                Win32.DestroyIcon(shinfo_sml.hIcon);
                Win32.DestroyIcon(shinfo_lrg.hIcon);
                string name;
                try
                {
                    // Shows the root followed by the volume label in brackets, when there is a
                    // label. Reading the label can throw, in which case only the drive name is
                    // shown.
                    name = String.Format("{0} {1}", d.RootDirectory.FullName, d.VolumeLabel.Length == 0 ? "" : String.Format("({0})", d.VolumeLabel));
                }
                catch(Exception)
                {
                    name = d.Name;
                }
                // The drive's icon sits at index i in both image lists.
                formSDDriveSelect.lvDrives.Items.Add(name, i);
            }
            if (formSDDriveSelect.ShowDialog() == DialogResult.OK)
            {
                ListView.SelectedIndexCollection selectedIndices = formSDDriveSelect.lvDrives.SelectedIndices;
                if (selectedIndices.Count > 0)
                {
                    // Items were added in SDCards order, so the selected index points back to the
                    // same drive.
                    SDDrive = SDCards[selectedIndices[0]];
                    if (Directory.Exists(SDDrive.Name + "RECORDER"))
                    {
                        logSD.ParseLogFile(SDDrive + "RECORDER\\LOG.HTM");
                        lvLogSD.VirtualListSize = logSD.Count;
                        SDMounted = true;
                    }
                    else
                    {
                        MessageBox.Show("На карте не обнаружена папка RECORDER - эта карта не использовалась для записи переговоров",
                            "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            DisplayREC8State();
            // Moves focus to the SD page once it exists.
            if (SDMounted) pageSD.Select();
        }

        /// <summary>
        /// Toggles the card. Unmounting only clears the flag; the redraw then removes the SD tab
        /// and disables sync.
        /// </summary>
        private void tsMountSD_Click(object sender, EventArgs e)
        {
            if (SDMounted)
            {
                SDMounted = false;
                DisplayREC8State();
            }
            else
            {
                MountSDCard();
            }
        }
    }
}
