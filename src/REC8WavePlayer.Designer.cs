namespace trmanage
{
    partial class REC8WavePlayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.painter = new trmanage.REC8WavePainter();
            this.SuspendLayout();
            // 
            // painter
            // 
            this.painter.BackColor = System.Drawing.Color.White;
            this.painter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.painter.ForeColor = System.Drawing.Color.Green;
            this.painter.Location = new System.Drawing.Point(0, 0);
            this.painter.Name = "painter";
            this.painter.Size = new System.Drawing.Size(300, 100);
            this.painter.TabIndex = 0;
            // 
            // REC8WavePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.painter);
            this.Name = "REC8WavePlayer";
            this.Size = new System.Drawing.Size(300, 100);
            this.ResumeLayout(false);
        }

        private REC8WavePainter painter;
    }
}
