using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DrateDex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestHelpers
{
    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>A SimpleChart on a shown form, as another program puts it on its own.</summary>
    public static SimpleChart NewChart()
    {
        Form form = new Form();
        form.ClientSize = new Size(600, 340);
        SimpleChart chart = new SimpleChart();
        chart.Dock = DockStyle.Fill;
        form.Controls.Add(chart);
        form.Show();
        return chart;
    }

    public static string WriteFile(params string[] lines)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    /// <summary>The chart area as its Paint handler draws it.</summary>
    public static Bitmap Render(SimpleChart chart)
    {
        PictureBox area = Find<PictureBox>(chart, "chartArea");
        Bitmap bmp = new Bitmap(area.Width, area.Height);
        area.DrawToBitmap(bmp, new Rectangle(0, 0, area.Width, area.Height));
        return bmp;
    }

    /// <summary>Pixel row of y in the chart's linear view.</summary>
    public static int Row(SimpleChart chart, Bitmap bmp, double y)
    {
        return (int)((chart.m_yViewMax - y) * bmp.Height / (chart.m_yViewMax - chart.m_yViewMin));
    }

    public static int Column(SimpleChart chart, Bitmap bmp, double x)
    {
        return (int)((x - chart.m_xViewMin) * bmp.Width / (chart.m_xViewMax - chart.m_xViewMin));
    }

    /// <summary>Lengths of the runs of colour c along one pixel row.</summary>
    public static List<int> Runs(Bitmap bmp, Color c, int row)
    {
        List<int> runs = new List<int>();
        bool inRun = false;
        for (int x = 0; x < bmp.Width; x++)
        {
            bool hit = bmp.GetPixel(x, row).ToArgb() == c.ToArgb();
            if (hit && !inRun)
                runs.Add(0);
            if (hit)
                runs[runs.Count - 1]++;
            inRun = hit;
        }
        return runs;
    }

    /// <summary>Raises a mouse event (MouseDown, MouseMove, MouseUp, MouseWheel) on a control.</summary>
    public static void Mouse(Control target, string name, MouseButtons button, int x, int y, int delta = 0)
    {
        MethodInfo on = typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance);
        on.Invoke(target, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
    }
}
