/*
 * Writes a tab-separated debug file, opens it in RenbeliaDebugForm and checks through the form's
 * SimpleChart that values, plot names, line modes, title and two cursors arrive as written. Blocks
 * in the file are separated by empty lines: x rows, y rows, names, mode numbers, title and then
 * the two cursor values. Other cases cover a comma-decimal culture, a missing file, the form
 * opened without a file and the Log check box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrateDex;
using RenbeliaDebugView;
using Xunit;
using static TestHelpers;

public class RenbeliaDebugFormTests
{
    const string X = "-2.5\t0\t2.5";

    static string DebugFile()
    {
        // Five identical x rows and five y rows give five plots of three points at y 10.5 to 90.5;
        // the last two values become a horizontal cursor at y 20.5 and a vertical one at x 1.5.
        return WriteFile("", "xData\t5", X, X, X, X, X,
            "", "yData\t5", "10.5\t10.5\t10.5", "30.5\t30.5\t30.5", "50.5\t50.5\t50.5", "70.5\t70.5\t70.5", "90.5\t90.5\t90.5",
            "", "solid\tsolid points\tdashed\tdashed points\tpoints",
            "", "0\t1\t2\t3\t4",
            "", "Debug title",
            "", "20.5",
            "", "1.5");
    }

    static SimpleChart ChartOf(Form form)
    {
        return Find<SimpleChart>(form, "simpleChart1");
    }

    [Fact]
    public void OpensFileWithValuesAsWrittenNamesModesTitleAndCursors()
    {
        SimpleChart chart = ChartOf(new RenbeliaDebugForm(DebugFile()));

        Assert.Equal(new[] { new PointF(-2.5f, 10.5f), new PointF(0, 10.5f), new PointF(2.5f, 10.5f) }, chart.getData()[0]);
        Assert.Equal(new[] { "solid", "solid points", "dashed", "dashed points", "points" },
            Find<FlowLayoutPanel>(chart, "legendPanel").Controls.Cast<Control>().Select(e => e.Controls[1].Text));
        Assert.Equal("Debug title", Find<Label>(chart, "title").Text);

        Bitmap bmp = Render(chart);
        // A line is 3 px thick; 4 px above it only the 10 px circles of the points show.
        Assert.Single(Runs(bmp, Color.Blue, Row(chart, bmp, 10.5)));
        Assert.Empty(Runs(bmp, Color.Blue, Row(chart, bmp, 10.5) - 4));
        Assert.Single(Runs(bmp, Color.Green, Row(chart, bmp, 30.5)));
        // The three runs 4 px above the green line are the circles of its three points.
        Assert.Equal(3, Runs(bmp, Color.Green, Row(chart, bmp, 30.5) - 4).Count);
        Assert.True(Runs(bmp, Color.Red, Row(chart, bmp, 50.5)).Count > 3);
        Assert.True(Runs(bmp, Color.Purple, Row(chart, bmp, 70.5)).Count > 3);
        Assert.Equal(3, Runs(bmp, Color.Purple, Row(chart, bmp, 70.5) - 4).Count);
        // The fifth plot, blue again, shows only three separate circles with no line between them.
        Assert.Equal(3, Runs(bmp, Color.Blue, Row(chart, bmp, 90.5)).Count);

        Assert.True(Runs(bmp, Color.Orange, Row(chart, bmp, 20.5)).Sum() > bmp.Width / 2);
        // The vertical cursor at x 1.5 crosses row 60 as a single pixel.
        Assert.Equal(new List<int> { 1 }, Runs(bmp, Color.Orange, Row(chart, bmp, 60)));
    }

    [Fact]
    public void CommaDecimalCultureReadsTheSameValues()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // German culture reads a comma as the decimal separator, so the dotted file values must
        // not depend on the current culture; finally restores it for later tests on this thread.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            SimpleChart chart = ChartOf(new RenbeliaDebugForm(DebugFile()));
            Assert.Equal(new PointF(-2.5f, 90.5f), chart.getData()[4][0]);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void MissingFileLeavesEmptyChart()
    {
        SimpleChart chart = ChartOf(new RenbeliaDebugForm("/no/such/debug.dat"));

        Assert.Empty(chart.getData());
    }

    [Fact]
    public void LogCheckBoxTurnsLogScaleOnAndOffAndRepaintsYAxis()
    {
        RenbeliaDebugForm form = new RenbeliaDebugForm(DebugFile());
        form.Show();
        SimpleChart chart = ChartOf(form);
        CheckBox log = Find<CheckBox>(form, "checkBoxLog");
        int yAxisPaints = 0;
        // The handler is added before the toggle, so any paint counted comes from switching the
        // scale.
        Find<PictureBox>(chart, "yAxisBox").Paint += (s, e) => yAxisPaints++;

        log.Checked = true;
        Assert.True(chart.m_yScale_Log);
        // Log scale needs positive bounds.
        Assert.True(chart.m_yViewMin > 0 && chart.m_yViewMax > 0);
        Assert.True(yAxisPaints > 0);

        log.Checked = false;
        Assert.False(chart.m_yScale_Log);
        form.Close();
    }

    [Fact]
    public void WithoutFileShowsEmptyChartWindow()
    {
        RenbeliaDebugForm form = new RenbeliaDebugForm();
        form.Show();
        SimpleChart chart = ChartOf(form);

        Assert.Empty(chart.getData());
        Assert.Equal("DrateDex", Find<Label>(chart, "title").Text);
        Assert.Equal("Log", Find<CheckBox>(form, "checkBoxLog").Text);
        form.Close();
    }
}
