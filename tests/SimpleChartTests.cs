/*
 * Drives a SimpleChart hosted on a shown form through its public calls, its buttons, the wheel and
 * mouse drags, then checks the data it returns, its view bounds and the pixels of its rendered
 * chart area. Pixel checks map data values to rows and columns with the linear view bounds and
 * count colour runs along a row. FitAndWatch clicks a fit button and captures the bounds passed to
 * chartZoomChangedEvent, and Drag replays a move, press, move and release on the chart area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrateDex;
using DrateDex.Helper;
using Xunit;
using static TestHelpers;

public class SimpleChartTests
{
    /// <summary>
    /// Together the two plots cover y 1 to 4, which the fitting check after scaleY relies on.
    /// </summary>
    static readonly PointF[] A = { new PointF(0, 1), new PointF(1, 2) };
    static readonly PointF[] B = { new PointF(0, 3), new PointF(1, 4) };

    [Fact]
    public void InitChartSetsDataThatAppendDataAndAddPlotExtend()
    {
        SimpleChart chart = NewChart();

        chart.initChart(new List<string> { "a", "b" }, new List<Color> { Color.Red, Color.Blue }, new List<PointF[]> { A, B });
        Assert.Equal(new List<PointF[]> { A, B }, chart.getData());

        // One point per plot appends to each plot in order, so plot 1 gains (2, 6); an array per
        // plot appends whole arrays.
        chart.appendData(new List<PointF> { new PointF(2, 5), new PointF(2, 6) });
        chart.appendData(new List<PointF[]> { new[] { new PointF(3, 7) }, new[] { new PointF(3, 8) } });
        Assert.Equal(new[] { new PointF(0, 3), new PointF(1, 4), new PointF(2, 6), new PointF(3, 8) }, chart.getData()[1]);

        chart.addPlot(new ChiChart_Plot("c", Color.Green, A));
        Assert.Equal(3, chart.getData().Count);
        chart.clearPlots();
        Assert.Empty(chart.getData());
    }

    [Fact]
    public void DataCountRules()
    {
        SimpleChart chart = NewChart();

        // setData on a new chart creates the plots, and they paint.
        chart.setData(new List<PointF[]> { A, B });
        Assert.Equal(new List<PointF[]> { A, B }, chart.getData());
        Render(chart);

        // A matching count copies into the plots; a wrong appendData count changes nothing.
        chart.setData(new List<PointF[]> { B, A });
        chart.appendData(new List<PointF> { new PointF(2, 2) });
        Assert.Equal(new List<PointF[]> { B, A }, chart.getData());

        // A wrong setData count changes nothing, and every plot is still fitted and painted.
        chart.setData(new List<PointF[]> { A, B, A });
        chart.setData(new List<PointF[]> { A });
        Assert.Equal(new List<PointF[]> { B, A }, chart.getData());
        chart.scaleX();
        chart.scaleY();
        // The fitted view must strictly contain y 1 to 4, so some margin is added around the data.
        Assert.True(chart.m_yViewMin < 1 && chart.m_yViewMax > 4);
        Bitmap bmp = Render(chart);
        // Plot 1 now holds A, whose line from y 1 to 2 crosses row 1.5; it is expected in blue.
        Assert.NotEmpty(Runs(bmp, Color.Blue, Row(chart, bmp, 1.5)));

        // A mismatched count of names or colours rebuilds the plots without data.
        chart.setNames(new List<string> { "x", "y", "z" });
        Assert.Equal(new List<PointF[]> { new PointF[0], new PointF[0], new PointF[0] }, chart.getData());
        chart.setData(new List<PointF[]> { A, B, A });
        chart.setColors(new List<Color> { Color.Red });
        // One colour for three plots likewise leaves a single empty plot.
        Assert.Equal(new List<PointF[]> { new PointF[0] }, chart.getData());
    }

    [Fact]
    public void CursorsAreDrawnUntilCleared()
    {
        SimpleChart chart = NewChart();

        chart.addCursor(new ChiChart_Cursor(20.5, true, Color.Orange));
        chart.addCursor(1.5, false, Color.Orange);
        Bitmap bmp = Render(chart);
        Assert.True(Runs(bmp, Color.Orange, Row(chart, bmp, 20.5)).Count > 0);
        // The vertical cursor at x 1.5 shows as a one-pixel run on row 60.
        Assert.Equal(new List<int> { 1 }, Runs(bmp, Color.Orange, Row(chart, bmp, 60)));

        chart.clearCursors();
        bmp = Render(chart);
        Assert.Empty(Runs(bmp, Color.Orange, Row(chart, bmp, 20.5)));
    }

    [Fact]
    public void DrawUsesSetColoursAndBarModeDrawsFirstPlot()
    {
        SimpleChart chart = NewChart();
        chart.setBackgroundColor(Color.Black);
        chart.setAxisColor(Color.Yellow);
        chart.initChart(new List<string> { "bars", "line" }, new List<Color> { Color.Red, Color.Blue },
            new List<PointF[]> { new[] { new PointF(0, 10), new PointF(1, 20), new PointF(2, 30) }, new[] { new PointF(0, 25), new PointF(2, 25) } });
        chart.setXRange(-1, 3);
        chart.setYRange(0, 40);
        chart.setTitle("Look");
        chart.setViewMode(ViewMode.Bar);

        Label title = Find<Label>(chart, "title");
        Assert.Equal("Look", title.Text);
        Assert.Equal(Color.Black.ToArgb(), title.BackColor.ToArgb());
        Assert.Equal(Color.Yellow.ToArgb(), title.ForeColor.ToArgb());
        Assert.Equal(2, Find<FlowLayoutPanel>(chart, "legendPanel").Controls.Count);

        Bitmap bmp = Render(chart);
        // Bar mode fills the first plot's bar at x 1 up to y 20, so y 15 is red.
        Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(Column(chart, bmp, 1), Row(chart, bmp, 15)).ToArgb());
        // At y 22, above that bar's top, the black background shows.
        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(Column(chart, bmp, 1.2), Row(chart, bmp, 22)).ToArgb());
        // The second plot's line at y 25 is not drawn in bar mode.
        Assert.Empty(Runs(bmp, Color.Blue, Row(chart, bmp, 25)));

        // The legend rebuilt by draw() disposes the old entries.
        Control entry = Find<FlowLayoutPanel>(chart, "legendPanel").Controls[0];
        chart.draw();
        Assert.True(entry.IsDisposed);

        // A first plot with a single point still draws its bar.
        chart.setData(new List<PointF[]> { new[] { new PointF(1, 20) }, new PointF[0] });
        bmp = Render(chart);
        Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(Column(chart, bmp, 1), Row(chart, bmp, 15)).ToArgb());
    }

    static List<double> FitAndWatch(SimpleChart chart, string button)
    {
        // Stays null if the click raises no event; each call adds its own handler capturing its
        // own local, so the result belongs to this click only.
        List<double> raised = null;
        chart.chartZoomChangedEvent += (xMin, xMax, yMin, yMax) => raised = new List<double> { xMin, xMax, yMin, yMax };
        Find<Button>(chart, button).PerformClick();
        return raised;
    }

    [Fact]
    public void AllButtonFitsDataWithTenPercentMargin()
    {
        SimpleChart chart = NewChart();
        chart.initChart(new List<string> { "a" }, null, new List<PointF[]> { new[] { new PointF(0, 0), new PointF(10, 100) } });

        // Data x 0 to 10 and y 0 to 100 widen by 10 % of each span: 1 on x, 10 on y.
        Assert.Equal(new List<double> { -1, 11, -10, 110 }, FitAndWatch(chart, "buttAll"));
        Assert.Equal(new[] { -1, 11, -10, 110.0 }, new[] { chart.m_xViewMin, chart.m_xViewMax, chart.m_yViewMin, chart.m_yViewMax });
    }

    [Fact]
    public void XAndYButtonsFitOneAxisToPointsInView()
    {
        SimpleChart chart = NewChart();
        chart.initChart(new List<string> { "a" }, null, new List<PointF[]> { new[] { new PointF(0, 0), new PointF(5, 50), new PointF(10, 100), new PointF(15, 1000) } });
        chart.setYRange(-5, 5);

        // x spans 0 to 15, so 1.5 is added on each side; y keeps -5 to 5.
        FitAndWatch(chart, "butX");
        Assert.Equal(new[] { -1.5, 16.5, -5, 5 }, new[] { chart.m_xViewMin, chart.m_xViewMax, chart.m_yViewMin, chart.m_yViewMax });

        // Y takes only the points strictly inside the x view.
        chart.setXRange(1, 12);
        FitAndWatch(chart, "butY");
        // Only x 5 and 10 lie inside 1 to 12, so y spans 50 to 100 and widens by 5 each side.
        Assert.Equal(new[] { 45.0, 105 }, new[] { chart.m_yViewMin, chart.m_yViewMax });

        // With fewer than two distinct y values in view, y stays but the event is raised.
        chart.setXRange(4, 6);
        Assert.Equal(new List<double> { 4, 6, 45, 105 }, FitAndWatch(chart, "butY"));

        // Likewise x stays when every point has the same x.
        chart.setData(new List<PointF[]> { new[] { new PointF(5, 50) } });
        Assert.Equal(new List<double> { 4, 6, 45, 105 }, FitAndWatch(chart, "butX"));
    }

    [Fact]
    public void WheelZoomsAboutTheCentreOnlyOverTheChartArea()
    {
        SimpleChart chart = NewChart();
        PictureBox area = Find<PictureBox>(chart, "chartArea");
        chart.setXRange(0, 10);
        chart.setYRange(0, 100);

        Cursor.Position = area.PointToScreen(new Point(area.Width / 2, area.Height / 2));
        Mouse(chart, "MouseWheel", MouseButtons.None, 0, 0, 120);
        // One notch forward scales each span by 0.8 about the centre: x 0 to 10 becomes 1 to 9 and
        // y 0 to 100 becomes 10 to 90.
        Assert.Equal(new[] { 1, 9, 10, 90.0 }, new[] { chart.m_xViewMin, chart.m_xViewMax, chart.m_yViewMin, chart.m_yViewMax });
        Mouse(chart, "MouseWheel", MouseButtons.None, 0, 0, -120);
        // A notch back scales by 1.2, not by 1 / 0.8: x span 8 becomes 9.6, giving 0.2 to 9.8, and
        // y span 80 becomes 96, giving 2 to 98.
        Assert.Equal(new[] { 0.2, 9.8, 2, 98 }, new[] { chart.m_xViewMin, chart.m_xViewMax, chart.m_yViewMin, chart.m_yViewMax }, new Near(1E-9));

        // The event's own coordinates are 0, 0, so only the screen cursor position decides whether
        // the wheel is over the chart area; here it is outside and the view stays.
        Cursor.Position = area.PointToScreen(new Point(-20, -20));
        Mouse(chart, "MouseWheel", MouseButtons.None, 0, 0, 120);
        Assert.Equal(0.2, chart.m_xViewMin, 9);
    }

    /// <summary>
    /// Compares doubles within a tolerance; the constant hash sends every pair to Equals.
    /// </summary>
    class Near : IEqualityComparer<double>
    {
        readonly double tolerance;
        public Near(double tolerance) { this.tolerance = tolerance; }
        public bool Equals(double a, double b) { return System.Math.Abs(a - b) < tolerance; }
        public int GetHashCode(double d) { return 0; }
    }

    static void Drag(PictureBox area, MouseButtons button, int fromY, int toY, int fromX = 100, int toX = 100)
    {
        // A plain move to the start comes before the press, then a move with the button held and
        // the release, as a real drag would send them.
        Mouse(area, "MouseMove", MouseButtons.None, fromX, fromY);
        Mouse(area, "MouseDown", button, fromX, fromY);
        Mouse(area, "MouseMove", button, toX, toY);
        Mouse(area, "MouseUp", button, toX, toY);
    }

    [Fact]
    public void DragsPanOnLinearAndLogScaleAndLeftDragZooms()
    {
        SimpleChart chart = NewChart();
        PictureBox area = Find<PictureBox>(chart, "chartArea");
        chart.setXRange(0, 10);
        chart.setYRange(0, 100);

        // Right drag 20 px down on a linear scale: both y bounds move up by the same amount.
        Drag(area, MouseButtons.Right, 50, 70);
        // Pixels map to data as span over height, so 20 px on a 100-unit span over H px is 2000 /
        // H units.
        double shift = 20 * 100.0 / area.Height;
        Assert.Equal(shift, chart.m_yViewMin, 3);
        Assert.Equal(100 + shift, chart.m_yViewMax, 3);

        // On log scale the decades shown stay and the view moves.
        chart.setYRange(1E-06, 17.6);
        chart.setYScaleLog(true);
        Drag(area, MouseButtons.Middle, 50, 80);
        // The ratio of max to min stays 17.6 / 1E-06, while 30 px down lifts the top above five
        // times 17.6.
        Assert.Equal(1, chart.m_yViewMax / chart.m_yViewMin / (17.6 / 1E-06), 6);
        Assert.True(chart.m_yViewMax > 17.6 * 5);
        chart.setYScaleLog(false);

        // A left drag zooms to the dragged rectangle.
        chart.setXRange(0, 10);
        chart.setYRange(0, 100);
        // The rectangle runs from the left edge to mid-width and from 20 px below the top to 20 px
        // above the bottom, so x becomes 0 to 5 and y loses 20 * 100 / H at each end.
        Drag(area, MouseButtons.Left, 20, area.Height - 20, 0, area.Width / 2);
        Assert.Equal(new[] { 0, 5, 20.0 * 100 / area.Height, 100 - 20.0 * 100 / area.Height },
            new[] { chart.m_xViewMin, chart.m_xViewMax, chart.m_yViewMin, chart.m_yViewMax }, new Near(0.1));
    }
}
