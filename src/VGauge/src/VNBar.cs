/*
 * A composite gauge that hosts a Bar and prints its Max, Min and midpoint as whole numbers in a
 * strip to the right of it. Value, Max and Min forward to the inner Bar, so its clamping rules
 * apply. recalcPos places the bar inside fixed borders and runs on construction, resize and every
 * paint, keeping the bar sized to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VGauge
{
    public class VNBar : UserControl
    {
        private const int labelSize = 30;
        private const int rightBorder = 30;
        private const int leftBorder = 5;
        private const int topBorder = 5;
        private const int bottomBorder = 5;

        private Bar bar1;
        private System.ComponentModel.IContainer components = null;

        public VNBar()
        {
            
            InitializeComponent();
            // Overrides the designer location (35, 15) with the border layout; at 117 by 329 the
            // bar becomes 82 by 319 at (5, 5).
            recalcPos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The property order matters because Bar adjusts each value against the others: Max 100 is
        /// accepted against the default Min -10 and Value 2, then Min -20 is accepted against Max
        /// 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.bar1 = new Bar();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.BackColor = System.Drawing.Color.AliceBlue;
            this.bar1.ForeColor = System.Drawing.Color.Blue;
            this.bar1.Location = new System.Drawing.Point(35, 15);
            this.bar1.Max = 100D;
            this.bar1.Min = -20D;
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(52, 278);
            this.bar1.TabIndex = 0;
            this.bar1.Value = 2D;
            // 
            // VNBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.bar1);
            this.Name = "VNBar";
            this.Size = new System.Drawing.Size(117, 329);
            this.ResumeLayout(false);
        }

        public double Value
        {
            get
            {
                return bar1.Value;
            }
            set
            {
                bar1.Value = value;
                // The inner Bar repaints itself; this redraws the labels.
                this.Invalidate();
            }
        }

        public double Max
        {
            get
            {
                return bar1.Max;
            }
            set
            {
                bar1.Max = value;
                this.Invalidate();
            }
        }

        public double Min
        {
            get
            {
                return bar1.Min;
            }
            set
            {
                bar1.Min = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            double [] val = new double[3];
            string toPrint;
            // The labels start at the left edge of the right border strip, x = 87 for a width of
            // 117.
            int labelX = Width - rightBorder;
            
            recalcPos();
            
            //Array [MAX, MIN, (MAX + MIN) / 2]
            val[0] = bar1.Max;
            val[1] = bar1.Min;
            // For Max 100 and Min -20 the midpoint label reads 40.
            val[2] = (bar1.Max + bar1.Min) / 2;

            // The "0" format rounds each label to a whole number.
            toPrint = val[0].ToString("0");
            e.Graphics.DrawString(toPrint, this.Font, Brushes.Black, labelX, 0);

            toPrint = val[1].ToString("0");
            e.Graphics.DrawString(toPrint, this.Font, Brushes.Black, labelX, Height - 20);

            toPrint = val[2].ToString("0");
            e.Graphics.DrawString(toPrint, this.Font, Brushes.Black, labelX, Height / 2);

            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            recalcPos();
            base.OnResize(e);
            this.Invalidate();
        }

        private void recalcPos()
        {
            bar1.Location = new Point(leftBorder, topBorder);
            // The bar width is what remains after both side borders, so the right border is left
            // free for the labels.
            bar1.Size = new Size(this.Width - (leftBorder + rightBorder), this.Height - (topBorder + bottomBorder));
            bar1.Validate();
        }
    }
}
