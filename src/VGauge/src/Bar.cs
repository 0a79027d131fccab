/*
 * A vertical bar gauge control that fills itself from the bottom up in ForeColor, in proportion to
 * where Value lies between Min and Max. Value, Max and Min each clamp or adjust what they receive,
 * then invalidate the control. Both OnPaint and OnResize go through calcPercent to turn the
 * current range into a fill fraction, which OnPaint turns into a pixel height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VGauge
{
    public class Bar : UserControl
    {
        private double mMax;
        private double mMin;

        private double mValue;
        private double mPercent;

        private int barHeight;

        private System.ComponentModel.IContainer components = null;

        public Bar()
        {
            mMax = 10.0;
            mMin = -10.0;
            mValue = 2.0;

            // With the defaults above the fraction is (2 - (-10)) / (10 - (-10)) = 0.6.
            mPercent = calcPercent();
            InitializeComponent();
            // Set after InitializeComponent, so Aqua replaces the ActiveBorder colour assigned
            // there.
            this.BackColor = System.Drawing.Color.Aqua;
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            // UserPaint with double buffering lets OnPaint draw the whole bar without flicker on
            // each Invalidate.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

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
            this.SuspendLayout();
            // 
            // Bar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Name = "Bar";
            this.Size = new System.Drawing.Size(52, 219);
            this.ResumeLayout(false);
        }
        
        //Overide
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush mBrsh = new SolidBrush(this.ForeColor);

            //Recalculation:
            mPercent = calcPercent();
            // The fraction is truncated to whole pixels; for example, Height 219 at 0.6 gives
            // 131.4, so 131, and the fill starts at y = 88.
            barHeight = (int)(this.Height * mPercent);
            
            e.Graphics.FillRectangle(mBrsh, 0, this.Height - barHeight, this.Width, this.Height);
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            mPercent = calcPercent();
            barHeight = (int)(this.Height * mPercent);
            base.OnResize(e);
            this.Invalidate();
        }
        //Overide

        public double Value
        {
            get
            {
                return mValue;
            }
            set
            {
                //Maximum check
                if (value > mMax)
                    mValue = mMax;
                
                //Minimum check
                else if (value < mMin)
                    mValue = mMin;
                
                //Value check
                else
                    mValue = value;

                this.Invalidate();
            }
        }

        public double Max
        {
            get
            {
                return mMax;
            }
            set
            {
                //Max must be larger than the value and min
                if ((value > mValue) && (value > mMin))
                    mMax = value;
                else
                    mMax = mValue;
                this.Invalidate();
            }
        }
        public double Min
        {
            get
            {
                return mMin;
            }
            set
            {
                //Min must be smaller than the value and max
                if ((value < mValue) && (value < mMax))
                    mMin = value;

                //Default
                else
                    mMin = mValue;
                this.Invalidate();
            }
        }
        
        private double calcPercent()
        {
            double maxToMin = mMax - mMin;
            double valueToMin = mValue - mMin;

            // A zero span occurs only when Min, Max and Value coincide; the bar is then drawn full
            // instead of dividing by zero.
            if (maxToMin == 0)
                return 1;
            else
                return valueToMin / maxToMin;
        }
    }
}
