/*
 * A scrolling peak-level strip: each AddMax call stores one value in a ring buffer whose capacity
 * equals the control's width in pixels. OnPaint draws each value as a vertical bar centred on the
 * midline, oldest on the left and newest on the right, over gray guide lines at the two dB
 * thresholds. Values are fractions of full scale, so 1.0 fills the full height. ForeColor sets the
 * bar pen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace trmanage {
	public class REC8WavePainter : UserControl {
		private Pen foregroundPen;
		private List<float> samples = new List<float>(1000);
		private int maxSamples;
		/// <summary>
		/// The next slot to write, which is one past the newest sample once the buffer has wrapped.
		/// </summary>
		private int insertPos;
        private float yellowZoneMinDb = -6f;
        private float redZoneMinDb = -3f;

		#region Component Designer generated code

        protected override void Dispose(bool disposing) {
        	if (disposing && (components != null)) {
        		components.Dispose();
        	}
        	if (disposing && (foregroundPen != null)) {
        		foregroundPen.Dispose();
        	}

        	base.Dispose(disposing);
        }

        private void InitializeComponent() {
        	components = new global::System.ComponentModel.Container();
        	this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        }

        private global::System.ComponentModel.IContainer components = null;
	#endregion

		/// <summary>
		/// Calling Clear, OnForeColorChanged and OnResize here means the pen and the capacity exist
		/// before the first paint or AddMax.
		/// </summary>
		public REC8WavePainter() {
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			
			InitializeComponent();

			Clear();
			OnForeColorChanged(EventArgs.Empty);
			OnResize(EventArgs.Empty);
		}

        [DefaultValue(-6d)]
        public float YellowZoneMinDb {
            get { return yellowZoneMinDb; }
            set { yellowZoneMinDb = value; }
        }
        [DefaultValue(-3d)]
        public float RedZoneMinDb {
            get { return redZoneMinDb; }
            set { redZoneMinDb = value; }
        }

		protected override void OnResize(EventArgs e) {
			this.maxSamples = this.Width;
			this.Invalidate();

			base.OnResize(e);
		}

		protected override void OnForeColorChanged(EventArgs e) {
			if (this.foregroundPen != null) {
				this.foregroundPen.Dispose();
			}
			this.foregroundPen = new Pen(this.ForeColor);

			base.OnForeColorChanged(e);
		}

		/// <summary>
		/// Ignored while the width is 0. Example with capacity 4: after five calls the list is [s5,
		/// s2, s3, s4] and insertPos is 1.
		/// </summary>
		public void AddMax(float maxSample) {
			if (this.maxSamples == 0) {
				return;
			}
			// The list grows to maxSamples entries. After that, slots are overwritten at insertPos.
			if (this.samples.Count < this.maxSamples) {
				this.samples.Add(maxSample);
			} else {
				this.samples[this.insertPos] = maxSample;
			}
			this.insertPos++;
			this.insertPos %= this.maxSamples;
			this.Invalidate();
		}

		public void Clear() {
			this.samples.Clear();
			this.insertPos = 0;
		}

		protected override void OnPaint(PaintEventArgs pe) {
			base.OnPaint(pe);

			pe.Graphics.DrawRectangle(Pens.Gray, 0, 0, this.Width - 1, this.Height - 1);
			pe.Graphics.DrawLine(Pens.Black, 0, this.Height/2, this.Width, this.Height/2);

			int width = this.Width - 2;
			int height = this.Height - 2;

			// Turns dB into a linear fraction with 10^(dB/20). At -6 dB and height 100: about
			// 0.501 × 100 = 50, so the lines sit 25 px above and below the centre.
			int y1extent = (int)(height*Math.Pow(10,YellowZoneMinDb/20));
			pe.Graphics.DrawLine(Pens.Gray, 0, this.Height/2 - y1extent/2, this.Width, this.Height/2 - y1extent/2);
			pe.Graphics.DrawLine(Pens.Gray, 0, this.Height/2 + y1extent/2, this.Width, this.Height/2 + y1extent/2);

			int y2extent = (int)(height*Math.Pow(10,RedZoneMinDb/20));
			pe.Graphics.DrawLine(Pens.Gray, 0, this.Height/2 - y2extent/2, this.Width, this.Height/2 - y2extent/2);
			pe.Graphics.DrawLine(Pens.Gray, 0, this.Height/2 + y2extent/2, this.Width, this.Height/2 + y2extent/2);

			for (int x = 0; x < width; x++) {
				// Maps the rightmost column to insertPos - 1, the newest sample. Negative indices
				// wrap by adding maxSamples. With insertPos 1 and capacity 4, the last column
				// reads index 0 and the one before it reads -1 + 4 = 3.
				int i = x - width + this.insertPos;
				if (SamplePresent(i)) {
					// Every stored sample shows at least a 1 px bar, even at zero.
					float y = Math.Max(height*GetSample(i), 1F);
					float y1 = 1 + (height - y)/2;
					pe.Graphics.DrawLine(this.foregroundPen, x + 1, y1, x + 1, y1 + y);
				}
			}
		}
		private bool SamplePresent(int index) {
			if (index < 0) index += maxSamples;
			return index >= 0 & index < this.samples.Count;
		}
		private float GetSample(int index) {
			if (index < 0) index += maxSamples;
			return (index >= 0 & index < this.samples.Count) ? this.samples[index] : 0;
		}
	}
}
