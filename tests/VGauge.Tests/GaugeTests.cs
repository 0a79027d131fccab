using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VGauge;
using Xunit;

public class GaugeTests
{
    // Draws the control as it shows itself and returns the bitmap. Under Mono this leaves out its children
    // and clips to its Bounds, so an inner bar is drawn on its own and read below its top 5 rows.
    static Bitmap Draw(Control control)
    {
        var bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }

    // The first row, from the top, of the bar's middle column that shows ForeColor; Height when none does.
    static int FillTop(Bar bar)
    {
        var bitmap = Draw(bar);
        var fore = bar.ForeColor.ToArgb();
        // An empty bar has no ForeColor row, so Height comes back.
        return Enumerable.Range(0, bar.Height).Where(y => bitmap.GetPixel(bar.Width / 2, y).ToArgb() == fore).DefaultIfEmpty(bar.Height).First();
    }

    [Fact]
    public void BarFillsFromTheBottomInProportionToTheValue()
    {
        // (55 - -20) / (80 - -20) = 75% of 100 px, so rows 25 to 99 are filled and row 24 is not.
        var bar = new Bar { Size = new Size(20, 100), Max = 80, Min = -20, Value = 55 };
        var bitmap = Draw(bar);

        Assert.Equal(25, FillTop(bar));
        Assert.Equal(bar.BackColor.ToArgb(), bitmap.GetPixel(10, 24).ToArgb());
        Assert.Equal(bar.ForeColor.ToArgb(), bitmap.GetPixel(10, 99).ToArgb());
    }

    [Fact]
    public void VNBarShowsItsValueOnAScale()
    {
        var gauge = new VNBar { Size = new Size(100, 210) };
        var bar = (Bar)gauge.Controls[0];
        // The bar sits 5 px inside the gauge and leaves a 30 px strip on the right: 100 - 5 - 30 =
        // 65 wide, 210 - 10 = 200 high.
        Assert.Equal(new Rectangle(5, 5, 65, 200), bar.Bounds);

        gauge.Size = new Size(120, 310);
        gauge.Max = 60;
        gauge.Min = -40;
        gauge.Value = 35;
        Assert.Equal(new Rectangle(5, 5, 85, 300), bar.Bounds);
        // (35 - -40) / (60 - -40) = 75% of 300 px = 225 px filled.
        Assert.Equal(300 - 225, FillTop(bar));

        // Max at the top, (Max + Min) / 2 in the middle and Min at the bottom of the 30 px strip on the right.
        var expected = new Bitmap(120, 310);
        using (var graphics = Graphics.FromImage(expected))
        {
            graphics.Clear(gauge.BackColor);
            graphics.DrawString("60", gauge.Font, Brushes.Black, 90, 0);
            graphics.DrawString("10", gauge.Font, Brushes.Black, 90, 155);
            graphics.DrawString("-40", gauge.Font, Brushes.Black, 90, 290);
        }
        var bitmap = Draw(gauge);
        // Only the label strip is compared, as the inner bar is left out of the gauge's own
        // drawing.
        for (var x = 90; x < 120; x++)
            for (var y = 0; y < 310; y++)
                Assert.Equal(expected.GetPixel(x, y), bitmap.GetPixel(x, y));
    }

    [Theory]
    [InlineData(150, 100)]
    [InlineData(-50, -20)]
    public void ValueIsHeldInsideMinAndMax(double value, double held)
    {
        var bar = new Bar { Max = 100, Min = -20, Value = value };
        Assert.Equal(held, bar.Value);
    }

    [Fact]
    public void MaxNotAboveValueBecomesValue()
    {
        var bar = new Bar { Max = 100, Min = -20, Value = 30 };
        bar.Max = 10;
        Assert.Equal(30, bar.Max);
    }

    [Fact]
    public void MinNotBelowValueBecomesValue()
    {
        var bar = new Bar { Max = 100, Min = -20, Value = 30 };
        bar.Min = 50;
        Assert.Equal(30, bar.Min);
    }

    [Fact]
    public void MaxEqualToMinDrawsAFullBar()
    {
        // With a zero range the bar is drawn full, its top row included.
        var bar = new Bar { Size = new Size(20, 100), Value = 2, Max = 2, Min = 2 };
        Assert.Equal(bar.Min, bar.Max);
        Assert.Equal(0, FillTop(bar));
    }
}
