/*
 * Puts a VNBar and a Bar side by side in one window, optionally giving both the same value and
 * range parsed from three invariant-culture arguments, then runs the window until it closes.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VGauge;

static class Program
{
    // Shows a VNBar and a Bar side by side; arguments: VALUE MIN MAX.
    [System.STAThread]
    static void Main(string[] args)
    {
        var vnBar = new VNBar { Location = new Point(10, 10) };
        var bar = new Bar { Location = new Point(150, 10) };
        if (args.Length == 3)
        {
            double value = double.Parse(args[0], CultureInfo.InvariantCulture);
            double min = double.Parse(args[1], CultureInfo.InvariantCulture);
            double max = double.Parse(args[2], CultureInfo.InvariantCulture);
            vnBar.Max = bar.Max = max;
            vnBar.Min = bar.Min = min;
            // Value is set after the limits because a Max below Value, or a Min above it, becomes
            // Value; the other order could stretch the range.
            vnBar.Value = bar.Value = value;
        }
        var form = new Form { Text = "VGauge", ClientSize = new Size(230, 400) };
        form.Controls.Add(vnBar);
        form.Controls.Add(bar);
        Application.Run(form);
    }
}
