/*
 * Builds and runs a modal settings dialog with tabs for phone lines, AUX/MIC inputs, network,
 * device details and storage on the PC. InitializeComponent creates the controls, sets their
 * ranges and help keywords, and wires the event handlers below. The handlers show or hide groups
 * based on combo selections and drive wavePlayer1 and its Play, Pause and Stop buttons. They also
 * check the IP and login/password fields through errorProvider1 and, when the dialog closes with
 * OK, check that the storage folder exists and offer to create it. Several buttons carry
 * DialogResult values, so the handlers reset DialogResult where a click must not close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NAudio.Wave;
using System.IO;

namespace trmanage
{
	/// <summary>
	/// Most input controls are public fields, so their values can be set and read from outside the
	/// class; labels and group boxes stay private.
	/// </summary>
	public class FormSettings: Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.ComboBox cbAudio;
		public System.Windows.Forms.ComboBox cbWarning;
		public System.Windows.Forms.ComboBox cbCallerID;
		private System.Windows.Forms.GroupBox grMessage;
		/// <summary>
		/// Its PlaybackStopped event is wired to btnStop_Click, so the button states return to idle
		/// when playback ends by itself.
		/// </summary>
		public REC8WavePlayer wavePlayer1;
		public Label lblDesc;
		private System.Windows.Forms.CheckBox cbPause;
		public System.Windows.Forms.Button btnStop;
		public System.Windows.Forms.Button btnPlay;
		public System.Windows.Forms.Button btnSave;
		public System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox grAuxPause;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox grAuxSize;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox cbAuxCont;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.ComboBox cbAuxAudio;
		public System.Windows.Forms.Button btnClock;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox grMicPause;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox grMicSize;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.ComboBox cbMicCont;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.ComboBox cbMicAudio;
		public System.Windows.Forms.NumericUpDown udAuxPause;
		public System.Windows.Forms.NumericUpDown udAuxSize;
		public System.Windows.Forms.NumericUpDown udMicPause;
		public System.Windows.Forms.NumericUpDown udMicSize;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button btnFirmware;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.GroupBox groupBox6;
		public System.Windows.Forms.Button btnPasswords;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.TextBox textLines;
		private System.Windows.Forms.Label label20;
		public System.Windows.Forms.TextBox textVersion;
		public System.Windows.Forms.TextBox textSN;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.NumericUpDown udLineGainIn;
		public System.Windows.Forms.CheckBox chkAGC;
		public System.Windows.Forms.NumericUpDown udAuxGainIn;
		public System.Windows.Forms.CheckBox chkAuxAGC;
		public System.Windows.Forms.NumericUpDown udMicGainIn;
		public System.Windows.Forms.CheckBox chkMicAGC;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.NumericUpDown udMicThr;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.NumericUpDown udAuxThr;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		public System.Windows.Forms.ComboBox cbSync;
		public System.Windows.Forms.Button btnPCFolder;
		public System.Windows.Forms.TextBox textPCFolder;
		public System.Windows.Forms.CheckBox chkSaveToPC;
		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage pageLines;
		public System.Windows.Forms.TabPage pageAUXMIC;
		public System.Windows.Forms.TabPage pageDevice;
		public System.Windows.Forms.TabPage pagePC;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		public System.Windows.Forms.TextBox textName0;
		public System.Windows.Forms.TextBox textName1;
		public System.Windows.Forms.TextBox textName2;
		public System.Windows.Forms.TextBox textName3;
		public System.Windows.Forms.TextBox textName4;
		public System.Windows.Forms.TextBox textName5;
		public System.Windows.Forms.TextBox textName6;
		public System.Windows.Forms.TextBox textName7;
		public System.Windows.Forms.TextBox textName8;
		public System.Windows.Forms.TextBox textName9;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		public System.Windows.Forms.TextBox textPwd;
		public System.Windows.Forms.TextBox textLogin;
		public System.Windows.Forms.TextBox textGw;
		public System.Windows.Forms.TextBox textNetmask;
		public System.Windows.Forms.TextBox textIPAddr;
		public System.Windows.Forms.RadioButton rbIPStatic;
		public System.Windows.Forms.RadioButton rbIPAuto;
		public TabPage pageNet;
		private ErrorProvider errorProvider1;
		public TextBox textModel;
		private Label label48;
		private GroupBox groupBox12;
		public TextBox textCmac;
		private Label label52;
		public TextBox textCgw;
		public TextBox textCnetmask;
		public TextBox textCip;
		private Label label49;
		private Label label50;
		private Label label51;
		private Label label53;
		/// <summary>
		/// Like btnFirmware, this button has DialogResult.Abort, so clicking it closes the dialog
		/// with Abort instead of OK or Cancel.
		/// </summary>
		public Button btnReset;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds errorProvider1, the one component created with a container, so
			// disposing it releases that provider.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each container is suspended and each NumericUpDown put in BeginInit before its
		/// properties are set, then resumed in the same nesting, so layout and range checks run
		/// once on the final values. A decimal built from an int[] whose fourth element is
		/// -2147483648 has its sign bit set and is negative. So udMicGainIn ranges from -12 to 12
		/// and starts at -12, and the threshold boxes range from -26 to -6 and start at -6.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.udLineGainIn = new System.Windows.Forms.NumericUpDown();
			this.chkAGC = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbWarning = new System.Windows.Forms.ComboBox();
			this.cbCallerID = new System.Windows.Forms.ComboBox();
			this.cbAudio = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.grMessage = new System.Windows.Forms.GroupBox();
			this.cbPause = new System.Windows.Forms.CheckBox();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.lblDesc = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pageLines = new System.Windows.Forms.TabPage();
			this.pageAUXMIC = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.udMicGainIn = new System.Windows.Forms.NumericUpDown();
			this.chkMicAGC = new System.Windows.Forms.CheckBox();
			this.grMicPause = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.udMicThr = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.udMicPause = new System.Windows.Forms.NumericUpDown();
			this.grMicSize = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.udMicSize = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.cbMicCont = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cbMicAudio = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.udAuxGainIn = new System.Windows.Forms.NumericUpDown();
			this.chkAuxAGC = new System.Windows.Forms.CheckBox();
			this.grAuxPause = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.udAuxThr = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.udAuxPause = new System.Windows.Forms.NumericUpDown();
			this.grAuxSize = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.udAuxSize = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.cbAuxCont = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbAuxAudio = new System.Windows.Forms.ComboBox();
			this.pageNet = new System.Windows.Forms.TabPage();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.textCmac = new System.Windows.Forms.TextBox();
			this.label52 = new System.Windows.Forms.Label();
			this.textCgw = new System.Windows.Forms.TextBox();
			this.textCnetmask = new System.Windows.Forms.TextBox();
			this.textCip = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label47 = new System.Windows.Forms.Label();
			this.textPwd = new System.Windows.Forms.TextBox();
			this.textLogin = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label53 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.textGw = new System.Windows.Forms.TextBox();
			this.textNetmask = new System.Windows.Forms.TextBox();
			this.textIPAddr = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.rbIPStatic = new System.Windows.Forms.RadioButton();
			this.rbIPAuto = new System.Windows.Forms.RadioButton();
			this.pageDevice = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.textName0 = new System.Windows.Forms.TextBox();
			this.textName1 = new System.Windows.Forms.TextBox();
			this.textName2 = new System.Windows.Forms.TextBox();
			this.textName3 = new System.Windows.Forms.TextBox();
			this.textName4 = new System.Windows.Forms.TextBox();
			this.textName5 = new System.Windows.Forms.TextBox();
			this.textName6 = new System.Windows.Forms.TextBox();
			this.textName7 = new System.Windows.Forms.TextBox();
			this.textName8 = new System.Windows.Forms.TextBox();
			this.textName9 = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btnPasswords = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnClock = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.textModel = new System.Windows.Forms.TextBox();
			this.label48 = new System.Windows.Forms.Label();
			this.textLines = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textVersion = new System.Windows.Forms.TextBox();
			this.textSN = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.btnFirmware = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.pagePC = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.chkSaveToPC = new System.Windows.Forms.CheckBox();
			this.label31 = new System.Windows.Forms.Label();
			this.cbSync = new System.Windows.Forms.ComboBox();
			this.btnPCFolder = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.textPCFolder = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.wavePlayer1 = new trmanage.REC8WavePlayer();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udLineGainIn)).BeginInit();
			this.grMessage.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.pageLines.SuspendLayout();
			this.pageAUXMIC.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMicGainIn)).BeginInit();
			this.grMicPause.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMicThr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udMicPause)).BeginInit();
			this.grMicSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMicSize)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udAuxGainIn)).BeginInit();
			this.grAuxPause.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udAuxThr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udAuxPause)).BeginInit();
			this.grAuxSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udAuxSize)).BeginInit();
			this.pageNet.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.pageDevice.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pagePC.SuspendLayout();
			this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.label22);
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.udLineGainIn);
            groupBox1.Controls.Add(this.chkAGC);
            groupBox1.Controls.Add(this.label4);
            groupBox1.Controls.Add(this.label3);
            groupBox1.Controls.Add(this.label1);
            groupBox1.Controls.Add(this.cbWarning);
            groupBox1.Controls.Add(this.cbCallerID);
            groupBox1.Controls.Add(this.cbAudio);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(682, 133);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Настройки";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(304, 102);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(20, 13);
            label22.TabIndex = 11;
            label22.Text = "дБ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(69, 102);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(143, 13);
            label2.TabIndex = 10;
            label2.Text = "Усиление сигнала с линии";
            // 
            // udLineGainIn
            // 
            this.helpProvider1.SetHelpKeyword(udLineGainIn, "settings_lines.htm#gain");
            this.helpProvider1.SetHelpNavigator(udLineGainIn, System.Windows.Forms.HelpNavigator.Topic);
            udLineGainIn.Location = new System.Drawing.Point(229, 100);
            udLineGainIn.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            udLineGainIn.Name = "udLineGainIn";
            this.helpProvider1.SetShowHelp(udLineGainIn, true);
            udLineGainIn.Size = new System.Drawing.Size(69, 20);
            udLineGainIn.TabIndex = 9;
            // 
            // chkAGC
            // 
            this.chkAGC.AutoSize = true;
            this.helpProvider1.SetHelpKeyword(chkAGC, "settings_lines.htm#agc");
            this.helpProvider1.SetHelpNavigator(chkAGC, System.Windows.Forms.HelpNavigator.Topic);
            chkAGC.Location = new System.Drawing.Point(358, 101);
            chkAGC.Name = "chkAGC";
            this.helpProvider1.SetShowHelp(chkAGC, true);
            chkAGC.Size = new System.Drawing.Size(318, 17);
            chkAGC.TabIndex = 8;
            chkAGC.Text = "Дополнительная автоматическая регулировка усиления ";
            chkAGC.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(31, 70);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(183, 24);
            label4.TabIndex = 7;
            label4.Text = "Предупреждение о записи";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(29, 43);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(183, 24);
            label3.TabIndex = 6;
            label3.Text = "Определение номера абонента";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(29, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(183, 24);
            label1.TabIndex = 4;
            label1.Text = "Формат записи";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbWarning
            // 
            this.cbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarning.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbWarning, "settings_lines.htm#warning");
            this.helpProvider1.SetHelpNavigator(this.cbWarning, System.Windows.Forms.HelpNavigator.Topic);
            this.cbWarning.Items.AddRange(new object[] {
            "Не выдавать",
            "ГОСТ 28384-89  (гудок частотой 1400Гц  с интервалом в 15с)",
            "Предупреждающее сообщение (только при входящих звонках)"});
            this.cbWarning.Location = new System.Drawing.Point(229, 73);
            this.cbWarning.Name = "cbWarning";
            this.helpProvider1.SetShowHelp(this.cbWarning, true);
            this.cbWarning.Size = new System.Drawing.Size(447, 21);
            this.cbWarning.TabIndex = 3;
            this.cbWarning.SelectedIndexChanged += new System.EventHandler(this.cbWarning_SelectedIndexChanged);
            // 
            // cbCallerID
            // 
            this.cbCallerID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbCallerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCallerID.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbCallerID, "settings_lines.htm#callerid");
            this.helpProvider1.SetHelpNavigator(this.cbCallerID, System.Windows.Forms.HelpNavigator.Topic);
            this.cbCallerID.Items.AddRange(new object[] {
            "Определение выключено",
            "Российский АОН с выдачей запроса",
            "Российский АОН без выдачи запроса (использовать, если АОН есть в самом телефоне или УАТС)",
            "CallerID FSK (между 1 и 2 звонками)",
            "CallerID DTMF (между 1 и 2 звонками)"});
            this.cbCallerID.Location = new System.Drawing.Point(229, 46);
            this.cbCallerID.Name = "cbCallerID";
            this.helpProvider1.SetShowHelp(this.cbCallerID, true);
            this.cbCallerID.Size = new System.Drawing.Size(447, 21);
            this.cbCallerID.TabIndex = 2;
            // 
            // cbAudio
            // 
            this.cbAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudio.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbAudio, "settings_lines.htm#fmt");
            this.helpProvider1.SetHelpNavigator(this.cbAudio, System.Windows.Forms.HelpNavigator.Topic);
            this.cbAudio.Items.AddRange(new object[] {
            "PCM 16-bit (18 часов записи на 1Gb)",
            "G.711 A-law (36 часов записи на 1Gb)",
            "IMA ADPCM (70 часов записи на 1Gb)"});
            this.cbAudio.Location = new System.Drawing.Point(229, 19);
            this.cbAudio.Name = "cbAudio";
            this.helpProvider1.SetShowHelp(this.cbAudio, true);
            this.cbAudio.Size = new System.Drawing.Size(447, 21);
            this.cbAudio.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(570, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(448, 379);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grMessage
            // 
            this.grMessage.Controls.Add(this.cbPause);
            this.grMessage.Controls.Add(this.btnStop);
            this.grMessage.Controls.Add(this.btnPlay);
            this.grMessage.Controls.Add(this.btnSave);
            this.grMessage.Controls.Add(this.btnLoad);
            this.grMessage.Controls.Add(this.lblDesc);
            this.grMessage.Controls.Add(this.wavePlayer1);
            this.grMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider1.SetHelpKeyword(this.grMessage, "settings_lines.htm#warning");
            this.helpProvider1.SetHelpNavigator(this.grMessage, System.Windows.Forms.HelpNavigator.Topic);
            this.grMessage.Location = new System.Drawing.Point(3, 142);
            this.grMessage.Name = "grMessage";
            this.helpProvider1.SetShowHelp(this.grMessage, true);
            this.grMessage.Size = new System.Drawing.Size(682, 202);
            this.grMessage.TabIndex = 3;
            this.grMessage.TabStop = false;
            this.grMessage.Text = "Предупреждающее сообщение";
            // 
            // cbPause
            // 
            this.cbPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPause.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPause.Image = global::trmanage.Properties.Resources.control_pause;
            this.cbPause.Location = new System.Drawing.Point(41, 164);
            this.cbPause.Name = "cbPause";
            this.cbPause.Size = new System.Drawing.Size(32, 32);
            this.cbPause.TabIndex = 1;
            this.cbPause.UseVisualStyleBackColor = true;
            this.cbPause.Click += new System.EventHandler(this.cbPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.AutoSize = true;
            this.btnStop.Image = global::trmanage.Properties.Resources.control_stop_square;
            this.btnStop.Location = new System.Drawing.Point(79, 164);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(32, 32);
            this.btnStop.TabIndex = 2;
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlay.AutoSize = true;
            this.btnPlay.Image = global::trmanage.Properties.Resources.control;
            this.btnPlay.Location = new System.Drawing.Point(3, 164);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(32, 32);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.Image = global::trmanage.Properties.Resources.disk_black;
            this.btnSave.Location = new System.Drawing.Point(563, 164);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Сохранить как...";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.AutoSize = true;
            this.btnLoad.Image = global::trmanage.Properties.Resources.folder_horizontal_open;
            this.btnLoad.Location = new System.Drawing.Point(441, 164);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(116, 32);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Открыть...";
            this.btnLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(3, 16);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(35, 13);
            this.lblDesc.TabIndex = 18;
            this.lblDesc.Text = "label5";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pageLines);
            this.tabControl1.Controls.Add(this.pageAUXMIC);
            this.tabControl1.Controls.Add(this.pageNet);
            this.tabControl1.Controls.Add(this.pageDevice);
            this.tabControl1.Controls.Add(this.pagePC);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider1.SetHelpKeyword(this.tabControl1, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.tabControl1, System.Windows.Forms.HelpNavigator.Topic);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControl1, true);
            this.tabControl1.Size = new System.Drawing.Size(696, 373);
            this.tabControl1.TabIndex = 6;
            // 
            // pageLines
            // 
            this.pageLines.Controls.Add(this.grMessage);
            this.pageLines.Controls.Add(groupBox1);
            this.helpProvider1.SetHelpKeyword(this.pageLines, "settings_lines.htm");
            this.helpProvider1.SetHelpNavigator(this.pageLines, System.Windows.Forms.HelpNavigator.Topic);
            this.pageLines.Location = new System.Drawing.Point(4, 22);
            this.pageLines.Name = "pageLines";
            this.pageLines.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.pageLines, true);
            this.pageLines.Size = new System.Drawing.Size(688, 347);
            this.pageLines.TabIndex = 0;
            this.pageLines.Text = "Линии";
            this.pageLines.UseVisualStyleBackColor = true;
            // 
            // pageAUXMIC
            // 
            this.pageAUXMIC.Controls.Add(this.groupBox4);
            this.pageAUXMIC.Controls.Add(this.groupBox3);
            this.helpProvider1.SetHelpKeyword(this.pageAUXMIC, "settings_auxmic.htm");
            this.helpProvider1.SetHelpNavigator(this.pageAUXMIC, System.Windows.Forms.HelpNavigator.Topic);
            this.pageAUXMIC.Location = new System.Drawing.Point(4, 22);
            this.pageAUXMIC.Name = "pageAUXMIC";
            this.pageAUXMIC.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.pageAUXMIC, true);
            this.pageAUXMIC.Size = new System.Drawing.Size(688, 347);
            this.pageAUXMIC.TabIndex = 1;
            this.pageAUXMIC.Text = "AUX и MIC";
            this.pageAUXMIC.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.udMicGainIn);
            this.groupBox4.Controls.Add(this.chkMicAGC);
            this.groupBox4.Controls.Add(this.grMicPause);
            this.groupBox4.Controls.Add(this.grMicSize);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.cbMicCont);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.cbMicAudio);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 172);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(682, 169);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "MIC";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(304, 48);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(20, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "дБ";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(69, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(143, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Усиление сигнала с линии";
            // 
            // udMicGainIn
            // 
            this.helpProvider1.SetHelpKeyword(this.udMicGainIn, "settings_auxmic.htm#gain");
            this.helpProvider1.SetHelpNavigator(this.udMicGainIn, System.Windows.Forms.HelpNavigator.Topic);
            this.udMicGainIn.Location = new System.Drawing.Point(229, 46);
            this.udMicGainIn.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udMicGainIn.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.udMicGainIn.Name = "udMicGainIn";
            this.helpProvider1.SetShowHelp(this.udMicGainIn, true);
            this.udMicGainIn.Size = new System.Drawing.Size(69, 20);
            this.udMicGainIn.TabIndex = 17;
            this.udMicGainIn.Value = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            // 
            // chkMicAGC
            // 
            this.chkMicAGC.AutoSize = true;
            this.helpProvider1.SetHelpKeyword(this.chkMicAGC, "settings_auxmic.htm#agc");
            this.helpProvider1.SetHelpNavigator(this.chkMicAGC, System.Windows.Forms.HelpNavigator.Topic);
            this.chkMicAGC.Location = new System.Drawing.Point(367, 47);
            this.chkMicAGC.Name = "chkMicAGC";
            this.helpProvider1.SetShowHelp(this.chkMicAGC, true);
            this.chkMicAGC.Size = new System.Drawing.Size(318, 17);
            this.chkMicAGC.TabIndex = 16;
            this.chkMicAGC.Text = "Дополнительная автоматическая регулировка усиления ";
            this.chkMicAGC.UseVisualStyleBackColor = true;
            // 
            // grMicPause
            // 
            this.grMicPause.Controls.Add(this.label28);
            this.grMicPause.Controls.Add(this.label29);
            this.grMicPause.Controls.Add(this.label12);
            this.grMicPause.Controls.Add(this.udMicThr);
            this.grMicPause.Controls.Add(this.label13);
            this.grMicPause.Controls.Add(this.udMicPause);
            this.helpProvider1.SetHelpKeyword(this.grMicPause, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.grMicPause, System.Windows.Forms.HelpNavigator.Topic);
            this.grMicPause.Location = new System.Drawing.Point(18, 110);
            this.grMicPause.Name = "grMicPause";
            this.helpProvider1.SetShowHelp(this.grMicPause, true);
            this.grMicPause.Size = new System.Drawing.Size(658, 49);
            this.grMicPause.TabIndex = 12;
            this.grMicPause.TabStop = false;
            this.grMicPause.Text = "Запись по сигналу";
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(317, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(243, 13);
            this.label28.TabIndex = 22;
            this.label28.Text = "Выключать при отсутствии сигнала  в течение";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(181, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(20, 13);
            this.label29.TabIndex = 21;
            this.label29.Text = "дБ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Порог включения";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udMicThr
            // 
            this.udMicThr.Location = new System.Drawing.Point(113, 20);
            this.udMicThr.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            this.udMicThr.Minimum = new decimal(new int[] {
            26,
            0,
            0,
            -2147483648});
            this.udMicThr.Name = "udMicThr";
            this.udMicThr.Size = new System.Drawing.Size(62, 20);
            this.udMicThr.TabIndex = 14;
            this.udMicThr.Value = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(634, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "с";
            // 
            // udMicPause
            // 
            this.udMicPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udMicPause.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udMicPause.Location = new System.Drawing.Point(566, 20);
            this.udMicPause.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.udMicPause.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udMicPause.Name = "udMicPause";
            this.udMicPause.Size = new System.Drawing.Size(62, 20);
            this.udMicPause.TabIndex = 8;
            this.udMicPause.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // grMicSize
            // 
            this.grMicSize.Controls.Add(this.label14);
            this.grMicSize.Controls.Add(this.label15);
            this.grMicSize.Controls.Add(this.udMicSize);
            this.helpProvider1.SetHelpKeyword(this.grMicSize, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.grMicSize, System.Windows.Forms.HelpNavigator.Topic);
            this.grMicSize.Location = new System.Drawing.Point(335, 110);
            this.grMicSize.Name = "grMicSize";
            this.helpProvider1.SetShowHelp(this.grMicSize, true);
            this.grMicSize.Size = new System.Drawing.Size(341, 49);
            this.grMicSize.TabIndex = 11;
            this.grMicSize.TabStop = false;
            this.grMicSize.Text = "Непрерывная запись";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(217, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "Записывать файлами длительностью по ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(296, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "минут";
            // 
            // udMicSize
            // 
            this.udMicSize.Location = new System.Drawing.Point(228, 19);
            this.udMicSize.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udMicSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udMicSize.Name = "udMicSize";
            this.udMicSize.Size = new System.Drawing.Size(62, 20);
            this.udMicSize.TabIndex = 8;
            this.udMicSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(29, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(183, 24);
            this.label16.TabIndex = 7;
            this.label16.Text = "Режим записи";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMicCont
            // 
            this.cbMicCont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbMicCont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMicCont.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbMicCont, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.cbMicCont, System.Windows.Forms.HelpNavigator.Topic);
            this.cbMicCont.Items.AddRange(new object[] {
            "Начало записи при появлении сигнала, остановка при его отсутствии",
            "Непрерывная запись"});
            this.cbMicCont.Location = new System.Drawing.Point(229, 72);
            this.cbMicCont.Name = "cbMicCont";
            this.helpProvider1.SetShowHelp(this.cbMicCont, true);
            this.cbMicCont.Size = new System.Drawing.Size(447, 21);
            this.cbMicCont.TabIndex = 6;
            this.cbMicCont.SelectedIndexChanged += new System.EventHandler(this.cbMicCont_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(29, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(183, 24);
            this.label18.TabIndex = 4;
            this.label18.Text = "Формат записи";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMicAudio
            // 
            this.cbMicAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbMicAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMicAudio.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbMicAudio, "settings_auxmic.htm#fmt");
            this.helpProvider1.SetHelpNavigator(this.cbMicAudio, System.Windows.Forms.HelpNavigator.Topic);
            this.cbMicAudio.Items.AddRange(new object[] {
            "PCM 16-bit (18 часов записи на 1Gb)",
            "G.711 A-law (36 часов записи на 1Gb)",
            "IMA ADPCM (70 часов записи на 1Gb)"});
            this.cbMicAudio.Location = new System.Drawing.Point(229, 19);
            this.cbMicAudio.Name = "cbMicAudio";
            this.helpProvider1.SetShowHelp(this.cbMicAudio, true);
            this.cbMicAudio.Size = new System.Drawing.Size(447, 21);
            this.cbMicAudio.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.udAuxGainIn);
            this.groupBox3.Controls.Add(this.chkAuxAGC);
            this.groupBox3.Controls.Add(this.grAuxPause);
            this.groupBox3.Controls.Add(this.grAuxSize);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cbAuxCont);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbAuxAudio);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(682, 169);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AUX";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(304, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "дБ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(69, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(143, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "Усиление сигнала с линии";
            // 
            // udAuxGainIn
            // 
            this.helpProvider1.SetHelpKeyword(this.udAuxGainIn, "settings_auxmic.htm#gain");
            this.helpProvider1.SetHelpNavigator(this.udAuxGainIn, System.Windows.Forms.HelpNavigator.Topic);
            this.udAuxGainIn.Location = new System.Drawing.Point(229, 47);
            this.udAuxGainIn.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udAuxGainIn.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.udAuxGainIn.Name = "udAuxGainIn";
            this.helpProvider1.SetShowHelp(this.udAuxGainIn, true);
            this.udAuxGainIn.Size = new System.Drawing.Size(69, 20);
            this.udAuxGainIn.TabIndex = 14;
            // 
            // chkAuxAGC
            // 
            this.chkAuxAGC.AutoSize = true;
            this.helpProvider1.SetHelpKeyword(this.chkAuxAGC, "settings_auxmic.htm#agc");
            this.helpProvider1.SetHelpNavigator(this.chkAuxAGC, System.Windows.Forms.HelpNavigator.Topic);
            this.chkAuxAGC.Location = new System.Drawing.Point(367, 48);
            this.chkAuxAGC.Name = "chkAuxAGC";
            this.helpProvider1.SetShowHelp(this.chkAuxAGC, true);
            this.chkAuxAGC.Size = new System.Drawing.Size(318, 17);
            this.chkAuxAGC.TabIndex = 13;
            this.chkAuxAGC.Text = "Дополнительная автоматическая регулировка усиления ";
            this.chkAuxAGC.UseVisualStyleBackColor = true;
            // 
            // grAuxPause
            // 
            this.grAuxPause.Controls.Add(this.label27);
            this.grAuxPause.Controls.Add(this.label26);
            this.grAuxPause.Controls.Add(this.label25);
            this.grAuxPause.Controls.Add(this.udAuxThr);
            this.grAuxPause.Controls.Add(this.label10);
            this.grAuxPause.Controls.Add(this.label11);
            this.grAuxPause.Controls.Add(this.udAuxPause);
            this.helpProvider1.SetHelpKeyword(this.grAuxPause, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.grAuxPause, System.Windows.Forms.HelpNavigator.Topic);
            this.grAuxPause.Location = new System.Drawing.Point(18, 110);
            this.grAuxPause.Name = "grAuxPause";
            this.helpProvider1.SetShowHelp(this.grAuxPause, true);
            this.grAuxPause.Size = new System.Drawing.Size(658, 49);
            this.grAuxPause.TabIndex = 12;
            this.grAuxPause.TabStop = false;
            this.grAuxPause.Text = "Запись по сигналу";
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(634, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(13, 13);
            this.label27.TabIndex = 21;
            this.label27.Text = "с";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(181, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(20, 13);
            this.label26.TabIndex = 20;
            this.label26.Text = "дБ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 13);
            this.label25.TabIndex = 12;
            this.label25.Text = "Порог включения";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // udAuxThr
            // 
            this.udAuxThr.Location = new System.Drawing.Point(113, 19);
            this.udAuxThr.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            this.udAuxThr.Minimum = new decimal(new int[] {
            26,
            0,
            0,
            -2147483648});
            this.udAuxThr.Name = "udAuxThr";
            this.udAuxThr.Size = new System.Drawing.Size(62, 20);
            this.udAuxThr.TabIndex = 11;
            this.udAuxThr.Value = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(317, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(243, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Выключать при отсутствии сигнала  в течение";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(341, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "с";
            // 
            // udAuxPause
            // 
            this.udAuxPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udAuxPause.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udAuxPause.Location = new System.Drawing.Point(566, 19);
            this.udAuxPause.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.udAuxPause.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udAuxPause.Name = "udAuxPause";
            this.udAuxPause.Size = new System.Drawing.Size(62, 20);
            this.udAuxPause.TabIndex = 8;
            this.udAuxPause.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // grAuxSize
            // 
            this.grAuxSize.Controls.Add(this.label6);
            this.grAuxSize.Controls.Add(this.label9);
            this.grAuxSize.Controls.Add(this.udAuxSize);
            this.helpProvider1.SetHelpKeyword(this.grAuxSize, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.grAuxSize, System.Windows.Forms.HelpNavigator.Topic);
            this.grAuxSize.Location = new System.Drawing.Point(335, 110);
            this.grAuxSize.Name = "grAuxSize";
            this.helpProvider1.SetShowHelp(this.grAuxSize, true);
            this.grAuxSize.Size = new System.Drawing.Size(341, 49);
            this.grAuxSize.TabIndex = 11;
            this.grAuxSize.TabStop = false;
            this.grAuxSize.Text = "Непрерывная запись";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(217, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Записывать файлами длительностью по ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(296, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "минут";
            // 
            // udAuxSize
            // 
            this.udAuxSize.Location = new System.Drawing.Point(228, 19);
            this.udAuxSize.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udAuxSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udAuxSize.Name = "udAuxSize";
            this.udAuxSize.Size = new System.Drawing.Size(62, 20);
            this.udAuxSize.TabIndex = 8;
            this.udAuxSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(29, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(183, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "Режим записи";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAuxCont
            // 
            this.cbAuxCont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbAuxCont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuxCont.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbAuxCont, "settings_auxmic.htm#mode");
            this.helpProvider1.SetHelpNavigator(this.cbAuxCont, System.Windows.Forms.HelpNavigator.Topic);
            this.cbAuxCont.Items.AddRange(new object[] {
            "Начало записи при появлении сигнала, остановка при его отсутствии",
            "Непрерывная запись"});
            this.cbAuxCont.Location = new System.Drawing.Point(229, 74);
            this.cbAuxCont.Name = "cbAuxCont";
            this.helpProvider1.SetShowHelp(this.cbAuxCont, true);
            this.cbAuxCont.Size = new System.Drawing.Size(447, 21);
            this.cbAuxCont.TabIndex = 6;
            this.cbAuxCont.SelectedIndexChanged += new System.EventHandler(this.cbAuxCont_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(29, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(183, 24);
            this.label8.TabIndex = 4;
            this.label8.Text = "Формат записи";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAuxAudio
            // 
            this.cbAuxAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbAuxAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuxAudio.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbAuxAudio, "settings_auxmic.htm#fmt");
            this.helpProvider1.SetHelpNavigator(this.cbAuxAudio, System.Windows.Forms.HelpNavigator.Topic);
            this.cbAuxAudio.Items.AddRange(new object[] {
            "PCM 16-bit (18 часов записи на 1Gb)",
            "G.711 A-law (36 часов записи на 1Gb)",
            "IMA ADPCM (70 часов записи на 1Gb)"});
            this.cbAuxAudio.Location = new System.Drawing.Point(229, 19);
            this.cbAuxAudio.Name = "cbAuxAudio";
            this.helpProvider1.SetShowHelp(this.cbAuxAudio, true);
            this.cbAuxAudio.Size = new System.Drawing.Size(447, 21);
            this.cbAuxAudio.TabIndex = 0;
            // 
            // pageNet
            // 
            this.pageNet.Controls.Add(this.groupBox12);
            this.pageNet.Controls.Add(this.groupBox11);
            this.pageNet.Controls.Add(this.groupBox9);
            this.pageNet.Location = new System.Drawing.Point(4, 22);
            this.pageNet.Name = "pageNet";
            this.pageNet.Padding = new System.Windows.Forms.Padding(3);
            this.pageNet.Size = new System.Drawing.Size(688, 347);
            this.pageNet.TabIndex = 4;
            this.pageNet.Text = "Сеть";
            this.pageNet.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.textCmac);
            this.groupBox12.Controls.Add(this.label52);
            this.groupBox12.Controls.Add(this.textCgw);
            this.groupBox12.Controls.Add(this.textCnetmask);
            this.groupBox12.Controls.Add(this.textCip);
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.label50);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Location = new System.Drawing.Point(343, 179);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(325, 152);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Текущие параметры подключения";
            // 
            // textCmac
            // 
            this.helpProvider1.SetHelpKeyword(this.textCmac, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textCmac, System.Windows.Forms.HelpNavigator.Topic);
            this.textCmac.Location = new System.Drawing.Point(126, 24);
            this.textCmac.Name = "textCmac";
            this.textCmac.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textCmac, true);
            this.textCmac.Size = new System.Drawing.Size(184, 20);
            this.textCmac.TabIndex = 16;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(25, 27);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(66, 13);
            this.label52.TabIndex = 15;
            this.label52.Text = "MAC-адрес:";
            // 
            // textCgw
            // 
            this.helpProvider1.SetHelpKeyword(this.textCgw, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textCgw, System.Windows.Forms.HelpNavigator.Topic);
            this.textCgw.Location = new System.Drawing.Point(126, 102);
            this.textCgw.Name = "textCgw";
            this.textCgw.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textCgw, true);
            this.textCgw.Size = new System.Drawing.Size(184, 20);
            this.textCgw.TabIndex = 14;
            // 
            // textCnetmask
            // 
            this.helpProvider1.SetHelpKeyword(this.textCnetmask, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textCnetmask, System.Windows.Forms.HelpNavigator.Topic);
            this.textCnetmask.Location = new System.Drawing.Point(126, 76);
            this.textCnetmask.Name = "textCnetmask";
            this.textCnetmask.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textCnetmask, true);
            this.textCnetmask.Size = new System.Drawing.Size(184, 20);
            this.textCnetmask.TabIndex = 13;
            // 
            // textCip
            // 
            this.helpProvider1.SetHelpKeyword(this.textCip, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textCip, System.Windows.Forms.HelpNavigator.Topic);
            this.textCip.Location = new System.Drawing.Point(126, 50);
            this.textCip.Name = "textCip";
            this.textCip.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textCip, true);
            this.textCip.Size = new System.Drawing.Size(184, 20);
            this.textCip.TabIndex = 12;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(25, 105);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(39, 13);
            this.label49.TabIndex = 11;
            this.label49.Text = "Шлюз:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(25, 53);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(53, 13);
            this.label50.TabIndex = 9;
            this.label50.Text = "IP-адрес:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(25, 79);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(87, 13);
            this.label51.TabIndex = 10;
            this.label51.Text = "Маска подсети:";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.textPwd);
            this.groupBox11.Controls.Add(this.textLogin);
            this.groupBox11.Controls.Add(this.label46);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Location = new System.Drawing.Point(343, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(325, 158);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Логин и пароль";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(12, 86);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(298, 46);
            this.label47.TabIndex = 10;
            this.label47.Text = "От 4 до 31 знаков, допускаются буквы латинского алфавита и цифры.";
            // 
            // textPwd
            // 
            this.helpProvider1.SetHelpKeyword(this.textPwd, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textPwd, System.Windows.Forms.HelpNavigator.Topic);
            this.textPwd.Location = new System.Drawing.Point(101, 54);
            this.textPwd.MaxLength = 31;
            this.textPwd.Name = "textPwd";
            this.helpProvider1.SetShowHelp(this.textPwd, true);
            this.textPwd.Size = new System.Drawing.Size(209, 20);
            this.textPwd.TabIndex = 9;
            this.textPwd.UseSystemPasswordChar = true;
            this.textPwd.Validating += new System.ComponentModel.CancelEventHandler(this.textPwd_Validating);
            this.textPwd.Validated += new System.EventHandler(this.textPwd_Validated);
            // 
            // textLogin
            // 
            this.helpProvider1.SetHelpKeyword(this.textLogin, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textLogin, System.Windows.Forms.HelpNavigator.Topic);
            this.textLogin.Location = new System.Drawing.Point(101, 19);
            this.textLogin.MaxLength = 31;
            this.textLogin.Name = "textLogin";
            this.helpProvider1.SetShowHelp(this.textLogin, true);
            this.textLogin.Size = new System.Drawing.Size(209, 20);
            this.textLogin.TabIndex = 8;
            this.textLogin.Validating += new System.ComponentModel.CancelEventHandler(this.textLogin_Validating);
            this.textLogin.Validated += new System.EventHandler(this.textLogin_Validated);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(12, 57);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 13);
            this.label46.TabIndex = 7;
            this.label46.Text = "Пароль:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(12, 22);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(41, 13);
            this.label45.TabIndex = 5;
            this.label45.Text = "Логин:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label53);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.rbIPStatic);
            this.groupBox9.Controls.Add(this.rbIPAuto);
            this.groupBox9.Location = new System.Drawing.Point(8, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(309, 325);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Настройки сети";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(12, 203);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(283, 46);
            this.label53.TabIndex = 12;
            this.label53.Text = "Внимание: новые настройки сети начнут действовать после перезагрузки устройства." +
    "";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textGw);
            this.groupBox10.Controls.Add(this.textNetmask);
            this.groupBox10.Controls.Add(this.textIPAddr);
            this.groupBox10.Controls.Add(this.label44);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Location = new System.Drawing.Point(15, 68);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(280, 112);
            this.groupBox10.TabIndex = 8;
            this.groupBox10.TabStop = false;
            // 
            // textGw
            // 
            this.helpProvider1.SetHelpKeyword(this.textGw, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textGw, System.Windows.Forms.HelpNavigator.Topic);
            this.textGw.Location = new System.Drawing.Point(109, 74);
            this.textGw.Name = "textGw";
            this.helpProvider1.SetShowHelp(this.textGw, true);
            this.textGw.Size = new System.Drawing.Size(144, 20);
            this.textGw.TabIndex = 8;
            this.textGw.Validating += new System.ComponentModel.CancelEventHandler(this.textGw_Validating);
            this.textGw.Validated += new System.EventHandler(this.textGw_Validated);
            // 
            // textNetmask
            // 
            this.helpProvider1.SetHelpKeyword(this.textNetmask, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textNetmask, System.Windows.Forms.HelpNavigator.Topic);
            this.textNetmask.Location = new System.Drawing.Point(109, 48);
            this.textNetmask.Name = "textNetmask";
            this.helpProvider1.SetShowHelp(this.textNetmask, true);
            this.textNetmask.Size = new System.Drawing.Size(144, 20);
            this.textNetmask.TabIndex = 7;
            this.textNetmask.Validating += new System.ComponentModel.CancelEventHandler(this.textNetmask_Validating);
            this.textNetmask.Validated += new System.EventHandler(this.textNetmask_Validated);
            // 
            // textIPAddr
            // 
            this.helpProvider1.SetHelpKeyword(this.textIPAddr, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.textIPAddr, System.Windows.Forms.HelpNavigator.Topic);
            this.textIPAddr.Location = new System.Drawing.Point(109, 22);
            this.textIPAddr.Name = "textIPAddr";
            this.helpProvider1.SetShowHelp(this.textIPAddr, true);
            this.textIPAddr.Size = new System.Drawing.Size(144, 20);
            this.textIPAddr.TabIndex = 6;
            this.textIPAddr.Validating += new System.ComponentModel.CancelEventHandler(this.textIPAddr_Validating);
            this.textIPAddr.Validated += new System.EventHandler(this.textIPAddr_Validated);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 77);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(39, 13);
            this.label44.TabIndex = 5;
            this.label44.Text = "Шлюз:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 25);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 13);
            this.label42.TabIndex = 3;
            this.label42.Text = "IP-адрес:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 51);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(87, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "Маска подсети:";
            // 
            // rbIPStatic
            // 
            this.rbIPStatic.AutoSize = true;
            this.helpProvider1.SetHelpKeyword(this.rbIPStatic, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.rbIPStatic, System.Windows.Forms.HelpNavigator.Topic);
            this.rbIPStatic.Location = new System.Drawing.Point(15, 45);
            this.rbIPStatic.Name = "rbIPStatic";
            this.helpProvider1.SetShowHelp(this.rbIPStatic, true);
            this.rbIPStatic.Size = new System.Drawing.Size(232, 17);
            this.rbIPStatic.TabIndex = 7;
            this.rbIPStatic.TabStop = true;
            this.rbIPStatic.Text = "Использовать фиксированный IP-адрес:";
            this.rbIPStatic.UseVisualStyleBackColor = true;
            // 
            // rbIPAuto
            // 
            this.rbIPAuto.AutoSize = true;
            this.helpProvider1.SetHelpKeyword(this.rbIPAuto, "settings_net.htm#net");
            this.helpProvider1.SetHelpNavigator(this.rbIPAuto, System.Windows.Forms.HelpNavigator.Topic);
            this.rbIPAuto.Location = new System.Drawing.Point(15, 22);
            this.rbIPAuto.Name = "rbIPAuto";
            this.helpProvider1.SetShowHelp(this.rbIPAuto, true);
            this.rbIPAuto.Size = new System.Drawing.Size(198, 17);
            this.rbIPAuto.TabIndex = 6;
            this.rbIPAuto.TabStop = true;
            this.rbIPAuto.Text = "Получить IP-адрес автоматически";
            this.rbIPAuto.UseVisualStyleBackColor = true;
            // 
            // pageDevice
            // 
            this.pageDevice.Controls.Add(this.groupBox8);
            this.pageDevice.Controls.Add(this.groupBox6);
            this.pageDevice.Controls.Add(this.groupBox5);
            this.pageDevice.Controls.Add(this.groupBox2);
            this.helpProvider1.SetHelpKeyword(this.pageDevice, "settings_device.htm");
            this.helpProvider1.SetHelpNavigator(this.pageDevice, System.Windows.Forms.HelpNavigator.Topic);
            this.pageDevice.Location = new System.Drawing.Point(4, 22);
            this.pageDevice.Name = "pageDevice";
            this.helpProvider1.SetShowHelp(this.pageDevice, true);
            this.pageDevice.Size = new System.Drawing.Size(688, 347);
            this.pageDevice.TabIndex = 2;
            this.pageDevice.Text = "Устройство";
            this.pageDevice.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tableLayoutPanel1);
            this.groupBox8.Location = new System.Drawing.Point(285, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(193, 275);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Обозначение входов";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.85562F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.14439F));
            this.tableLayoutPanel1.Controls.Add(this.textName0, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textName1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textName2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textName3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textName4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textName5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textName6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textName7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textName8, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.textName9, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label32, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label33, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label34, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label35, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label36, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label37, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label38, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label39, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label40, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label41, 0, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(187, 256);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textName0
            // 
            this.textName0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName0.Location = new System.Drawing.Point(42, 3);
            this.textName0.MaxLength = 15;
            this.textName0.Name = "textName0";
            this.textName0.Size = new System.Drawing.Size(142, 20);
            this.textName0.TabIndex = 0;
            this.textName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName1
            // 
            this.textName1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName1.Location = new System.Drawing.Point(42, 28);
            this.textName1.MaxLength = 15;
            this.textName1.Name = "textName1";
            this.textName1.Size = new System.Drawing.Size(142, 20);
            this.textName1.TabIndex = 1;
            this.textName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName2
            // 
            this.textName2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName2.Location = new System.Drawing.Point(42, 53);
            this.textName2.MaxLength = 15;
            this.textName2.Name = "textName2";
            this.textName2.Size = new System.Drawing.Size(142, 20);
            this.textName2.TabIndex = 2;
            this.textName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName3
            // 
            this.textName3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName3.Location = new System.Drawing.Point(42, 78);
            this.textName3.MaxLength = 15;
            this.textName3.Name = "textName3";
            this.textName3.Size = new System.Drawing.Size(142, 20);
            this.textName3.TabIndex = 3;
            this.textName3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName4
            // 
            this.textName4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName4.Location = new System.Drawing.Point(42, 103);
            this.textName4.MaxLength = 15;
            this.textName4.Name = "textName4";
            this.textName4.Size = new System.Drawing.Size(142, 20);
            this.textName4.TabIndex = 4;
            this.textName4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName5
            // 
            this.textName5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName5.Location = new System.Drawing.Point(42, 128);
            this.textName5.MaxLength = 15;
            this.textName5.Name = "textName5";
            this.textName5.Size = new System.Drawing.Size(142, 20);
            this.textName5.TabIndex = 5;
            this.textName5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName6
            // 
            this.textName6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName6.Location = new System.Drawing.Point(42, 153);
            this.textName6.MaxLength = 15;
            this.textName6.Name = "textName6";
            this.textName6.Size = new System.Drawing.Size(142, 20);
            this.textName6.TabIndex = 6;
            this.textName6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName7
            // 
            this.textName7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName7.Location = new System.Drawing.Point(42, 178);
            this.textName7.MaxLength = 15;
            this.textName7.Name = "textName7";
            this.textName7.Size = new System.Drawing.Size(142, 20);
            this.textName7.TabIndex = 7;
            this.textName7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName8
            // 
            this.textName8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName8.Location = new System.Drawing.Point(42, 203);
            this.textName8.MaxLength = 15;
            this.textName8.Name = "textName8";
            this.textName8.Size = new System.Drawing.Size(142, 20);
            this.textName8.TabIndex = 8;
            this.textName8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // textName9
            // 
            this.textName9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName9.Location = new System.Drawing.Point(42, 228);
            this.textName9.MaxLength = 15;
            this.textName9.Name = "textName9";
            this.textName9.Size = new System.Drawing.Size(142, 20);
            this.textName9.TabIndex = 9;
            this.textName9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textName0_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Location = new System.Drawing.Point(3, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(33, 25);
            this.label32.TabIndex = 10;
            this.label32.Text = "LN1";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Location = new System.Drawing.Point(3, 25);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(33, 25);
            this.label33.TabIndex = 11;
            this.label33.Text = "LN2";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.Location = new System.Drawing.Point(3, 50);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(33, 25);
            this.label34.TabIndex = 12;
            this.label34.Text = "LN3";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label35.Location = new System.Drawing.Point(3, 75);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(33, 25);
            this.label35.TabIndex = 13;
            this.label35.Text = "LN4";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Location = new System.Drawing.Point(3, 100);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(33, 25);
            this.label36.TabIndex = 14;
            this.label36.Text = "LN5";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.Location = new System.Drawing.Point(3, 125);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(33, 25);
            this.label37.TabIndex = 15;
            this.label37.Text = "LN6";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.Location = new System.Drawing.Point(3, 150);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(33, 25);
            this.label38.TabIndex = 16;
            this.label38.Text = "LN7";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.Location = new System.Drawing.Point(3, 175);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(33, 25);
            this.label39.TabIndex = 17;
            this.label39.Text = "LN8";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.Location = new System.Drawing.Point(3, 200);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(33, 25);
            this.label40.TabIndex = 18;
            this.label40.Text = "AUX";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.Dock = System.Windows.Forms.DockStyle.Top;
            this.label41.Location = new System.Drawing.Point(3, 225);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(33, 25);
            this.label41.TabIndex = 19;
            this.label41.Text = "MIC";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnPasswords);
            this.groupBox6.Location = new System.Drawing.Point(470, 284);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(174, 43);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Доступ";
            // 
            // btnPasswords
            // 
            this.btnPasswords.Location = new System.Drawing.Point(93, 19);
            this.btnPasswords.Name = "btnPasswords";
            this.btnPasswords.Size = new System.Drawing.Size(160, 32);
            this.btnPasswords.TabIndex = 1;
            this.btnPasswords.Text = "Сменить пароли...";
            this.btnPasswords.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnClock);
            this.groupBox5.Location = new System.Drawing.Point(8, 220);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(260, 61);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Время";
            // 
            // btnClock
            // 
            this.helpProvider1.SetHelpKeyword(this.btnClock, "settings_device.htm#sync");
            this.helpProvider1.SetHelpNavigator(this.btnClock, System.Windows.Forms.HelpNavigator.Topic);
            this.btnClock.Location = new System.Drawing.Point(94, 19);
            this.btnClock.Name = "btnClock";
            this.helpProvider1.SetShowHelp(this.btnClock, true);
            this.btnClock.Size = new System.Drawing.Size(160, 32);
            this.btnClock.TabIndex = 0;
            this.btnClock.Text = "Синхронизировать часы";
            this.btnClock.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReset);
            this.groupBox2.Controls.Add(this.textModel);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.textLines);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.textVersion);
            this.groupBox2.Controls.Add(this.textSN);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.btnFirmware);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Location = new System.Drawing.Point(8, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 202);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сведения об устройстве";
            // 
            // btnReset
            // 
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.helpProvider1.SetHelpKeyword(this.btnReset, "settings_device.htm#load");
            this.helpProvider1.SetHelpNavigator(this.btnReset, System.Windows.Forms.HelpNavigator.Topic);
            this.btnReset.Location = new System.Drawing.Point(77, 162);
            this.btnReset.Name = "btnReset";
            this.helpProvider1.SetShowHelp(this.btnReset, true);
            this.btnReset.Size = new System.Drawing.Size(176, 32);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Перезагрузить устройство...";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // textModel
            // 
            this.helpProvider1.SetHelpKeyword(this.textModel, "settings_device.htm#serial");
            this.helpProvider1.SetHelpNavigator(this.textModel, System.Windows.Forms.HelpNavigator.Topic);
            this.textModel.Location = new System.Drawing.Point(124, 19);
            this.textModel.Name = "textModel";
            this.textModel.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textModel, true);
            this.textModel.Size = new System.Drawing.Size(130, 20);
            this.textModel.TabIndex = 9;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 22);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(49, 13);
            this.label48.TabIndex = 8;
            this.label48.Text = "Модель:";
            // 
            // textLines
            // 
            this.helpProvider1.SetHelpKeyword(this.textLines, "settings_device.htm#lines");
            this.helpProvider1.SetHelpNavigator(this.textLines, System.Windows.Forms.HelpNavigator.Topic);
            this.textLines.Location = new System.Drawing.Point(123, 71);
            this.textLines.Name = "textLines";
            this.textLines.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textLines, true);
            this.textLines.Size = new System.Drawing.Size(130, 20);
            this.textLines.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 74);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Число линий:";
            // 
            // textVersion
            // 
            this.helpProvider1.SetHelpKeyword(this.textVersion, "settings_device.htm#version");
            this.helpProvider1.SetHelpNavigator(this.textVersion, System.Windows.Forms.HelpNavigator.Topic);
            this.textVersion.Location = new System.Drawing.Point(123, 96);
            this.textVersion.Name = "textVersion";
            this.textVersion.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textVersion, true);
            this.textVersion.Size = new System.Drawing.Size(130, 20);
            this.textVersion.TabIndex = 5;
            // 
            // textSN
            // 
            this.helpProvider1.SetHelpKeyword(this.textSN, "settings_device.htm#serial");
            this.helpProvider1.SetHelpNavigator(this.textSN, System.Windows.Forms.HelpNavigator.Topic);
            this.textSN.Location = new System.Drawing.Point(123, 45);
            this.textSN.Name = "textSN";
            this.textSN.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textSN, true);
            this.textSN.Size = new System.Drawing.Size(130, 20);
            this.textSN.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Серийный номер:";
            // 
            // btnFirmware
            // 
            this.btnFirmware.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.helpProvider1.SetHelpKeyword(this.btnFirmware, "settings_device.htm#load");
            this.helpProvider1.SetHelpNavigator(this.btnFirmware, System.Windows.Forms.HelpNavigator.Topic);
            this.btnFirmware.Location = new System.Drawing.Point(123, 122);
            this.btnFirmware.Name = "btnFirmware";
            this.helpProvider1.SetShowHelp(this.btnFirmware, true);
            this.btnFirmware.Size = new System.Drawing.Size(130, 32);
            this.btnFirmware.TabIndex = 2;
            this.btnFirmware.Text = "Сменить прошивку...";
            this.btnFirmware.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 99);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Версия прошивки:";
            // 
            // pagePC
            // 
            this.pagePC.Controls.Add(this.groupBox7);
            this.helpProvider1.SetHelpKeyword(this.pagePC, "settings_pc.htm");
            this.helpProvider1.SetHelpNavigator(this.pagePC, System.Windows.Forms.HelpNavigator.Topic);
            this.pagePC.Location = new System.Drawing.Point(4, 22);
            this.pagePC.Name = "pagePC";
            this.pagePC.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.pagePC, true);
            this.pagePC.Size = new System.Drawing.Size(688, 347);
            this.pagePC.TabIndex = 3;
            this.pagePC.Text = "Компьютер";
            this.pagePC.UseVisualStyleBackColor = true;
            this.pagePC.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkSaveToPC);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.cbSync);
            this.groupBox7.Controls.Add(this.btnPCFolder);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.textPCFolder);
            this.groupBox7.Location = new System.Drawing.Point(3, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(682, 116);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Хранение записей разговоров на компьютере";
            // 
            // chkSaveToPC
            // 
            this.chkSaveToPC.AutoSize = true;
            this.chkSaveToPC.Location = new System.Drawing.Point(11, 19);
            this.chkSaveToPC.Name = "chkSaveToPC";
            this.chkSaveToPC.Size = new System.Drawing.Size(255, 17);
            this.chkSaveToPC.TabIndex = 7;
            this.chkSaveToPC.Text = "Сохранять записи разговоров на компьютер";
            this.chkSaveToPC.UseVisualStyleBackColor = true;
            this.chkSaveToPC.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.chkSaveToPC.Click += new System.EventHandler(this.chkSaveToPC_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 82);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(162, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "Синхронизация с устройством";
            this.label31.Click += new System.EventHandler(this.label31_Click);
            // 
            // cbSync
            // 
            this.cbSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSync.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbSync, "settings_auxmic.htm#fmt");
            this.helpProvider1.SetHelpNavigator(this.cbSync, System.Windows.Forms.HelpNavigator.Topic);
            this.cbSync.Items.AddRange(new object[] {
            "Вручную",
            "Автоматически"});
            this.cbSync.Location = new System.Drawing.Point(176, 79);
            this.cbSync.Name = "cbSync";
            this.helpProvider1.SetShowHelp(this.cbSync, true);
            this.cbSync.Size = new System.Drawing.Size(401, 21);
            this.cbSync.TabIndex = 5;
            this.cbSync.SelectedIndexChanged += new System.EventHandler(this.cbSync_SelectedIndexChanged);
            // 
            // btnPCFolder
            // 
            this.btnPCFolder.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.helpProvider1.SetHelpKeyword(this.btnPCFolder, "settings_device.htm#load");
            this.helpProvider1.SetHelpNavigator(this.btnPCFolder, System.Windows.Forms.HelpNavigator.Topic);
            this.btnPCFolder.Location = new System.Drawing.Point(583, 44);
            this.btnPCFolder.Name = "btnPCFolder";
            this.helpProvider1.SetShowHelp(this.btnPCFolder, true);
            this.btnPCFolder.Size = new System.Drawing.Size(95, 23);
            this.btnPCFolder.TabIndex = 3;
            this.btnPCFolder.Text = "Выбрать...";
            this.btnPCFolder.UseVisualStyleBackColor = true;
            this.btnPCFolder.Click += new System.EventHandler(this.btnPCFolder_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 50);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(155, 13);
            this.label30.TabIndex = 1;
            this.label30.Text = "Папка для хранения записей";
            this.label30.Click += new System.EventHandler(this.label30_Click);
            // 
            // textPCFolder
            // 
            this.textPCFolder.Location = new System.Drawing.Point(176, 47);
            this.textPCFolder.Name = "textPCFolder";
            this.textPCFolder.Size = new System.Drawing.Size(401, 20);
            this.textPCFolder.TabIndex = 0;
            this.textPCFolder.TextChanged += new System.EventHandler(this.textPCFolder_TextChanged);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "trmanage.chm";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // wavePlayer1
            // 
            this.wavePlayer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wavePlayer1.FileName = null;
            this.wavePlayer1.Location = new System.Drawing.Point(3, 34);
            this.wavePlayer1.Name = "wavePlayer1";
            this.wavePlayer1.Size = new System.Drawing.Size(676, 124);
            this.wavePlayer1.TabIndex = 17;
            this.wavePlayer1.TabStop = false;
            this.wavePlayer1.PlaybackStopped += new System.EventHandler(this.btnStop_Click);
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(696, 419);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "settings.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Настройки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSettings_FormClosed);
            this.Shown += new System.EventHandler(this.FormSettings_Shown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udLineGainIn)).EndInit();
            this.grMessage.ResumeLayout(false);
            this.grMessage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pageLines.ResumeLayout(false);
            this.pageAUXMIC.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMicGainIn)).EndInit();
            this.grMicPause.ResumeLayout(false);
            this.grMicPause.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMicThr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMicPause)).EndInit();
            this.grMicSize.ResumeLayout(false);
            this.grMicSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMicSize)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAuxGainIn)).EndInit();
            this.grAuxPause.ResumeLayout(false);
            this.grAuxPause.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAuxThr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAuxPause)).EndInit();
            this.grAuxSize.ResumeLayout(false);
            this.grAuxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAuxSize)).EndInit();
            this.pageNet.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.pageDevice.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pagePC.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Created at the top of InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts each showing with no result, so FormClosing sees OK only when OK was pressed
		/// during this showing.
		/// </summary>
		private void FormSettings_Shown(object sender, EventArgs e)
		{
			DialogResult = DialogResult.None;
		}

		private void cbWarning_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 is the third item in cbWarning, the option that plays a warning message;
			// only that option shows the message player group.
			if (cbWarning.SelectedIndex == 2) {
				this.grMessage.Visible = true;
			} else {
				this.grMessage.Visible = false;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog d = new SaveFileDialog();
			d.Filter = "Звуковые файлы (*.wav; *.mp3)|*.wav; *.mp3|Все файлы (*.*)|*.*";
			// The suggested name is taken from the file loaded in the player, without its folder.
			d.FileName = Path.GetFileName(wavePlayer1.FileName);
			d.FilterIndex = 1;
			d.OverwritePrompt = true;
			if (d.ShowDialog() == DialogResult.OK)
			{
				// The last argument is true because the dialog has already asked about overwriting
				// (OverwritePrompt).
				File.Copy(wavePlayer1.FileName, d.FileName, true);
			}
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog();
			d.Filter = "Звуковые файлы (*.wav; *.mp3)|*.wav;*.mp3";
			d.FilterIndex = 1;
			if (d.ShowDialog() == DialogResult.OK) {
				// The player takes the chosen file and is enabled, and lblDesc shows its name
				// without the folder.
				this.wavePlayer1.FileName = d.FileName;
				this.wavePlayer1.Enabled = true;
				this.lblDesc.Text = Path.GetFileName(d.FileName);
			}
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			// Acts only from Stopped or Paused; while Playing the click does nothing. After it
			// starts, Play is disabled and Pause and Stop are enabled, with Pause unchecked.
			switch (wavePlayer1.PlaybackState) {
				case NAudio.Wave.PlaybackState.Stopped:
				case NAudio.Wave.PlaybackState.Paused:
					this.wavePlayer1.Play();
					this.btnPlay.Enabled = false;
					this.cbPause.Enabled = true;
					this.cbPause.Checked = false;
					this.btnStop.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Also wired to wavePlayer1.PlaybackStopped: when a message plays to its end, the state is
		/// already Stopped and only the buttons are reset.
		/// </summary>
		private void btnStop_Click(object sender, EventArgs e)
		{
			// All three states take the same branch, so the buttons always end in the idle set:
			// Play enabled, Pause and Stop disabled and unchecked.
			switch (wavePlayer1.PlaybackState) {
				case NAudio.Wave.PlaybackState.Stopped:
				case NAudio.Wave.PlaybackState.Playing:
				case NAudio.Wave.PlaybackState.Paused:
					this.wavePlayer1.Stop();
					this.btnPlay.Enabled = true;
					this.cbPause.Enabled = false;
					this.cbPause.Checked = false;
					this.btnStop.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// cbPause is a CheckBox drawn as a button, and Checked is set in both branches so the
		/// pressed look matches the player state. When the player is Stopped nothing happens, and
		/// Stop leaves this box disabled in that state.
		/// </summary>
		private void cbPause_Click(object sender, EventArgs e)
		{
			switch (wavePlayer1.PlaybackState) {
				case NAudio.Wave.PlaybackState.Paused:
					this.wavePlayer1.Play();
					this.btnPlay.Enabled = false;
					this.cbPause.Enabled = true;
					this.cbPause.Checked = false;
					this.btnStop.Enabled = true;
					break;
				case NAudio.Wave.PlaybackState.Playing:
					this.wavePlayer1.Pause();
					this.btnPlay.Enabled = true;
					this.cbPause.Enabled = true;
					this.cbPause.Checked = true;
					this.btnStop.Enabled = true;
					break;
			}
		}

		private void FormSettings_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops playback so audio does not continue after the dialog is gone, and resets the
			// buttons so the next opening can play again.
			btnStop_Click(sender, e);
		}

		private void cbAuxCont_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both groups sit at the same height and overlap, so the two comparisons show at most
			// one. Index 0 (record on signal) shows the threshold and pause group, and index 1
			// (continuous) shows the file-length group. With no selection (-1) both are hidden.
			grAuxPause.Visible = cbAuxCont.SelectedIndex == 0;
			grAuxSize.Visible = cbAuxCont.SelectedIndex == 1;
		}

		private void cbMicCont_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same rule as the AUX pair: index 0 shows grMicPause, index 1 shows grMicSize, and -1
			// hides both.
			grMicPause.Visible = cbMicCont.SelectedIndex == 0;
			grMicSize.Visible = cbMicCont.SelectedIndex == 1;

		}

		private void tabPage4_Click(object sender, EventArgs e)
		{

		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void label30_Click(object sender, EventArgs e)
		{

		}

		private void textPCFolder_TextChanged(object sender, EventArgs e)
		{

		}

		private void label31_Click(object sender, EventArgs e)
		{

		}

		private void cbSync_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

        private void chkSaveToPC_Click(object sender, EventArgs e)
        {
            // The folder box, its browse button and the sync combo are enabled together with the
            // check box. Click is not raised when Checked is set from code, so this step does not
            // run then.
            textPCFolder.Enabled = chkSaveToPC.Checked;
            btnPCFolder.Enabled = chkSaveToPC.Checked;
            cbSync.Enabled = chkSaveToPC.Checked;
        }

        private void btnPCFolder_Click(object sender, EventArgs e)
        {            
            // btnPCFolder has DialogResult.Abort, so without the reset at the end of this method
            // the click would also close the settings dialog.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;

            // If the user cancels the folder dialog, the old text stays.
            if(fbd.ShowDialog() == DialogResult.OK)
                textPCFolder.Text = fbd.SelectedPath;

            fbd.Dispose();
            
            DialogResult = DialogResult.None;
        }

        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The folder is checked only when the dialog closes with OK; Cancel, Abort and the
            // title-bar close skip it.
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    // If the user declines to create the missing folder, the close still goes
                    // ahead. If saving is on and the path is empty, Exists("") is false and the
                    // prompt appears; CreateDirectory("") then throws, the error box is shown and
                    // the close is cancelled.
                    if (chkSaveToPC.Checked && !Directory.Exists(textPCFolder.Text))
                    {
                        if (MessageBox.Show("Папка " + textPCFolder.Text + " не существует. Создать папку?", "Папка не существует", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Directory.CreateDirectory(textPCFolder.Text);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось создать папку " + textPCFolder.Text, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling the close keeps the dialog open so the path can be corrected.
                    e.Cancel = true;
                }

                
            }
        }

        private void textName0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed comma is discarded; together with MaxLength 15 from the designer, this
            // limits the input names.
            if (e.KeyChar == ',')
                e.Handled = true;
        }                


        /// <summary>
        /// Accepts any text IPAddress.TryParse accepts, including IPv6 and short forms such as
        /// "10.1", read as 10.0.0.1. A failure cancels validation, which keeps focus in the box,
        /// and sets the error icon text.
        /// </summary>
        private void ValidateIP(TextBox box, CancelEventArgs e)
        {
            IPAddress ip;

            if (!IPAddress.TryParse(box.Text, out ip))
            {
                e.Cancel = true;                
                errorProvider1.SetError(box, "Неправильный формат IP адреса");
            }
        }

        private void ValidateLoginPwd(TextBox box, CancelEventArgs e)
        {
            // Requires 4 to 31 Latin letters or digits, matching MaxLength 31 and the hint label.
            // For example, "abcd" passes, while "abc" (too short) and "ab_cd" (underscore) fail.
            // The anchors stop a valid part inside longer text from matching.
            Regex r = new Regex(@"^[a-zA-Z0-9]{4,31}$");
            Match m = r.Match(box.Text);
            if (!m.Success)
            {
                e.Cancel = true;
                errorProvider1.SetError(box, "Недопустимое значение поля");
            }
        }

        private void textIPAddr_Validating(object sender, CancelEventArgs e)
        {
            ValidateIP(textIPAddr, e);
        }

        private void textNetmask_Validating(object sender, CancelEventArgs e)
        {
            ValidateIP(textNetmask, e);
        }

        private void textGw_Validating(object sender, CancelEventArgs e)
        {
            ValidateIP(textGw, e);
        }

        private void textLogin_Validating(object sender, CancelEventArgs e)
        {
            ValidateLoginPwd(textLogin, e);
        }

        private void textPwd_Validating(object sender, CancelEventArgs e)
        {
            ValidateLoginPwd(textPwd, e);
        }

        /// <summary>
        /// Validated fires only when Validating was not cancelled, so each of these handlers clears
        /// the error icon once its box holds an accepted value.
        /// </summary>
        private void textIPAddr_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(textIPAddr, "");
        }

        private void textNetmask_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(textNetmask, "");
        }

        private void textGw_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(textGw, "");
        }

        private void textLogin_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(textLogin, "");
        }

        private void textPwd_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(textPwd, "");
        }
    }
}
