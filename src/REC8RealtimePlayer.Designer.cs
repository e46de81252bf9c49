namespace trmanage
{
    partial class REC8RealtimePlayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDesc = new System.Windows.Forms.Label();
            this.painter = new trmanage.REC8WavePainter();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(170, 18);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // painter
            // 
            this.painter.BackColor = System.Drawing.Color.White;
            this.painter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.painter.ForeColor = System.Drawing.Color.Green;
            this.painter.Location = new System.Drawing.Point(0, 18);
            this.painter.Name = "painter";
            this.painter.Size = new System.Drawing.Size(170, 142);
            this.painter.TabIndex = 1;
            // 
            // REC8RealtimePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.painter);
            this.Controls.Add(this.lblDesc);
            this.Name = "REC8RealtimePlayer";
            this.Size = new System.Drawing.Size(170, 160);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblDesc;
        private REC8WavePainter painter;
    }
}
