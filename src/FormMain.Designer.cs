namespace trmanage
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsConnect = new System.Windows.Forms.ToolStripButton();
            this.tsMountSD = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLoad = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ddbMonitor = new System.Windows.Forms.ToolStripDropDownButton();
            this.monitorMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuMonitorOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSDState = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDeviceTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.ilLineStatus = new System.Windows.Forms.ImageList(this.components);
            this.logMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bgwDownload = new System.ComponentModel.BackgroundWorker();
            this.ilLogStatus = new System.Windows.Forms.ImageList(this.components);
            this.linesMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lineSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bgwUpload = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMountSD = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSync = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.связьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.инструментыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.lvLogDevice = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvState = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabLog = new System.Windows.Forms.TabControl();
            this.pageDevice = new System.Windows.Forms.TabPage();
            this.pagePC = new System.Windows.Forms.TabPage();
            this.lvLogPC = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.pageSD = new System.Windows.Forms.TabPage();
            this.lvLogSD = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.bgwSync = new System.ComponentModel.BackgroundWorker();
            this.realtimePlayer1 = new REC8RealtimePlayer();
            this.toolStrip1.SuspendLayout();
            this.monitorMenuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.logMenuStrip.SuspendLayout();
            this.linesMenuStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.pageDevice.SuspendLayout();
            this.pagePC.SuspendLayout();
            this.pageSD.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.helpProvider1.SetHelpKeyword(this.toolStrip1, "trmanage1.htm#toolbar");
            this.helpProvider1.SetHelpNavigator(this.toolStrip1, System.Windows.Forms.HelpNavigator.Topic);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsConnect,
            this.tsMountSD,
            this.toolStripSeparator4,
            this.tsLoad,
            this.tsSave,
            this.tsSync,
            this.toolStripSeparator2,
            this.tsSettings,
            this.toolStripSeparator3,
            this.ddbMonitor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.helpProvider1.SetShowHelp(this.toolStrip1, true);
            this.toolStrip1.Size = new System.Drawing.Size(786, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsConnect
            // 
            this.tsConnect.AutoToolTip = false;
            this.tsConnect.CheckOnClick = true;
            this.tsConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsConnect.Image = global::trmanage.Properties.Resources.plug_arrow;
            this.tsConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsConnect.Name = "tsConnect";
            this.tsConnect.Size = new System.Drawing.Size(23, 22);
            this.tsConnect.Text = "toolStripButton1";
            this.tsConnect.ToolTipText = "Подключиться к устройству";
            this.tsConnect.Click += new System.EventHandler(this.tsConnect_Click);
            // 
            // tsMountSD
            // 
            this.tsMountSD.CheckOnClick = true;
            this.tsMountSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMountSD.Image = global::trmanage.Properties.Resources.sd_memory_card;
            this.tsMountSD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMountSD.Name = "tsMountSD";
            this.tsMountSD.Size = new System.Drawing.Size(23, 22);
            this.tsMountSD.Text = "toolStripButton1";
            this.tsMountSD.ToolTipText = "Открыть извлеченную из устройства SD карту ";
            this.tsMountSD.Click += new System.EventHandler(this.tsMountSD_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLoad
            // 
            this.tsLoad.AutoToolTip = false;
            this.tsLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsLoad.Image = global::trmanage.Properties.Resources.control;
            this.tsLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsLoad.Name = "tsLoad";
            this.tsLoad.Size = new System.Drawing.Size(23, 22);
            this.tsLoad.Text = "toolStripButton1";
            this.tsLoad.ToolTipText = "Загрузить и открыть файл";
            this.tsLoad.Click += new System.EventHandler(this.tsLoad_Click);
            // 
            // tsSave
            // 
            this.tsSave.AutoToolTip = false;
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = global::trmanage.Properties.Resources.disk_black;
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "toolStripButton1";
            this.tsSave.ToolTipText = "Загрузить и сохранить файл";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // tsSync
            // 
            this.tsSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSync.Image = ((System.Drawing.Image)(resources.GetObject("tsSync.Image")));
            this.tsSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSync.Name = "tsSync";
            this.tsSync.Size = new System.Drawing.Size(23, 22);
            this.tsSync.Text = "toolStripButton1";
            this.tsSync.ToolTipText = "Синхронизировать записи в устройстве и на компьютере";
            this.tsSync.Click += new System.EventHandler(this.tsSync_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSettings
            // 
            this.tsSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSettings.Image = global::trmanage.Properties.Resources.wrench_screwdriver;
            this.tsSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSettings.Name = "tsSettings";
            this.tsSettings.Size = new System.Drawing.Size(23, 22);
            this.tsSettings.Text = "toolStripButton1";
            this.tsSettings.ToolTipText = "Настройки";
            this.tsSettings.Click += new System.EventHandler(this.tsSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ddbMonitor
            // 
            this.ddbMonitor.AutoToolTip = false;
            this.ddbMonitor.DropDown = this.monitorMenuStrip;
            this.ddbMonitor.Image = global::trmanage.Properties.Resources.headphone;
            this.ddbMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbMonitor.Name = "ddbMonitor";
            this.ddbMonitor.Size = new System.Drawing.Size(116, 22);
            this.ddbMonitor.Text = "Прослушивание";
            this.ddbMonitor.ToolTipText = "Прослушивание сигнала с линии";
            // 
            // monitorMenuStrip
            // 
            this.monitorMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMonitorOff,
            this.toolStripSeparator5});
            this.monitorMenuStrip.Name = "monitorMenuStrip";
            this.monitorMenuStrip.OwnerItem = this.menuMonitor;
            this.monitorMenuStrip.Size = new System.Drawing.Size(145, 32);
            // 
            // menuMonitorOff
            // 
            this.menuMonitorOff.Name = "menuMonitorOff";
            this.menuMonitorOff.Size = new System.Drawing.Size(144, 22);
            this.menuMonitorOff.Text = "Отключено";
            this.menuMonitorOff.ToolTipText = "Отключить прослушивание сигнала с линии";
            this.menuMonitorOff.Click += new System.EventHandler(this.menuMonitorOff_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(141, 6);
            // 
            // menuMonitor
            // 
            this.menuMonitor.DropDown = this.monitorMenuStrip;
            this.menuMonitor.Image = global::trmanage.Properties.Resources.headphone;
            this.menuMonitor.Name = "menuMonitor";
            this.menuMonitor.Size = new System.Drawing.Size(165, 22);
            this.menuMonitor.Text = "Прослушивание";
            this.menuMonitor.ToolTipText = "Прослушивание сигнала с линии";
            // 
            // statusStrip1
            // 
            this.helpProvider1.SetHelpKeyword(this.statusStrip1, "trmanage1.htm#status");
            this.helpProvider1.SetHelpNavigator(this.statusStrip1, System.Windows.Forms.HelpNavigator.Topic);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblConnection,
            this.lblSDState,
            this.lblDeviceTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 567);
            this.statusStrip1.Name = "statusStrip1";
            this.helpProvider1.SetShowHelp(this.statusStrip1, true);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(786, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblConnection
            // 
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(109, 17);
            this.lblConnection.Text = "toolStripStatusLabel1";
            // 
            // lblSDState
            // 
            this.lblSDState.Name = "lblSDState";
            this.lblSDState.Size = new System.Drawing.Size(553, 17);
            this.lblSDState.Spring = true;
            this.lblSDState.Text = "toolStripStatusLabel1";
            // 
            // lblDeviceTime
            // 
            this.lblDeviceTime.Name = "lblDeviceTime";
            this.lblDeviceTime.Size = new System.Drawing.Size(109, 17);
            this.lblDeviceTime.Text = "toolStripStatusLabel1";
            this.lblDeviceTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeviceTime.ToolTipText = "Время на часах устройства";
            // 
            // ilLineStatus
            // 
            this.ilLineStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLineStatus.ImageStream")));
            this.ilLineStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLineStatus.Images.SetKeyName(0, "cross.png");
            this.ilLineStatus.Images.SetKeyName(1, "control_stop_square.png");
            this.ilLineStatus.Images.SetKeyName(2, "control_record(1).png");
            this.ilLineStatus.Images.SetKeyName(3, "arrow_skip_180.png");
            this.ilLineStatus.Images.SetKeyName(4, "exclamation_white.png");
            // 
            // logMenuStrip
            // 
            this.logMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadMenuItem,
            this.saveMenuItem});
            this.logMenuStrip.Name = "logMenuStrip";
            this.logMenuStrip.Size = new System.Drawing.Size(174, 48);
            // 
            // loadMenuItem
            // 
            this.loadMenuItem.Image = global::trmanage.Properties.Resources.control;
            this.loadMenuItem.Name = "loadMenuItem";
            this.loadMenuItem.Size = new System.Drawing.Size(173, 22);
            this.loadMenuItem.Text = "Открыть...";
            this.loadMenuItem.Click += new System.EventHandler(this.tsLoad_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Image = global::trmanage.Properties.Resources.disk_black;
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Size = new System.Drawing.Size(173, 22);
            this.saveMenuItem.Text = "Сохранить как...";
            this.saveMenuItem.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bgwDownload
            // 
            this.bgwDownload.WorkerReportsProgress = true;
            this.bgwDownload.WorkerSupportsCancellation = true;
            this.bgwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDownload_DoWork);
            this.bgwDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDownload_ProgressChanged);
            this.bgwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDownload_RunWorkerCompleted);
            // 
            // ilLogStatus
            // 
            this.ilLogStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLogStatus.ImageStream")));
            this.ilLogStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLogStatus.Images.SetKeyName(0, "tick.png");
            this.ilLogStatus.Images.SetKeyName(1, "cross.png");
            // 
            // linesMenuStrip
            // 
            this.linesMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lineSettingsMenuItem,
            this.lineMonitorMenuItem});
            this.linesMenuStrip.Name = "linesMenuStrip";
            this.linesMenuStrip.Size = new System.Drawing.Size(160, 48);
            // 
            // lineSettingsMenuItem
            // 
            this.lineSettingsMenuItem.Image = global::trmanage.Properties.Resources.wrench_screwdriver;
            this.lineSettingsMenuItem.Name = "lineSettingsMenuItem";
            this.lineSettingsMenuItem.Size = new System.Drawing.Size(159, 22);
            this.lineSettingsMenuItem.Text = "Настройки...";
            this.lineSettingsMenuItem.Click += new System.EventHandler(this.tsSettings_Click);
            // 
            // lineMonitorMenuItem
            // 
            this.lineMonitorMenuItem.Image = global::trmanage.Properties.Resources.headphone;
            this.lineMonitorMenuItem.Name = "lineMonitorMenuItem";
            this.lineMonitorMenuItem.Size = new System.Drawing.Size(159, 22);
            this.lineMonitorMenuItem.Text = "Прослушивать";
            this.lineMonitorMenuItem.Click += new System.EventHandler(this.lineMonitorMenuItem_Click);
            // 
            // bgwUpload
            // 
            this.bgwUpload.WorkerReportsProgress = true;
            this.bgwUpload.WorkerSupportsCancellation = true;
            this.bgwUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpload_DoWork);
            this.bgwUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDownload_ProgressChanged);
            this.bgwUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDownload_RunWorkerCompleted);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.связьToolStripMenuItem,
            this.инструментыToolStripMenuItem,
            this.оПрограммеToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(786, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLoad,
            this.menuSave,
            this.toolStripSeparator6,
            this.menuMountSD,
            this.menuSync,
            this.toolStripSeparator7,
            this.menuExit});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // menuLoad
            // 
            this.menuLoad.Image = global::trmanage.Properties.Resources.control;
            this.menuLoad.Name = "menuLoad";
            this.menuLoad.Size = new System.Drawing.Size(181, 22);
            this.menuLoad.Text = "Открыть";
            this.menuLoad.ToolTipText = "Загрузить и открыть файл";
            this.menuLoad.Click += new System.EventHandler(this.tsLoad_Click);
            // 
            // menuSave
            // 
            this.menuSave.Image = global::trmanage.Properties.Resources.disk_black;
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(181, 22);
            this.menuSave.Text = "Сохранить как...";
            this.menuSave.ToolTipText = "Загрузить и сохранить файл";
            this.menuSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(178, 6);
            // 
            // menuMountSD
            // 
            this.menuMountSD.Image = global::trmanage.Properties.Resources.sd_memory_card;
            this.menuMountSD.Name = "menuMountSD";
            this.menuMountSD.Size = new System.Drawing.Size(181, 22);
            this.menuMountSD.Text = "Открыть SD карту";
            this.menuMountSD.ToolTipText = "Открыть извлеченную из устройства SD карту ";
            this.menuMountSD.Click += new System.EventHandler(this.tsMountSD_Click);
            // 
            // menuSync
            // 
            this.menuSync.Image = global::trmanage.Properties.Resources.arrow_circle_double;
            this.menuSync.Name = "menuSync";
            this.menuSync.Size = new System.Drawing.Size(181, 22);
            this.menuSync.Text = "Синхронизировать";
            this.menuSync.ToolTipText = "Синхронизировать записи в устройстве и на компьютере";
            this.menuSync.Click += new System.EventHandler(this.tsSync_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(178, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(181, 22);
            this.menuExit.Text = "Выход";
            this.menuExit.ToolTipText = "Выйти из программы";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // связьToolStripMenuItem
            // 
            this.связьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConnect});
            this.связьToolStripMenuItem.Name = "связьToolStripMenuItem";
            this.связьToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.связьToolStripMenuItem.Text = "Связь";
            // 
            // menuConnect
            // 
            this.menuConnect.Image = global::trmanage.Properties.Resources.plug_arrow;
            this.menuConnect.Name = "menuConnect";
            this.menuConnect.Size = new System.Drawing.Size(161, 22);
            this.menuConnect.Text = "Подключиться";
            this.menuConnect.ToolTipText = "Подключиться к устройству";
            this.menuConnect.Click += new System.EventHandler(this.tsConnect_Click);
            // 
            // инструментыToolStripMenuItem
            // 
            this.инструментыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMonitor,
            this.menuSettings});
            this.инструментыToolStripMenuItem.Name = "инструментыToolStripMenuItem";
            this.инструментыToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.инструментыToolStripMenuItem.Text = "Инструменты";
            // 
            // menuSettings
            // 
            this.menuSettings.Image = global::trmanage.Properties.Resources.wrench_screwdriver;
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(165, 22);
            this.menuSettings.Text = "Настройки...";
            this.menuSettings.ToolTipText = "Формат записи, АОН и т.д.";
            this.menuSettings.Click += new System.EventHandler(this.tsSettings_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.справкаToolStripMenuItem,
            this.menuAbout});
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.оПрограммеToolStripMenuItem.Text = "Помощь";
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.справкаToolStripMenuItem.Text = "Справка";
            this.справкаToolStripMenuItem.Click += new System.EventHandler(this.справкаToolStripMenuItem_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(161, 22);
            this.menuAbout.Text = "О программе...";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // lvLogDevice
            // 
            this.lvLogDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.lvLogDevice.ContextMenuStrip = this.logMenuStrip;
            this.lvLogDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogDevice.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.lvLogDevice, "trmanage1.htm#log");
            this.helpProvider1.SetHelpNavigator(this.lvLogDevice, System.Windows.Forms.HelpNavigator.Topic);
            this.lvLogDevice.Location = new System.Drawing.Point(3, 3);
            this.lvLogDevice.MultiSelect = false;
            this.lvLogDevice.Name = "lvLogDevice";
            this.helpProvider1.SetShowHelp(this.lvLogDevice, true);
            this.lvLogDevice.Size = new System.Drawing.Size(768, 307);
            this.lvLogDevice.StateImageList = this.ilLogStatus;
            this.lvLogDevice.TabIndex = 2;
            this.lvLogDevice.UseCompatibleStateImageBehavior = false;
            this.lvLogDevice.View = System.Windows.Forms.View.Details;
            this.lvLogDevice.VirtualMode = true;
            this.lvLogDevice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLog_ColumnClick);
            this.lvLogDevice.ItemActivate += new System.EventHandler(this.tsLoad_Click);
            this.lvLogDevice.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLogDevice_RetrieveVirtualItem);
            this.lvLogDevice.SelectedIndexChanged += new System.EventHandler(this.lvLog_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Линия";
            this.columnHeader7.Width = 55;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Направление";
            this.columnHeader8.Width = 88;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Дата";
            this.columnHeader9.Width = 104;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Длительность";
            this.columnHeader10.Width = 135;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Номер";
            this.columnHeader11.Width = 128;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Файл";
            this.columnHeader12.Width = 95;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Размер";
            this.columnHeader13.Width = 116;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabLog);
            this.splitContainer1.Size = new System.Drawing.Size(786, 518);
            this.splitContainer1.SplitterDistance = 171;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvState);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.realtimePlayer1);
            this.splitContainer2.Size = new System.Drawing.Size(782, 167);
            this.splitContainer2.SplitterDistance = 605;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvState
            // 
            this.lvState.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvState.ContextMenuStrip = this.linesMenuStrip;
            this.lvState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvState.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.lvState, "trmanage1.htm#lines");
            this.helpProvider1.SetHelpNavigator(this.lvState, System.Windows.Forms.HelpNavigator.Topic);
            this.lvState.Location = new System.Drawing.Point(0, 0);
            this.lvState.MultiSelect = false;
            this.lvState.Name = "lvState";
            this.helpProvider1.SetShowHelp(this.lvState, true);
            this.lvState.Size = new System.Drawing.Size(605, 167);
            this.lvState.StateImageList = this.ilLineStatus;
            this.lvState.TabIndex = 2;
            this.lvState.UseCompatibleStateImageBehavior = false;
            this.lvState.View = System.Windows.Forms.View.Details;
            this.lvState.DoubleClick += new System.EventHandler(this.lvState_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Линия";
            this.columnHeader1.Width = 63;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Статус";
            this.columnHeader2.Width = 94;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Начало записи";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Длительность";
            this.columnHeader4.Width = 92;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Номер";
            this.columnHeader5.Width = 146;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Файл";
            this.columnHeader6.Width = 110;
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.pageDevice);
            this.tabLog.Controls.Add(this.pagePC);
            this.tabLog.Controls.Add(this.pageSD);
            this.tabLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLog.Location = new System.Drawing.Point(0, 0);
            this.tabLog.Name = "tabLog";
            this.tabLog.SelectedIndex = 0;
            this.tabLog.Size = new System.Drawing.Size(782, 339);
            this.tabLog.TabIndex = 3;
            this.tabLog.Enter += new System.EventHandler(this.lvLog_SelectedIndexChanged);
            this.tabLog.Leave += new System.EventHandler(this.tabLog_Leave);
            // 
            // pageDevice
            // 
            this.pageDevice.Controls.Add(this.lvLogDevice);
            this.pageDevice.Location = new System.Drawing.Point(4, 22);
            this.pageDevice.Name = "pageDevice";
            this.pageDevice.Padding = new System.Windows.Forms.Padding(3);
            this.pageDevice.Size = new System.Drawing.Size(774, 313);
            this.pageDevice.TabIndex = 0;
            this.pageDevice.Text = "Устройство";
            this.pageDevice.UseVisualStyleBackColor = true;
            this.pageDevice.VisibleChanged += new System.EventHandler(this.pageLog_VisibleChanged);
            // 
            // pagePC
            // 
            this.pagePC.Controls.Add(this.lvLogPC);
            this.pagePC.Location = new System.Drawing.Point(4, 22);
            this.pagePC.Name = "pagePC";
            this.pagePC.Padding = new System.Windows.Forms.Padding(3);
            this.pagePC.Size = new System.Drawing.Size(774, 313);
            this.pagePC.TabIndex = 1;
            this.pagePC.Text = "Компьютер";
            this.pagePC.UseVisualStyleBackColor = true;
            this.pagePC.VisibleChanged += new System.EventHandler(this.pageLog_VisibleChanged);
            // 
            // lvLogPC
            // 
            this.lvLogPC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lvLogPC.ContextMenuStrip = this.logMenuStrip;
            this.lvLogPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogPC.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.lvLogPC, "trmanage1.htm#log");
            this.helpProvider1.SetHelpNavigator(this.lvLogPC, System.Windows.Forms.HelpNavigator.Topic);
            this.lvLogPC.Location = new System.Drawing.Point(3, 3);
            this.lvLogPC.MultiSelect = false;
            this.lvLogPC.Name = "lvLogPC";
            this.helpProvider1.SetShowHelp(this.lvLogPC, true);
            this.lvLogPC.Size = new System.Drawing.Size(768, 307);
            this.lvLogPC.StateImageList = this.ilLogStatus;
            this.lvLogPC.TabIndex = 3;
            this.lvLogPC.UseCompatibleStateImageBehavior = false;
            this.lvLogPC.View = System.Windows.Forms.View.Details;
            this.lvLogPC.VirtualMode = true;
            this.lvLogPC.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLog_ColumnClick);
            this.lvLogPC.ItemActivate += new System.EventHandler(this.tsLoad_Click);
            this.lvLogPC.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLogPC_RetrieveVirtualItem);
            this.lvLogPC.SelectedIndexChanged += new System.EventHandler(this.lvLog_SelectedIndexChanged);
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Линия";
            this.columnHeader14.Width = 55;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Направление";
            this.columnHeader15.Width = 88;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Дата";
            this.columnHeader16.Width = 104;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Длительность";
            this.columnHeader17.Width = 135;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Номер";
            this.columnHeader18.Width = 128;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Файл";
            this.columnHeader19.Width = 95;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Размер";
            this.columnHeader20.Width = 116;
            // 
            // pageSD
            // 
            this.pageSD.Controls.Add(this.lvLogSD);
            this.pageSD.Location = new System.Drawing.Point(4, 22);
            this.pageSD.Name = "pageSD";
            this.pageSD.Padding = new System.Windows.Forms.Padding(3);
            this.pageSD.Size = new System.Drawing.Size(774, 313);
            this.pageSD.TabIndex = 2;
            this.pageSD.Text = "SD карта";
            this.pageSD.UseVisualStyleBackColor = true;
            this.pageSD.VisibleChanged += new System.EventHandler(this.pageLog_VisibleChanged);
            // 
            // lvLogSD
            // 
            this.lvLogSD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27});
            this.lvLogSD.ContextMenuStrip = this.logMenuStrip;
            this.lvLogSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogSD.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.lvLogSD, "trmanage1.htm#log");
            this.helpProvider1.SetHelpNavigator(this.lvLogSD, System.Windows.Forms.HelpNavigator.Topic);
            this.lvLogSD.Location = new System.Drawing.Point(3, 3);
            this.lvLogSD.MultiSelect = false;
            this.lvLogSD.Name = "lvLogSD";
            this.helpProvider1.SetShowHelp(this.lvLogSD, true);
            this.lvLogSD.Size = new System.Drawing.Size(768, 307);
            this.lvLogSD.StateImageList = this.ilLogStatus;
            this.lvLogSD.TabIndex = 4;
            this.lvLogSD.UseCompatibleStateImageBehavior = false;
            this.lvLogSD.View = System.Windows.Forms.View.Details;
            this.lvLogSD.VirtualMode = true;
            this.lvLogSD.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLog_ColumnClick);
            this.lvLogSD.ItemActivate += new System.EventHandler(this.tsLoad_Click);
            this.lvLogSD.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLogSD_RetrieveVirtualItem);
            this.lvLogSD.SelectedIndexChanged += new System.EventHandler(this.lvLog_SelectedIndexChanged);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Линия";
            this.columnHeader21.Width = 55;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Направление";
            this.columnHeader22.Width = 88;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Дата";
            this.columnHeader23.Width = 104;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Длительность";
            this.columnHeader24.Width = 135;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Номер";
            this.columnHeader25.Width = 128;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Файл";
            this.columnHeader26.Width = 95;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Размер";
            this.columnHeader27.Width = 116;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "trmanage.chm";
            // 
            // bgwSync
            // 
            this.bgwSync.WorkerReportsProgress = true;
            this.bgwSync.WorkerSupportsCancellation = true;
            this.bgwSync.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSync_DoWork);
            this.bgwSync.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSync_ProgressChanged);
            this.bgwSync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSync_RunWorkerCompleted);
            // 
            // realtimePlayer1
            // 
            this.realtimePlayer1.AutoSize = true;
            this.realtimePlayer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.realtimePlayer1.BackColor = System.Drawing.Color.White;
            this.realtimePlayer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.realtimePlayer1.ContextMenuStrip = this.monitorMenuStrip;
            this.realtimePlayer1.Desc = "";
            this.realtimePlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.realtimePlayer1, "trmanage1.htm#monitor");
            this.helpProvider1.SetHelpNavigator(this.realtimePlayer1, System.Windows.Forms.HelpNavigator.Topic);
            this.realtimePlayer1.Location = new System.Drawing.Point(0, 0);
            this.realtimePlayer1.Name = "realtimePlayer1";
            this.helpProvider1.SetShowHelp(this.realtimePlayer1, true);
            this.realtimePlayer1.Size = new System.Drawing.Size(173, 167);
            this.realtimePlayer1.TabIndex = 1;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 589);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider1.SetHelpKeyword(this, "trmanage1.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "TRMANAGE";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.monitorMenuStrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.logMenuStrip.ResumeLayout(false);
            this.linesMenuStrip.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabLog.ResumeLayout(false);
            this.pageDevice.ResumeLayout(false);
            this.pagePC.ResumeLayout(false);
            this.pageSD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsConnect;
        private System.Windows.Forms.ImageList ilLineStatus;
        private System.Windows.Forms.ToolStripDropDownButton ddbMonitor;
        private System.Windows.Forms.ToolStripButton tsLoad;
        private System.Windows.Forms.ToolStripStatusLabel lblConnection;
        private System.Windows.Forms.ToolStripStatusLabel lblSDState;
        private System.Windows.Forms.ToolStripStatusLabel lblDeviceTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip logMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem loadMenuItem;
        private System.ComponentModel.BackgroundWorker bgwDownload;
        private System.Windows.Forms.ToolStripButton tsSettings;
        private System.ComponentModel.BackgroundWorker bgwUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ContextMenuStrip monitorMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuMonitorOff;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuLoad;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem связьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuConnect;
        private System.Windows.Forms.ToolStripMenuItem инструментыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStripMenuItem menuMonitor;
        private System.Windows.Forms.ContextMenuStrip linesMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem lineSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineMonitorMenuItem;
        private System.Windows.Forms.ImageList ilLogStatus;
        private System.Windows.Forms.ListView lvLogDevice;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvState;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private REC8RealtimePlayer realtimePlayer1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.TabControl tabLog;
        private System.Windows.Forms.TabPage pageDevice;
        private System.Windows.Forms.TabPage pagePC;
        private System.Windows.Forms.ListView lvLogPC;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.ComponentModel.BackgroundWorker bgwSync;
        private System.Windows.Forms.ToolStripButton tsSync;
        private System.Windows.Forms.ToolStripMenuItem menuSync;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsMountSD;
        private System.Windows.Forms.TabPage pageSD;
        private System.Windows.Forms.ListView lvLogSD;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ToolStripMenuItem menuMountSD;
    }
}
