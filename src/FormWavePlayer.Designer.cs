namespace trmanage
{
    partial class FormWavePlayer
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
            this.wavePlayer1 = new trmanage.REC8WavePlayer();
            this.btnPlay = new System.Windows.Forms.Button();
            this.cbPause = new System.Windows.Forms.CheckBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // wavePlayer1
            // 
            this.wavePlayer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wavePlayer1.FileName = null;
            this.wavePlayer1.Location = new System.Drawing.Point(3, 3);
            this.wavePlayer1.Name = "wavePlayer1";
            this.wavePlayer1.Size = new System.Drawing.Size(478, 124);
            this.wavePlayer1.TabIndex = 3;
            this.wavePlayer1.TabStop = false;
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlay.Image = global::trmanage.Properties.Resources.control;
            this.btnPlay.Location = new System.Drawing.Point(3, 133);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(32, 32);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // cbPause
            // 
            this.cbPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPause.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPause.Image = global::trmanage.Properties.Resources.control_pause;
            this.cbPause.Location = new System.Drawing.Point(41, 133);
            this.cbPause.Name = "cbPause";
            this.cbPause.Size = new System.Drawing.Size(32, 32);
            this.cbPause.TabIndex = 1;
            this.cbPause.UseVisualStyleBackColor = true;
            this.cbPause.Click += new System.EventHandler(this.cbPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.Image = global::trmanage.Properties.Resources.control_stop_square;
            this.btnStop.Location = new System.Drawing.Point(79, 133);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(32, 32);
            this.btnStop.TabIndex = 2;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // FormWavePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 170);
            this.Controls.Add(this.wavePlayer1);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.cbPause);
            this.Controls.Add(this.btnStop);
            this.MinimizeBox = false;
            this.Name = "FormWavePlayer";
            this.ShowIcon = false;
            this.Text = "Запись";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormWavePlayer_FormClosed);
            this.Shown += new System.EventHandler(this.FormWavePlayer_Shown);
            this.ResumeLayout(false);
        }

        public REC8WavePlayer wavePlayer1;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.CheckBox cbPause;
        private System.Windows.Forms.Button btnStop;
    }
}
