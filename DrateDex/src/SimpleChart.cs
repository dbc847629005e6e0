/*
 * A Windows Forms user control that plots one or more x/y series as lines, vertical drop lines,
 * point markers or bars, with a title, axis labels, grid, cursors, a legend and fit buttons. The
 * series live in m_plots, which setData, setNames, setColors, addPlot and appendData fill;
 * m_dataPlotsNum and m_dataFilled must follow that list because painting and fitting loop by that
 * count. The four m_*View* fields are the visible data window, and pointToScreenCoords and
 * screenToRealCoords map between it and chartArea pixels: linearly in x, and linearly or by Log10
 * in y. draw applies layout and colours, then repaints chartArea, whose Paint handler draws the
 * grid, cursors, zero axes, data and zoom rectangle. Mouse drags, the wheel and the fit buttons
 * change the view and raise chartZoomChangedEvent with the new bounds.
 */
using DrateDex.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace DrateDex
{
    public class SimpleChart : UserControl
    {
        /// <summary>
        /// Fallback colours for plots created by setData and setNames, picked as defaultColors[i %
        /// Count]. The list must be non-empty before either runs, because a modulo by a zero count
        /// throws. The constructor replaces this initial empty list with five colours.
        /// </summary>
        List<Color> defaultColors = new List<Color>();

        /// <summary>
        /// Selects how chartArea_Paint draws the data. ViewMode.Line draws each plot up to
        /// m_dataPlotsNum with its line and point styles, and ViewMode.Bar fills bars from the
        /// first plot only. It is read on each paint, which is why setViewMode calls draw.
        /// </summary>
        public ViewMode m_ViewMode;
        /// <summary>
        /// When true, y goes through Log10 in pointToScreenCoords, screenToRealCoords, the plot
        /// drawing, calcYMarkers and panning, and non-positive y bounds are pushed up to
        /// m_logLowerBound.
        /// </summary>
        public bool m_yScale_Log;
        /// <summary>
        /// Besides replacing a zero y, this is the value that checkLogThings, calcYMarkers and
        /// setYScaleLog put into a non-positive y bound. Its Log10 is -6, so with a top bound of
        /// 100 the log axis spans 8 decades.
        /// </summary>
        double m_logLowerBound = 1E-06; // used instead of a zero in log scale

        /// <summary>
        /// Raised with the new view bounds after wheel zoom, rectangle zoom, panning, scaleX and
        /// scaleY. setXRange, setYRange and the designer properties change the bounds without
        /// raising it, and scaleX and scaleY raise it even when the bounds did not change.
        /// </summary>
        public delegate void chartZoomChangedDelegate(double xMin, double xMax, double yMin, double yMax);
        public event chartZoomChangedDelegate chartZoomChangedEvent;

        /// <summary>
        /// Controls the x label text. In Time mode a marker value x is read as seconds after
        /// StartTime and printed with sTimeFormat; in Number mode it is printed as a rounded
        /// number. Time mode also spaces markers further apart in calcXMarkers.
        /// </summary>
        private ChiChart_Scale m_ChiChart_xScale;

        public bool m_bShowTitle;
        public string m_sTitle;

        public int m_iWidth;
        public int m_iHeight;

        /// <summary>
        /// Records which button started the current drag. MouseDown sets exactly one of these
        /// flags, with any button other than middle or right counting as left, and MouseUp clears
        /// all three. A left drag draws a zoom rectangle; a middle or right drag pans.
        /// </summary>
        private bool m_bMousePressedLeft;
        private bool m_bMousePressedMiddle;
        private bool m_bMousePressedRight;

        /// <summary>
        /// The last mouse position over chartArea in its client pixels, refreshed at the end of
        /// every MouseMove. It is the pan reference point and the moving corner of the zoom
        /// rectangle.
        /// </summary>
        private int m_iMousePos_X;
        private int m_iMousePos_Y;

        /// <summary>
        /// The anchor corner of the zoom rectangle, copied from m_iMousePos_* in MouseDown.
        /// </summary>
        private int m_iMousePosWhenPressed_X;
        private int m_iMousePosWhenPressed_Y;

        Color m_ColorBackGround = Color.GhostWhite;
        Color m_ColorAxis = Color.Black;
        Color m_ColorGrid = Color.Gray;

        bool m_bShowGridVert = true;
        bool m_bShowGridHor = true;
        bool m_bShowyAxis;
        bool m_bShowxAxis;
        bool m_bShowLegend;
        bool m_bShowTools = true;

        /// <summary>
        /// The visible data window. x maps linearly across chartArea's width, and y maps linearly,
        /// or by Log10 in log mode, across its height with m_yViewMax at the top. Every mapping
        /// divides by Max minus Min, so equal bounds make the double results infinite or NaN.
        /// </summary>
        public double m_xViewMin;
        public double m_xViewMax;
        public double m_yViewMin;
        public double m_yViewMax;

        /// <summary>
        /// Horizontal and vertical lines drawn over the grid at data positions. A cursor is drawn
        /// only while its position lies inside the current view.
        /// </summary>
        List<ChiChart_Cursor> m_Cursors = new List<ChiChart_Cursor>();
        /// <summary>
        /// The series in legend order. Entry i matches legend entry i and the index stored in that
        /// entry's button Tag. Methods that replace this list also set m_dataPlotsNum to its count,
        /// which painting and fitting use as the loop bound.
        /// </summary>
        List<ChiChart_Plot> m_plots = new List<ChiChart_Plot>();

        /// <summary>
        /// Marker values that calcXMarkers and calcYMarkers rebuild from scratch on each call. The
        /// axis boxes label them, and chartArea draws the grid lines from them.
        /// </summary>
        List<double> m_xMarkers;
        List<double> m_yMarkers;

        /// <summary>
        /// Painting and fitting skip all series until setData or addPlot sets m_dataFilled.
        /// m_dataPlotsNum is the plot loop bound, so it has to equal m_plots.Count whenever the
        /// list changes. clearPlots drops it to 0 but leaves m_dataFilled set.
        /// </summary>
        bool m_dataFilled;
        int m_dataPlotsNum;

        private IContainer components;
        private PictureBox xAxisBox;
        private Label title;
        private PictureBox yAxisBox;
        private PictureBox chartArea;
        private FlowLayoutPanel legendPanel;
        private Label labelLogo;
        private FlowLayoutPanel toolsPanel;
        private Button buttAll;
        private Button butX;
        private Button butY;
        private TableLayoutPanel tableMainVert;
        private TableLayoutPanel tablehor;
        private TableLayoutPanel tableGraph;

        #region Properties for VS designer

        /// <summary>
        /// Each setter in this region stores its field and invalidates the control. The control's
        /// Paint handler, ChartPaint, then runs draw, which reapplies the layout and repaints
        /// chartArea.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the title visible")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowTitle
        {
            get { return m_bShowTitle; }
            set
            {
                m_bShowTitle = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the title")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public String Title
        {
            get { return m_sTitle; }
            set
            {
                m_sTitle = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the background color of the chart")]
        [Category("DrateDex")]
        [DefaultValue(0)]
        public Color BackGroundColor
        {
            get { return m_ColorBackGround; }
            set
            {
                m_ColorBackGround = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the color of the axis")]
        [Category("DrateDex")]
        [DefaultValue(0)]
        public Color AxisColor
        {
            get { return m_ColorAxis; }
            set
            {
                m_ColorAxis = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the color of the grid")]
        [Category("DrateDex")]
        [DefaultValue(0)]
        public Color GridColor
        {
            get { return m_ColorGrid; }
            // This setter only stores the colour and does not invalidate. chartArea_Paint reads
            // m_ColorGrid, so the new colour appears on the next chartArea repaint.
            set
            {
                m_ColorGrid = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the grid")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowGridVert
        {
            get { return m_bShowGridVert; }
            set
            {
                m_bShowGridVert = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the grid")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowGridHor
        {
            get { return m_bShowGridHor; }
            set
            {
                m_bShowGridHor = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the y axis")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowYAxis
        {
            get { return m_bShowyAxis; }
            set
            {
                m_bShowyAxis = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the x axis")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowXAxis
        {
            get { return m_bShowxAxis; }
            set
            {
                m_bShowxAxis = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the legend")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowLegend
        {
            get { return m_bShowLegend; }
            set
            {
                m_bShowLegend = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the visibility of the tools")]
        [Category("DrateDex")]
        [DefaultValue(true)]
        public bool ShowTools
        {
            get { return m_bShowTools; }
            set
            {
                m_bShowTools = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the default minimum x axis value")]
        [Category("DrateDex")]
        [DefaultValue(0d)]
        public double xAxisMin
        {
            // This is the same field that zooming and panning change, so at run time it returns
            // the current left edge of the view, not a stored default.
            get { return m_xViewMin; }
            set
            {
                m_xViewMin = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The current value sets the default maximum x axis value")]
        [Category("DrateDex")]
        [DefaultValue(0d)]
        public double xAxisMax
        {
            get { return m_xViewMax; }
            set
            {
                m_xViewMax = value;
                this.Invalidate();
            }
        }
        
        #endregion


        /// <summary>
        /// The setters for title, title visibility, legend and view mode call draw at once. The
        /// other setters in this group only store a value, which takes effect on the next paint.
        /// </summary>
        public void setShowTitle(bool show)
        {
            m_bShowTitle = show;
            draw();
        }

        public void setTitle(string title)
        {
            m_sTitle = title;
            draw();
        }

        public void setWidth(int w)
        {
            m_iWidth = w;
        }
        public void setHeight(int h)
        {
            m_iHeight = h;
        }

        public void setShowLegend(bool show)
        {
            m_bShowLegend = show;
            draw();
        }

        public void setShowGridVert(bool showVert)
        {
            m_bShowGridVert = showVert;
        }

        public void setShowGridHor(bool showHor)
        {
            m_bShowGridHor = showHor;
        }
        public void setShowTools(bool show)
        {
            m_bShowTools = show;
        }

        public void setBackgroundColor(Color col)
        {
            m_ColorBackGround = col;
        }

        public void setAxisColor(Color col)
        {
            m_ColorAxis = col;
        }

        public void setGridColor(Color col)
        {
            m_ColorGrid = col;
        }

        public void setViewMode(ViewMode mode)
        {
            m_ViewMode = mode;
            draw();
        }

        /// <summary>
        /// Turning log mode on makes both y bounds positive before drawing. A non-positive top
        /// becomes 100 and a non-positive bottom becomes m_logLowerBound, so the default view
        /// -11..100 becomes 1E-06..100. Turning it off leaves the bounds as they are. yAxisBox is
        /// refreshed here because draw repaints only chartArea.
        /// </summary>
        public void setYScaleLog(bool log)
        {
            m_yScale_Log = log;

            if (m_yScale_Log)
            {
                if(m_yViewMax <= 0)
                    m_yViewMax = 100;
                if( m_yViewMin <= 0)
                    m_yViewMin = m_logLowerBound;
            }

            draw();
            yAxisBox.Refresh();
        }

        /// <summary>
        /// Sets the x label format and marker spacing. Nothing is redrawn until the next paint.
        /// </summary>
        public void setXScaleMode(ChiChart_Scale scale)
        {
            m_ChiChart_xScale = scale;
        }

        /// <summary>
        /// Simple Initializer: If you don't have your own colors then set null (default) as third parameter. all plots will then have an individual color.
        /// </summary>
        /// <param name="data"></param>
        public void initChart(List<string> names, List<Color> colors = null, List<System.Drawing.PointF[]> data = null)
        {
            // A null names list leaves the chart untouched, because the plot count comes from the
            // names.
            if (names == null)
            {
                return;
            }
            // setData runs first. Its data survives only if names.Count equals the resulting plot
            // count, because otherwise setNames replaces every plot with a new one built without
            // data. A null data list becomes an empty list, which creates no plots when none exist
            // yet.
            if (data != null)
            {
                this.setData(data);
            }
            else
            {
                setData(new List<PointF[]>());
            }

            this.setNames(names);
            // Without colours, each plot gets the palette entry at its index modulo 6. With 8
            // names, for example, the seventh and eighth plots get Blue and Green again. This
            // palette is separate from defaultColors.
            if (colors == null)
            {
                List<Color> col = new List<Color>();
                List<Color> colAll = new List<Color>();
                colAll.Add(Color.Blue);
                colAll.Add(Color.Green);
                colAll.Add(Color.Red);
                colAll.Add(Color.Aquamarine);
                colAll.Add(Color.Violet);
                colAll.Add(Color.Orange);

                for (int i = 0; i < names.Count; i++)
                {
                    col.Add(colAll[i % colAll.Count]);
                }

                this.setColors(col);
            }
            else
            {
               // If the colour list differs in length from names, setColors rebuilds the plots
               // with the names Plot1, Plot2 and so on, replacing the names just set.
               this.setColors(colors);
            }
        }

        /// <summary>
        /// Function for adding new Data to the current Data
        /// Data format: List with the number of plots. PointF Array with the data for the specific plot.
        /// </summary>
        /// <param name="data"></param>
        public void appendData(List<PointF> data)
        {
            // Adds one point to each plot, with data[i] going to the i-th plot. A list whose
            // length differs from the plot count is ignored as a whole, so either every plot grows
            // by exactly one point or none does. Nothing is redrawn here.
            if (m_plots == null)
                return;
            if (data.Count != m_plots.Count)
                return;
            int i = 0;
            foreach (ChiChart_Plot p in m_plots)
            {
                if (p.m_data == null)
                    p.m_data = new PointF[0];
                // The array is copied to a list and back, so each call costs time proportional to
                // the points already stored.
                List<PointF> tmpList = p.m_data.ToList();
                tmpList.Add(data[i]);
                p.m_data = tmpList.ToArray();
                i++;
            }
        }

        /// <summary>
        /// Function for adding new Data to the current Data
        /// Data format: List with the number of plots. PointF Array with the data for the specific plot.
        /// </summary>
        /// <param name="data"></param>
        public void appendData(List<PointF[]> data)
        {
            // Same rule as the single-point overload, except that data[i] is a whole array
            // appended to the i-th plot, so plots may grow by different lengths.
            if (m_plots == null)
                return;
            if (data.Count != m_plots.Count)
                return;
            int i = 0;
            foreach (ChiChart_Plot p in m_plots)
            {
                if (p.m_data == null)
                    p.m_data = new PointF[0];
                List<PointF> tmpList = p.m_data.ToList();
                tmpList.AddRange(data[i]);
                p.m_data = tmpList.ToArray();
                i++;
            }
        }

        /// <summary>
        /// Replaces the plot list and zeroes the count. m_dataFilled stays true, but with
        /// m_dataPlotsNum at 0 nothing is painted and the fit methods do nothing. The legend keeps
        /// its old entries until draw runs.
        /// </summary>
        public void clearPlots()
        {
            m_plots = new List<ChiChart_Plot>();
            m_dataPlotsNum = 0;
        }

        /// <summary>
        /// Appending a ready-made plot also marks data as present and resyncs m_dataPlotsNum with
        /// the list.
        /// </summary>
        public void addPlot(ChiChart_Plot p)
        {
            if (m_plots == null)
                m_plots = new List<ChiChart_Plot>();
            m_plots.Add(p);
            m_dataFilled = true;
            m_dataPlotsNum = m_plots.Count;
                
        }

        /// <summary>
        /// A null list is ignored. Plots are created when there are none yet (m_plots null or
        /// empty). With existing plots, data is copied in only if the counts match; otherwise
        /// nothing changes. m_dataPlotsNum follows m_plots either way.
        /// </summary>
        public void setData(List<PointF[]> data)
        {
            if (data == null)
                return;

            // With no existing plots, one plot is created per array. Each is named Plot1, Plot2
            // and so on, with a plain line, no point markers, thickness 3 and a defaultColors
            // entry chosen by index. For example, the sixth array gets defaultColors[5 % 5], which
            // is Red.
            if (m_plots == null || m_plots.Count == 0)
            {
                m_plots = new List<ChiChart_Plot>();
                int i = 0;
                foreach (PointF[] f in data)
                {
                    ChiChart_Plot p = new ChiChart_Plot("Plot" + (i + 1).ToString(), defaultColors[i%defaultColors.Count], data[i], ChiChart_LineStyle.Line, ChiChart_PointStyle.None, 3);
                    m_plots.Add(p);
                    i++;
                }
            }
            else
            {
                // With existing plots, the arrays are handed over by position, but only when the
                // counts match. A mismatch changes no data, yet m_dataFilled is still set below.
                if (data.Count == m_plots.Count)
                {
                    int i = 0;
                    foreach (ChiChart_Plot p in m_plots)
                    {
                        p.setData(data[i]);
                        i++;
                    }
                }
            }
            m_dataFilled = true;
            m_dataPlotsNum = m_plots.Count;
        }

        /// <summary>
        /// Returns one entry per plot in plot order, or an empty list when m_plots is null. The
        /// returned list is new; its entries are whatever each plot holds in m_data.
        /// </summary>
        public List<PointF[]> getData()
        {
            List<PointF[]> ret = new List<PointF[]>();
            if (m_plots == null)
                return ret;
            foreach (ChiChart_Plot p in m_plots)
            {
                ret.Add(p.m_data);
            }

            return ret;
        }

        /// <summary>
        /// When the count matches, the plots and their data are kept and only renamed by position.
        /// A different count discards every plot and builds new ones without data, coloured from
        /// defaultColors by index.
        /// </summary>
        public void setNames(List<string> names)
        {
            if(m_plots == null)
            {
                m_plots = new List<ChiChart_Plot>();
            }
            if (m_plots.Count != names.Count)
            {
                m_plots = new List<ChiChart_Plot>();
                int i = 0;
                foreach (string s in names)
                {
                    m_plots.Add(new ChiChart_Plot(s, defaultColors[i%defaultColors.Count], ChiChart_LineStyle.Line, ChiChart_PointStyle.None, 3));
                    i++;
                }
            }
            else
            {
                int i = 0;
                foreach (string s in names)
                {
                    m_plots[i].setName(s);
                    i++;
                }
            }
            m_dataPlotsNum = m_plots.Count;
        }

        /// <summary>
        /// Follows the same pattern as setNames. A matching count recolours the plots in place. A
        /// different count discards all plots, including their names and data, and creates new ones
        /// named Plot1, Plot2 and so on in the given colours.
        /// </summary>
        public void setColors(List<Color> colors)
        {
            if (m_plots == null)
            {
                m_plots = new List<ChiChart_Plot>();
            }
            if (m_plots.Count != colors.Count)
            {
                
                m_plots = new List<ChiChart_Plot>();
                int i = 0;
                foreach (Color s in colors)
                {
                    m_plots.Add(new ChiChart_Plot("Plot" + (i+1).ToString(), s, ChiChart_LineStyle.Line, ChiChart_PointStyle.None, 3));
                    i++;
                }
                
            }
            else
            {
                int i = 0;
                foreach (Color s in colors)
                {
                    m_plots[i].setColor(s);
                    i++;
                }
            }
            m_dataPlotsNum = m_plots.Count;
        }

        /// <summary>
        /// Neither range setter redraws or raises chartZoomChangedEvent, so call draw and refresh
        /// the axis boxes afterwards.
        /// </summary>
        public void setXRange(double xMin, double xMax)
        {
            m_xViewMin = xMin;
            m_xViewMax = xMax;
        }

        /// <summary>
        /// In log mode, a non-positive yMin set here is lifted to m_logLowerBound by checkLogThings
        /// at the next paint.
        /// </summary>
        public void setYRange(double yMin, double yMax)
        {
            m_yViewMin = yMin;
            m_yViewMax = yMax;
        }

        /// <summary>
        /// Replaces the list. Removed cursors stay visible until chartArea repaints.
        /// </summary>
        public void clearCursors()
        {
            m_Cursors = new List<ChiChart_Cursor>();
        }

        public void addCursor(ChiChart_Cursor newCur)
        {
            if (m_Cursors == null)
            {
                m_Cursors = new List<ChiChart_Cursor>();
            }
            m_Cursors.Add(newCur);
        }

        /// <summary>
        /// Builds a cursor of thickness 1. A horizontal cursor reads pos as a y value and spans the
        /// x view; a vertical cursor reads it as an x value.
        /// </summary>
        public void addCursor(double pos, bool isHorizontal, Color col)
        {
            if (m_Cursors == null)
            {
                m_Cursors = new List<ChiChart_Cursor>();    
            }
            ChiChart_Cursor c = new ChiChart_Cursor(pos, isHorizontal, col, 1);
            m_Cursors.Add(c);
        }

        /// <summary>
        /// defaultColors must be filled before anything else can call setData or setNames. The title
        /// text and the log floor set here are later used by draw().
        /// </summary>
        public SimpleChart()
        {
            defaultColors = new List<Color>();
            defaultColors.Add(Color.Red);
            defaultColors.Add(Color.Blue);
            defaultColors.Add(Color.Green);
            defaultColors.Add(Color.Purple);
            defaultColors.Add(Color.Orange);

            m_dataFilled = false;
            InitializeComponent();

            m_bShowTitle = true;
            m_sTitle = "DrateDex";
            m_bShowxAxis = true;
            m_bShowyAxis = true;
            m_bShowLegend = true;

            // The starting view is x -3..3 and y -11..100. With a chartArea 300 pixels wide, x = 0
            // maps to pixel 150.
            m_xViewMin = -3;
            m_xViewMax = 3;

            m_yViewMin = -11;
            m_yViewMax = 100;

            m_xMarkers = new List<double>();
            m_yMarkers = new List<double>();

            // x labels start as plain numbers. StartTime is the instant that a Time-mode label of
            // 0 stands for, captured when the control is created.
            m_ChiChart_xScale.mode = ChiChart_ScaleMode.Number;
            m_ChiChart_xScale.StartTime = DateTime.Now;
            m_ChiChart_xScale.sUnit = "";
            m_ChiChart_xScale.sTimeFormat = "dd.MM.yyyy HH:mm:ss.fff";
        }

        private void SimpleChart_Load(object sender, EventArgs e)
        {
            // Runs draw once on load, so the layout sizes and legend taken from the fields replace
            // the designer values.
            draw();
        }

        /// <summary>
        /// Builds one legend row: a flat 24x12 colour swatch button followed by the plot name. The
        /// row width of 150 matches the legend column width that draw sets.
        /// </summary>
        FlowLayoutPanel createLegendEntry(string text, Color col, int index)
        {
            int width = 150;

            FlowLayoutPanel lege = new FlowLayoutPanel();
            lege.AutoSize = true;
            Button legeBut = new Button();
            legeBut.Width = 24;
            legeBut.Height = 12;
            Label nameLabel = new Label();
            nameLabel.Text = text;
            nameLabel.ForeColor = m_ColorAxis;

            lege.Width = width;
            lege.FlowDirection = FlowDirection.LeftToRight;
            // The label gets 150 - 24 - 25 = 101 pixels, which leaves room for the swatch and the
            // margins between controls.
            nameLabel.Width = width - legeBut.Width - 25;


            legeBut.Text = "";
            legeBut.BackColor = col;
            legeBut.ForeColor = col;
            legeBut.FlatStyle = FlatStyle.Flat;
            legeBut.FlatAppearance.BorderColor = col;
            legeBut.FlatAppearance.BorderSize = 1;
            lege.Controls.Add(legeBut);
            lege.Controls.Add(nameLabel);

            // The Tag holds the plot's index in m_plots, and legendColorClick reads it back to
            // know which plot to recolour. Every draw rebuilds the legend, so the index matches
            // m_plots as of that call.
            legeBut.Tag = index;
            legeBut.Click += legendColorClick;


            return lege;
        }

        /// <summary>
        /// Opens a colour picker preset to the plot's current colour. On OK the plot colour changes
        /// and draw rebuilds the legend, so the swatch shows the new colour too. Cancel changes
        /// nothing.
        /// </summary>
        void legendColorClick(object sender, EventArgs e)
        {
            ColorDialog d = new ColorDialog();
            d.AllowFullOpen = false;
            d.ShowHelp = true;

            int index = (int)((Button)sender).Tag;
            d.Color = m_plots[index].m_color;

            if (d.ShowDialog() == DialogResult.OK)
            {
                m_plots[index].m_color = d.Color;
                draw();
            }
        }

        /// <summary>
        /// Applies the layout and colours, then repaints chartArea. A column or row of width or
        /// height 0 hides that part of the layout. The legend is rebuilt from scratch on every
        /// call, and the old entries are disposed.
        /// </summary>
        public void draw()
        {
            // Lifts a non-positive yViewMin in log mode before chartArea repaints at the end of
            // this method.
            checkLogThings();


            // tableGraph row 1 holds xAxisBox, column 0 holds yAxisBox and row 2 holds toolsPanel.
            // The sizes set here (30, 100 and 30) replace the designer's 35, 70 and 30, and the
            // percent-sized row and column of chartArea take up whatever space remains.
            if (m_bShowxAxis)
            {
                this.xAxisBox.BackColor = m_ColorBackGround;
                this.tableGraph.RowStyles[1].Height = 30;
            }
            else
            {
                this.tableGraph.RowStyles[1].Height = 0;
            }

            if (m_bShowyAxis)
            {
                this.yAxisBox.BackColor = m_ColorBackGround;
                this.tableGraph.ColumnStyles[0].Width = 100;
                
            }
            else
            {
                this.tableGraph.ColumnStyles[0].Width = 0;
            }

            if (m_bShowTools)
            {
                this.tableGraph.RowStyles[2].Height = 30;

            }
            else
            {
                this.tableGraph.RowStyles[2].Height = 0;
            }

            if (m_bShowLegend)
            {
                // Iterating over an array copy lets the loop dispose entries without walking the
                // live Controls collection.
                foreach (Control entry in legendPanel.Controls.Cast<Control>().ToArray())
                    entry.Dispose();
                legendPanel.Controls.Clear();
                // Entries are added in m_plots order, so entry i stands for m_plots[i].
                if (m_dataPlotsNum > 0)
                {
                    int i = 0;
                    foreach (ChiChart_Plot p in m_plots)
                    {
                        this.legendPanel.Controls.Add(createLegendEntry(p.m_name, p.m_color, i));
                        i++;
                    }
                }
                this.tablehor.ColumnStyles[1].Width = 150;
            }
            else
            {
                this.tablehor.ColumnStyles[1].Width = 0;
            }

            // Colours are reapplied on every draw. Changes made through setBackgroundColor or
            // setAxisColor show on the control, the logo and, where visible, the title and axis
            // boxes the next time draw runs.
            this.BackColor = m_ColorBackGround;
            if (m_bShowTitle)
            {
                this.title.Text = m_sTitle;
                this.title.BackColor = m_ColorBackGround;
                this.title.ForeColor = m_ColorAxis;
                this.tableMainVert.RowStyles[0].Height = 25;
            }
            else
            {
                this.tableMainVert.RowStyles[0].Height = 0;
            }

            labelLogo.Text = "Powered by DrateDex";
            labelLogo.BackColor = m_ColorBackGround;
            labelLogo.ForeColor = m_ColorAxis;

            // Refresh repaints chartArea immediately. The axis boxes are not refreshed here.
            this.chartArea.Refresh();
        }

        /// <summary>
        /// Every paint of the control runs draw, which rebuilds the legend and repaints chartArea.
        /// The property setters rely on this through Invalidate.
        /// </summary>
        private void ChartPaint(object sender, PaintEventArgs e)
        {
            draw();
        }

        /// <summary>
        /// Labels the x markers. The x positions come from pointToScreenCoords, which uses
        /// chartArea's width; xAxisBox sits in the same table column as chartArea, so labels line
        /// up under their grid lines.
        /// </summary>
        private void xAxisPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (calcXMarkers())
            {
                foreach (double x in m_xMarkers)
                {
                    int x_screen = pointToScreenCoords(x, 0).X;

                    string text = "";
                    if (m_ChiChart_xScale.mode == ChiChart_ScaleMode.Time)
                    {
                        DateTime labelTime = m_ChiChart_xScale.StartTime.AddSeconds(x);
                        text = labelTime.ToString(m_ChiChart_xScale.sTimeFormat);
                    }
                    else
                    {
                        // Numbers are rounded to two decimals. A non-zero value smaller than 0.01
                        // in size would round to 0, so it is printed in exponent form instead; for
                        // example, 0.0012 prints as 1.20E-003.
                        text = Math.Round(x, 2).ToString();
                        if( Math.Abs(x) < 0.01 && x != 0)
                        {
                            text = x.ToString("E2");
                        }
                    }

                    SizeF size = g.MeasureString(text, new Font(FontFamily.GenericMonospace, 10));
                    // Each label is centred on its marker by subtracting size.Width / 2 from the
                    // marker's x, and the text starts 10 pixels below the top of the box.
                    g.DrawString(text, new Font(FontFamily.GenericMonospace, 10), new SolidBrush(m_ColorAxis), new PointF(x_screen - size.Width/2, 10));

                    // With the vertical grid off, a 4-pixel tick marks each marker instead.
                    if (!m_bShowGridVert)
                    {
                        g.DrawLine(new Pen(m_ColorAxis), new Point(x_screen, 1), new Point(x_screen, 5));
                    }


                }
            }

            

        }

        /// <summary>
        /// Fills m_xMarkers and returns whether any markers were made. The target count is 10 in
        /// Number mode and 5 in Time mode. Narrow areas reduce it to one marker per 50 or per 300
        /// pixels, with a floor of 2. Positions start from xMin rounded toward zero to a multiple
        /// of the step.
        /// </summary>
        private bool calcXMarkers()
        {
            m_xMarkers.Clear();
            double range = m_xViewMax - m_xViewMin;
            int num_markers = 10;

            if (m_ChiChart_xScale.mode == ChiChart_ScaleMode.Time)
            {
                num_markers = 5;
            }

            // This is the pixel width of the view, which comes out as chartArea's width. For
            // example, 300 pixels in Number mode gives 300 / 50 = 6 markers.
            int width = pointToScreenCoords(m_xViewMax, 0).X - pointToScreenCoords(m_xViewMin, 0).X;
            if ( width < 600)
            {
                if (m_ChiChart_xScale.mode == ChiChart_ScaleMode.Number)
                {
                    num_markers = width / 50;
                }
                else
                {
                    num_markers = width / 300; // is set to 0 if smaller than 300
                }
                
            }
            if (num_markers < 2)
                num_markers = 2;

            // Example with view -3..3 and 6 markers: the step is 6 / 5 = 1.2, and -3 % 1.2 is -0.6
            // because C# keeps the sign of the dividend. The markers are therefore -2.4, -1.2, 0,
            // 1.2, 2.4 and 3.6, and the last one lies past the right edge.
            double range_p = range / (num_markers - 1);
            double lower_bound_mod = m_xViewMin % range_p;
            int range_p_int = (int)range_p;
            // For ranges above 10, the step is truncated to a whole number, and three extra
            // markers make up for the shorter step. Example with view 25..125 and 10 markers: the
            // step 11.11 becomes 11, and the start 25 - 2.78 = 22.22 truncates to 22. Since 22 %
            // 11 = 0, the markers are 22, 33, ..., 154, and those past the edge fall outside the
            // picture.
            if (range > 10)
            {
                int lower_bound = (int)(m_xViewMin - lower_bound_mod);
                int lower_bound_mod_int = lower_bound % range_p_int;
                for (int i = 0; i < num_markers + 3; i++)
                {
                    double x = lower_bound - lower_bound_mod_int + i * range_p_int;
                    if (!double.IsNaN(x))
                        m_xMarkers.Add(x);
                }
            }
            else
            {
                for (int i = 0; i < num_markers; i++)
                {
                    double x = m_xViewMin - lower_bound_mod + i * range_p;
                    if (!double.IsNaN(x))
                        m_xMarkers.Add(x);
                }
            }
            if (m_xMarkers.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Uses the same scheme for y, with one marker per 25 pixels when the height is under 300
        /// pixels, and drops markers below yViewMin. In log mode it also raises non-positive y
        /// bounds to m_logLowerBound, so calling it can change the view.
        /// </summary>
        private bool calcYMarkers()
        {
            m_yMarkers.Clear();
            double range = m_yViewMax - m_yViewMin;
            int num_markers = 10;

            int height = pointToScreenCoords(0, m_yViewMin).Y - pointToScreenCoords(0, m_yViewMax).Y;

            if (height < 300)
            {
                num_markers = height / 25;
            }


            double range_p = range / (num_markers - 1);
            double lower_bound_mod = m_yViewMin % range_p;
            int range_p_int = (int)range_p;
            // In log mode the markers are powers of ten spread over whole decades, from
            // floor(Log10 yMin) to floor(Log10 yMax) + 1, with steps_per_decade markers in each
            // decade.
            if (m_yScale_Log)
            {
                if (m_yViewMin <= 0)
                {
                    m_yViewMin = m_logLowerBound;
                }
                if (m_yViewMax <= 0)
                {
                    m_yViewMax = m_logLowerBound;
                }

                range = m_yViewMax - m_yViewMin;

                // Example with view 1E-06..100: the range is about 100, giving 2 steps per decade.
                // The bounds -6 and 3 give 10 decades, so i from 0 to 19 yields 10^(-6 + i / 2),
                // that is 1E-06, 3.16E-06, 1E-05 and so on. A range under about 3.16 rounds to 0
                // steps, which yields no markers, so the method returns false.
                double steps_per_decade = (int)Math.Round(Math.Log10(range));
                double log_upper_bound = (int)(Math.Floor(Math.Log10(m_yViewMax)) + 1);
                double log_lower_bound = (int)Math.Floor(Math.Log10(m_yViewMin));
                int num_decades = (int)(log_upper_bound - log_lower_bound + 1);

                for (int i = 0; i < num_decades * steps_per_decade; i++)
                {
                    double x = Math.Pow(10,(int)log_lower_bound + (i / steps_per_decade));
                    if (x == 0 && m_yViewMin == m_logLowerBound) // is needed because log10 gets confused if its small enough
                        x = m_logLowerBound * 100;

                    if(!double.IsNaN(x) && x >= m_yViewMin)
                        m_yMarkers.Add(x);
                }
            }
            else
            {
                if (range > 10)
                {
                    int lower_bound = (int)(m_yViewMin - lower_bound_mod);
                    int lower_bound_mod_int = lower_bound % range_p_int;
                    for (int i = 0; i < num_markers + 3; i++)
                    {
                        double x = lower_bound - lower_bound_mod_int + i * range_p_int;
                        if (!double.IsNaN(x) && x >= m_yViewMin)
                            m_yMarkers.Add(x);
                    }
                }
                else
                {
                    for (int i = 0; i < num_markers; i++)
                    {
                        double x = m_yViewMin - lower_bound_mod + i * range_p;
                        if (!double.IsNaN(x) && x >= m_yViewMin)
                            m_yMarkers.Add(x);
                    }
                }
            }
            if (m_yMarkers.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Maps data values to chartArea pixels, with the origin at the top left. Example with view
        /// x -3..3, y -11..100 and an area of 300 x 222: (0, 0) maps to X = 3 * 300 / 6 = 150 and Y
        /// = 100 * 222 / 111 = 200.
        /// </summary>
        private Point pointToScreenCoords(double x, double y)
        {
            Point ret = new Point();

            Rectangle r = chartArea.Bounds; // get size of the drawing area

            ret.X = (int)((x - m_xViewMin) * r.Width / (m_xViewMax - m_xViewMin));

            double range;

            // In log mode, y is the distance in decades above yViewMin, scaled so the whole view
            // fills the height and measured up from the bottom. Example with view 1E-06..100 over
            // 400 pixels: y = 1 is 6 of 8 decades up, so Y = 400 - 300 = 100. If the decade range
            // is NaN or infinite, the point is placed at Y = 0.
            if (m_yScale_Log)
            {
                range = Math.Log10(m_yViewMax) - Math.Log10(m_yViewMin);
                if (double.IsNaN(range) || double.IsInfinity(range))
                    ret.Y = 0;
                else
                    ret.Y = r.Height - (int)((Math.Log10(y) - Math.Log10(m_yViewMin)) * r.Height / range);
            }
            else
            {
                ret.Y = (int)((m_yViewMax - y) * r.Height / (m_yViewMax - m_yViewMin));
            }

            return ret;
        }

        /// <summary>
        /// The inverse of pointToScreenCoords: it returns the data values under a chartArea pixel.
        /// x is linear in both modes. In log mode, the pixel's fraction of the height, measured
        /// from the bottom, is turned into decades above Log10 yMin and then raised as a power of
        /// ten.
        /// </summary>
        private PointF screenToRealCoords(int x, int y)
        {
            PointF ret = new PointF();

            Rectangle r = chartArea.Bounds; // get size of the drawing area

            if (m_yScale_Log)
            {
                ret.X = (float)(m_xViewMin + x * (m_xViewMax - m_xViewMin) / r.Width);
                // Example with view 1E-06..100, height 400 and y pixel 100: (400 - 100) / 400 =
                // 0.75 of 8 decades is 6, and adding -6 gives 0, so Y = 10^0 = 1.
                double mod_log = (-((double)(y - r.Height) / r.Height)) * (Math.Log10(m_yViewMax) - Math.Log10(m_yViewMin)) + Math.Log10(m_yViewMin);
                ret.Y = (float)Math.Pow(10, mod_log);

            }
            else
            {
                ret.X = (float)(m_xViewMin + x * (m_xViewMax - m_xViewMin) / r.Width);
                ret.Y = (float)(m_yViewMin + (r.Height - y) * (m_yViewMax - m_yViewMin) / r.Height);
            }

            return ret;
        }

        /// <summary>
        /// Returns the largest value. The first element is the starting value, so lists of only
        /// negative numbers work; an empty list returns 0.
        /// </summary>
        private double getMaxValue(List<double> values)
        {
            double ret = 0;
            int i = 0;
            foreach (double x in values)
            {
                if (i == 0)
                    ret = x;

                if (x > ret)
                    ret = x;
                i++;
            }

            return ret;
        }

        /// <summary>
        /// Draws in this order, each layer over the previous one: background, vertical grid,
        /// horizontal grid, cursors, zero axes, data and, during a left drag, the zoom rectangle.
        /// checkLogThings runs first so that log mapping starts from a positive yViewMin.
        /// </summary>
        private void chartArea_Paint(object sender, PaintEventArgs e)
        {
            checkLogThings();

            Graphics gr = e.Graphics;

            gr.Clear(m_ColorBackGround);

            Rectangle rect = chartArea.Bounds;

            // The marker lists are recalculated here from the current view, separately from the
            // axis boxes, which recalculate them in their own paint handlers.
            if (m_bShowGridVert && calcXMarkers())
            {
                foreach (double x in m_xMarkers)
                {
                    int x_screen = pointToScreenCoords(x, 0).X;
                    gr.DrawLine(new Pen(m_ColorGrid), new Point(x_screen, 0), new Point(x_screen, rect.Height));
                }
            }

            if (m_bShowGridHor && calcYMarkers())
            {
                foreach (double y in m_yMarkers)
                {
                    int y_screen = pointToScreenCoords(0, y).Y;
                    if (y_screen != int.MaxValue && y_screen != int.MinValue)
                        gr.DrawLine(new Pen(m_ColorGrid), new Point(0, y_screen), new Point(rect.Width, y_screen));
                }
            }

            // A cursor is drawn only when its position lies inside the view on its own axis, and
            // it spans the full range of the other axis.
            if (m_Cursors != null)
            {
                foreach (ChiChart_Cursor c in m_Cursors)
                {
                    if (c.bIsHorizontal)
                    {
                        if (c.dPos >= m_yViewMin && c.dPos <= m_yViewMax)
                        {
                            Point p1 = pointToScreenCoords(m_xViewMin, c.dPos);
                            Point p2 = pointToScreenCoords(m_xViewMax, c.dPos);

                            gr.DrawLine(new Pen(c.cColor, (float)c.lineThickness), p1, p2);
                        }
                    }
                    else
                    {
                        if (c.dPos >= m_xViewMin && c.dPos <= m_xViewMax)
                        {
                            Point p1 = pointToScreenCoords(c.dPos, m_yViewMin);
                            Point p2 = pointToScreenCoords(c.dPos, m_yViewMax);

                            gr.DrawLine(new Pen(c.cColor, (float)c.lineThickness), p1, p2);
                        }
                    }
                }
            }

            // The axis-coloured zero lines appear only when zero lies strictly inside the view,
            // and they use the same linear mapping as pointToScreenCoords. For example, an x view
            // of -3..3 over 300 pixels puts the line at |-3 * 300 / 6| = 150.
            if (m_xViewMax > 0 && m_xViewMin < 0)
            {
                int zero = (int)Math.Abs((m_xViewMin * rect.Width / (m_xViewMax - m_xViewMin)));
                gr.DrawLine(new Pen(m_ColorAxis), new Point(zero, 0), new Point(zero, rect.Height));
            }

            // This line uses the linear formula, but in log mode yViewMin is positive after
            // checkLogThings, so this branch does not run. Example: a y view of -11..100 over 222
            // pixels puts the line at 100 * 222 / 111 = 200.
            if (m_yViewMax > 0 && m_yViewMin < 0)
            {
                int zero = (int)Math.Abs((m_yViewMax) * rect.Height / (m_yViewMax - m_yViewMin));
                gr.DrawLine(new Pen(m_ColorAxis), new Point(0, zero), new Point(rect.Width, zero));
            }

            if (m_dataFilled)
            {
                if (m_dataPlotsNum > 0)
                {
                    if (m_ViewMode == ViewMode.Line)
                    {
                        for (int j = 0; j < m_dataPlotsNum; j++)
                        {
                            Color drawColor = m_plots[j].m_color;
                            int data_size = m_plots[j].m_data.Length;
                            float width = (float)m_plots[j].lineThickness;

                            // Pixels per data unit of y, or per decade in log mode. For example,
                            // 400 pixels over 1E-06..100 gives 400 / 8 = 50 pixels per decade.
                            double factor = rect.Height / (m_yViewMax - m_yViewMin);
                            if (m_yScale_Log)
                            {
                                factor = rect.Height / (Math.Log10(m_yViewMax) - Math.Log10(m_yViewMin));
                            }

                            // draw is reset to true for each segment or point and cleared when a
                            // Log10 result is NaN or infinite, which skips just that item.
                            bool draw = false;

                            double log_test = 0;


                            switch (m_plots[j].lineStyle)
                            {
                                case ChiChart_LineStyle.Line:
                                case ChiChart_LineStyle.Dash:
                                    Pen linePen = new Pen(drawColor, width);
                                    if (m_plots[j].lineStyle == ChiChart_LineStyle.Dash)
                                        linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                                    // Each segment joins points i and i + 1, so a plot with n
                                    // points gives n - 1 segments and a single point draws no
                                    // line. Points are joined in array order, not sorted by x.
                                    for (int i = 0; i < data_size - 1; i++)
                                    {
                                        draw = true;

                                        double x1 = m_plots[j].m_data[i].X;
                                        double y1 = m_plots[j].m_data[i].Y;
                                        double x2 = m_plots[j].m_data[i + 1].X;
                                        double y2 = m_plots[j].m_data[i + 1].Y;

                                        // A segment is drawn when at least one end lies inside the
                                        // view. The other end may lie outside, in which case the
                                        // line is clipped at the picture edge.
                                        if ((m_xViewMin <= x1 && m_xViewMax >= x1 && m_yViewMin <= y1 && m_yViewMax >= y1)
                                            || (m_xViewMin <= x2 && m_xViewMax >= x2 && m_yViewMin <= y2 && m_yViewMax >= y2))
                                        {

                                            int p1x = (int)((x1 - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                            int p1y = (int)((m_yViewMax - y1) * rect.Height / (m_yViewMax - m_yViewMin));

                                            // In log mode the linear y just computed is replaced:
                                            // a zero y first moves to m_logLowerBound, and then
                                            // the pixel is measured in decades above yViewMin
                                            // times factor.
                                            if (m_yScale_Log)
                                            {
                                                if (y1 == 0)
                                                    y1 = m_logLowerBound;
                                                if (y1 > 0)
                                                {
                                                    log_test = Math.Log10(y1) - Math.Log10(m_yViewMin);
                                                    if (double.IsNaN(log_test) || double.IsInfinity(log_test))
                                                        draw = false;
                                                    p1y = rect.Height - (int)((Math.Log10(y1) - Math.Log10(m_yViewMin)) * factor);
                                                }
                                            }

                                            int p2x = (int)((x2 - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                            int p2y = (int)((m_yViewMax - y2) * rect.Height / (m_yViewMax - m_yViewMin));

                                            if (m_yScale_Log)
                                            {
                                                if (y2 == 0)
                                                    y2 = m_logLowerBound;
                                                if (y2 > 0)
                                                {
                                                    p2y = rect.Height - (int)((Math.Log10(y2) - Math.Log10(m_yViewMin)) * factor);
                                                }
                                                log_test = Math.Log10(y2) - Math.Log10(m_yViewMin);
                                                if (double.IsNaN(log_test) || double.IsInfinity(log_test))
                                                    draw = false;
                                            }

                                            if (draw)
                                                gr.DrawLine(linePen, new Point(p1x, p1y), new Point(p2x, p2y));
                                        }
                                    }
                                    break;
                                // LineDown draws a vertical line from each visible point down to
                                // the pixel of y = 0, taken from the linear mapping. A point above
                                // the view instead draws from the zero level up to the top edge.
                                // Points below the view or outside the x range draw nothing.
                                case ChiChart_LineStyle.LineDown:

                                    for (int i = 0; i < data_size; i++)
                                    {
                                        double x = m_plots[j].m_data[i].X;
                                        double y = m_plots[j].m_data[i].Y;

                                        draw = true;
                                        if (m_xViewMin <= x && m_xViewMax >= x)
                                        {
                                            if (m_yViewMin <= y && m_yViewMax >= y) //  data y is above bottom axis and below top axis
                                            {
                                                int p1x = (int)((x - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                                int p1y = (int)((m_yViewMax - y) * rect.Height / (m_yViewMax - m_yViewMin));

                                                if (m_yScale_Log)
                                                {
                                                    if (y == 0)
                                                        y = m_logLowerBound;
                                                    if (y > 0)
                                                    {
                                                        p1y = rect.Height - (int)((Math.Log10(y) - Math.Log10(m_yViewMin)) * factor);
                                                    }
                                                    log_test = Math.Log10(y) - Math.Log10(m_yViewMin);
                                                    if (double.IsNaN(log_test) || double.IsInfinity(log_test))
                                                        draw = false;
                                                }

                                                int p2x = p1x; // point with same x, just another y
                                                int p2y = (int)((m_yViewMax - 0) * rect.Height / (m_yViewMax - m_yViewMin));

                                                if (draw)
                                                    gr.DrawLine(new Pen(drawColor, width), new Point(p1x, p1y), new Point(p2x, p2y));


                                            }
                                            else if (m_yViewMax <= y) // data y is above top axis
                                            {
                                                int p1x = (int)((x - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                                int p1y = (int)(m_yViewMax * rect.Height / (m_yViewMax - m_yViewMin));

                                                int p2x = p1x;
                                                int p2y = (int)(0 * rect.Height / (m_yViewMax - m_yViewMin));

                                                if (draw)
                                                    gr.DrawLine(new Pen(drawColor, width), new Point(p1x, p1y), new Point(p2x, p2y));
                                            }
                                        }
                                    }
                                    break;
                            }

                            // Markers are drawn on top of the line style chosen above, so a plot
                            // may have both. Only points inside the view on both axes get a
                            // marker.
                            switch (m_plots[j].pointStyle)
                            {
                                case ChiChart_PointStyle.Circle:
                                    for (int i = 0; i < data_size; i++)
                                    {
                                        draw = true;

                                        double x1 = m_plots[j].m_data[i].X;
                                        double y1 = m_plots[j].m_data[i].Y;

                                        if (m_xViewMin <= x1 && m_xViewMax >= x1 && m_yViewMin <= y1 && m_yViewMax >= y1)
                                        {
                                            int p1x = (int)((x1 - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                            int p1y = (int)((m_yViewMax - y1) * rect.Height / (m_yViewMax - m_yViewMin));

                                            if (m_yScale_Log)
                                            {
                                                if (y1 == 0)
                                                    y1 = m_logLowerBound;
                                                if (y1 > 0)
                                                {
                                                    p1y = rect.Height - (int)((Math.Log10(y1) - Math.Log10(m_yViewMin)) * factor);
                                                }
                                                log_test = Math.Log10(y1) - Math.Log10(m_yViewMin);
                                                if (double.IsNaN(log_test) || double.IsInfinity(log_test))
                                                    draw = false;
                                            }

                                            if (draw)
                                            {
                                                // A 10 x 10 pixel shape centred on the point.
                                                Rectangle point = new Rectangle(p1x - 5, p1y - 5, 10, 10);
                                                gr.FillEllipse(new SolidBrush(drawColor), point);
                                            }
                                        }
                                    }
                                    break;
                                case ChiChart_PointStyle.Square:
                                    for (int i = 0; i < data_size; i++)
                                    {
                                        draw = true;

                                        double x1 = m_plots[j].m_data[i].X;
                                        double y1 = m_plots[j].m_data[i].Y;

                                        if (m_xViewMin <= x1 && m_xViewMax >= x1 && m_yViewMin <= y1 && m_yViewMax >= y1)
                                        {
                                            int p1x = (int)((x1 - m_xViewMin) * rect.Width / (m_xViewMax - m_xViewMin));
                                            int p1y = (int)((m_yViewMax - y1) * rect.Height / (m_yViewMax - m_yViewMin));

                                            if (m_yScale_Log)
                                            {
                                                if (y1 == 0)
                                                    y1 = m_logLowerBound;
                                                if (y1 > 0)
                                                {
                                                    p1y = rect.Height - (int)((Math.Log10(y1) - Math.Log10(m_yViewMin)) * factor);
                                                }
                                                log_test = Math.Log10(y1) - Math.Log10(m_yViewMin);
                                                if (double.IsNaN(log_test) || double.IsInfinity(log_test))
                                                    draw = false;
                                            }


                                            if (draw)
                                            {
                                                Rectangle point = new Rectangle(p1x - 5, p1y - 5, 10, 10);
                                                gr.FillRectangle(new SolidBrush(drawColor), point);
                                            }
                                        }
                                    }
                                    break;
                            }


                        }
                    }

                    // Bar mode uses only the first plot. The bar width is 70% of the x gap between
                    // its first two points, or of one x unit when it has a single point.
                    if (m_ViewMode == ViewMode.Bar)
                    {
                        int data_size = m_plots[0].m_data.Length;
                        for (int i = 0; i < data_size; i++)
                        {
                            double bar_width = ((data_size > 1 ? m_plots[0].m_data[1].X - m_plots[0].m_data[0].X : 1) * 0.7);
                            // Example with points at x = 0, 1, 2 and view -3..3 over 300 pixels:
                            // bar_width is 0.7 and bw = 0.7 * 300 / 6 = 35 pixels. Bar y uses the
                            // linear mapping in both scale modes.
                            int bw = (int)(bar_width * rect.Width / (m_xViewMax - m_xViewMin));
                            double x = m_plots[0].m_data[i].X;
                            double y = m_plots[0].m_data[i].Y;

                            // only draw points within visible range
                            if (m_xViewMin <= x && m_xViewMax >= x)
                            {
                                // The bar is centred on x by subtracting half the bar width, so
                                // the bar for x = 0 starts at (3 - 0.35) * 50 = 132. It reaches
                                // from the point's y down to the pixel of y = 0.
                                int p1x = (int)((x - m_xViewMin - (bar_width / 2)) * rect.Width / (m_xViewMax - m_xViewMin));
                                int p1y = (int)((m_yViewMax - y) * rect.Height / (m_yViewMax - m_yViewMin));

                                int p2y = (int)((m_yViewMax - 0) * rect.Height / (m_yViewMax - m_yViewMin));

                                gr.FillRectangle(new SolidBrush(m_plots[0].m_color), p1x, p1y, bw, p2y-p1y);
                            }
                        }
                    }
                }
            }



            // The four cases turn the two corners into a top-left corner and a positive size,
            // whichever way the mouse was dragged. If the mouse is level with the anchor in x or
            // y, no case matches and nothing is drawn.
            if (m_bMousePressedLeft)
            {
                if (m_iMousePos_X > m_iMousePosWhenPressed_X && m_iMousePos_Y > m_iMousePosWhenPressed_Y)
                {
                    gr.DrawRectangle(new Pen(m_ColorAxis), m_iMousePosWhenPressed_X, m_iMousePosWhenPressed_Y, m_iMousePos_X - m_iMousePosWhenPressed_X, m_iMousePos_Y - m_iMousePosWhenPressed_Y);
                }
                if (m_iMousePos_X < m_iMousePosWhenPressed_X && m_iMousePos_Y > m_iMousePosWhenPressed_Y)
                {
                    gr.DrawRectangle(new Pen(m_ColorAxis), m_iMousePos_X, m_iMousePosWhenPressed_Y, m_iMousePosWhenPressed_X - m_iMousePos_X, m_iMousePos_Y - m_iMousePosWhenPressed_Y);
                }
                if (m_iMousePos_X < m_iMousePosWhenPressed_X && m_iMousePos_Y < m_iMousePosWhenPressed_Y)
                {
                    gr.DrawRectangle(new Pen(m_ColorAxis), m_iMousePos_X, m_iMousePos_Y, m_iMousePosWhenPressed_X - m_iMousePos_X, m_iMousePosWhenPressed_Y - m_iMousePos_Y);
                }
                if (m_iMousePos_X > m_iMousePosWhenPressed_X && m_iMousePos_Y < m_iMousePosWhenPressed_Y)
                {
                    gr.DrawRectangle(new Pen(m_ColorAxis), m_iMousePosWhenPressed_X, m_iMousePos_Y, m_iMousePos_X - m_iMousePosWhenPressed_X, m_iMousePosWhenPressed_Y - m_iMousePos_Y);
                }
            }
        }

        private void chartArea_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A positive wheel delta zooms in and any other delta zooms out, but only while the
        /// pointer is over chartArea. Otherwise the event goes to the base handler unchanged.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            bool zoom = false;
            if (e.Delta > 0)
                zoom = true;

            Point p = Control.MousePosition;
            Control ctrl = this.chartArea;
            // The loop checks chartArea and then each parent up to, but not including, this
            // control, so the pointer must lie inside each of those rectangles.
            do
            {
                if (!ctrl.RectangleToScreen(ctrl.ClientRectangle).Contains(p))
                {
                    base.OnMouseWheel(e);
                    return;
                }
                ctrl = ctrl.Parent;
            } while (ctrl != null && ctrl != this);

            double xRange = m_xViewMax - m_xViewMin;
            double yRange = m_yViewMax - m_yViewMin;

            // Each bound moves by 10% of its range, so the range shrinks or grows by 20% around
            // its centre. For example, x -3..3 zooms in to -2.4..2.4 and out to -3.6..3.6. The two
            // steps are not inverses: zooming out from -2.4..2.4 gives -2.88..2.88. In log mode, a
            // y bottom pushed to zero or below is lifted by checkLogThings at the next paint.
            if (zoom)
            {
                m_xViewMin += xRange * 0.1;
                m_xViewMax -= xRange * 0.1;
                m_yViewMin += yRange * 0.1;
                m_yViewMax -= yRange * 0.1;
            }
            else
            {
                m_xViewMin -= xRange * 0.1;
                m_xViewMax += xRange * 0.1;
                m_yViewMin -= yRange * 0.1;
                m_yViewMax += yRange * 0.1;
            }

            chartArea.Refresh();
            xAxisBox.Refresh();
            yAxisBox.Refresh();

            if (chartZoomChangedEvent != null)
                chartZoomChangedEvent(m_xViewMin, m_xViewMax, m_yViewMin, m_yViewMax);
        }

        /// <summary>
        /// Ends a left drag by zooming to the dragged rectangle. Both corners are converted to data
        /// values and ordered so that Min &lt; Max for any drag direction. For other buttons it
        /// only clears the button flags.
        /// </summary>
        private void chartArea_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bMousePressedLeft)
            {
                PointF p1 = screenToRealCoords(m_iMousePos_X, m_iMousePos_Y);
                PointF p2 = screenToRealCoords(m_iMousePosWhenPressed_X, m_iMousePosWhenPressed_Y);

                // A drag with no width or height, such as a plain click, cancels instead of
                // producing an empty view.
                if (p1.X == p2.X || p1.Y == p2.Y)
                {
                    m_bMousePressedLeft = false;
                    return;
                }

                if (p1.X > p2.X)
                {
                    m_xViewMin = p2.X;
                    m_xViewMax = p1.X;
                }
                else
                {
                    m_xViewMin = p1.X;
                    m_xViewMax = p2.X;
                }

                if (p1.Y > p2.Y)
                {
                    m_yViewMin = p2.Y;
                    m_yViewMax = p1.Y;
                }
                else
                {
                    m_yViewMin = p1.Y;
                    m_yViewMax = p2.Y;
                }

                m_bMousePressedLeft = false;
                chartArea.Refresh();
                xAxisBox.Refresh();
                yAxisBox.Refresh();

                if (chartZoomChangedEvent != null)
                    chartZoomChangedEvent(m_xViewMin, m_xViewMax, m_yViewMin, m_yViewMax);
            }

            m_bMousePressedLeft = false;
            m_bMousePressedMiddle = false;
            m_bMousePressedRight = false;
        }

        /// <summary>
        /// Records which button started the drag. The anchor comes from the last MouseMove position
        /// rather than from e, which works because MouseMove updates m_iMousePos_* on every move.
        /// </summary>
        private void chartArea_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    m_bMousePressedLeft = true;
                    m_bMousePressedMiddle = false;
                    m_bMousePressedRight = false;
                    break;
                case System.Windows.Forms.MouseButtons.Middle:
                    m_bMousePressedLeft = false;
                    m_bMousePressedMiddle = true;
                    m_bMousePressedRight = false;
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    m_bMousePressedLeft = false;
                    m_bMousePressedMiddle = false;
                    m_bMousePressedRight = true;
                    break;
                // Other buttons, such as the extra side buttons, start a zoom drag like the left
                // button.
                default:
                    m_bMousePressedLeft = true;
                    m_bMousePressedMiddle = false;
                    m_bMousePressedRight = false;
                    break;
            }
            m_iMousePosWhenPressed_X = m_iMousePos_X;
            m_iMousePosWhenPressed_Y = m_iMousePos_Y;

        }

        /// <summary>
        /// Dragging with the middle or right button pans the view by the data-space distance the
        /// mouse moved since the last event. With the log scale on, the y shift is a difference of
        /// Log10 values, so both y bounds are multiplied by 10 raised to it.
        /// </summary>
        private void chartArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMousePressedMiddle || m_bMousePressedRight)
            {
                PointF p1 = screenToRealCoords(m_iMousePos_X, m_iMousePos_Y);
                PointF p2 = screenToRealCoords(e.X, e.Y);

                // The view moves opposite to the pointer, so the data follows the mouse. Example
                // with view -3..3 over 300 pixels and the pointer moving 50 pixels right: p2.X -
                // p1.X = 1, so x_diff = -1 and the view becomes -4..2.
                double x_diff = p1.X - p2.X;
                double y_diff = p1.Y - p2.Y;
                if (m_yScale_Log)
                {
                    y_diff = Math.Log10(p1.Y) - Math.Log10(p2.Y);
                }

                m_xViewMin += x_diff;
                m_xViewMax += x_diff;
                if (m_yScale_Log)
                {
                    // Multiplying keeps the ratio between the bounds, which is the width of a log
                    // view. Example with 400 pixels over 1E-06..100 (50 pixels per decade):
                    // dragging 50 pixels down gives y_diff = 1, and the view becomes 1E-05..1000.
                    m_yViewMin *= Math.Pow(10, y_diff);
                    m_yViewMax *= Math.Pow(10, y_diff);
                }
                else
                {
                    m_yViewMin += y_diff;
                    m_yViewMax += y_diff;
                }

                m_iMousePos_X = e.X;
                m_iMousePos_Y = e.Y;

                chartArea.Refresh();
                xAxisBox.Refresh();
                yAxisBox.Refresh();
                if (chartZoomChangedEvent != null)
                    chartZoomChangedEvent(m_xViewMin, m_xViewMax, m_yViewMin, m_yViewMax);
            }

            // During a zoom drag only chartArea is repainted, to redraw the rectangle to the new
            // corner.
            if (m_bMousePressedLeft)
            {
                m_iMousePos_X = e.X;
                m_iMousePos_Y = e.Y;

                chartArea.Refresh();
            }

            // This update runs on every move, pressed or not. A later MouseDown therefore anchors
            // at the current pointer, and each pan step measures only the distance since the
            // previous event.
            m_iMousePos_X = e.X;
            m_iMousePos_Y = e.Y;
        }

        /// <summary>
        /// Called by draw and by the chartArea and yAxisBox paint handlers. In log mode it lifts a
        /// bottom bound at or below zero to m_logLowerBound; the top bound is left to calcYMarkers
        /// and setYScaleLog.
        /// </summary>
        void checkLogThings()
        {
            if (m_yScale_Log && m_yViewMin <= 0)
                m_yViewMin = m_logLowerBound;
        }

        /// <summary>
        /// Labels the y markers. Positions use chartArea's height, which matches because yAxisBox
        /// sits in chartArea's table row. Text starts 10 pixels from the left and is centred
        /// vertically on its marker.
        /// </summary>
        private void yAxisBox_Paint(object sender, PaintEventArgs e)
        {
            checkLogThings();

            Graphics g = e.Graphics;
            if (calcYMarkers())
            {
                foreach (double y in m_yMarkers)
                {
                    int axis_width = yAxisBox.Bounds.Width;

                    // Uses the same number format as the x labels. Log-mode values below 0.01,
                    // such as 1E-06, print as 1.00E-006.
                    string text = Math.Round(y, 2).ToString();
                    if (Math.Abs(y) < 0.01 && y != 0)
                    {
                        text = y.ToString("E2");
                    }

                    SizeF size = g.MeasureString(text, new Font(FontFamily.GenericMonospace, 10));
                    g.DrawString(text, new Font(FontFamily.GenericMonospace, 10), new SolidBrush(m_ColorAxis), new PointF(10, pointToScreenCoords(0, y).Y - size.Height / 2));

                    // When the horizontal grid is off, a tick runs from 5 to 20 pixels left of the
                    // box's right edge.
                    if (!m_bShowGridHor)
                    {
                        g.DrawLine(new Pen(m_ColorAxis), new Point(axis_width - 5, pointToScreenCoords(0, y).Y), new Point(axis_width - 20, pointToScreenCoords(0, y).Y));
                    }
                }
            }
        }

        private void buttAll_Click(object sender, EventArgs e)
        {
            // x is fitted first because scaleY only counts points whose x lies inside the current
            // x view. scaleX and scaleY refresh at most their own axis box, so chartArea is
            // refreshed here.
            scaleX();
            scaleY();
            chartArea.Refresh();
        }

        private void butX_Click(object sender, EventArgs e)
        {
            scaleX();
            chartArea.Refresh();
        }

        private void butY_Click(object sender, EventArgs e)
        {
            scaleY();
            chartArea.Refresh();
        }

        /// <summary>
        /// Fits the x view to all points of all plots, plus 10% margin on each side. If every x is
        /// the same, the view is left unchanged, but the event is still raised.
        /// </summary>
        public void scaleX()
        {
            double xmin = 0;
            double xmax = 0;
            bool first = true;
            if (m_dataFilled)
            {
                if (m_dataPlotsNum > 0)
                {
                    for (int j = 0; j < m_dataPlotsNum; j++)
                    {
                        int data_size = m_plots[j].m_data.Length;

                        for (int i = 0; i < data_size; i++)
                        {
                            double x1 = m_plots[j].m_data[i].X;
                            if (first)
                            {
                                xmin = x1;
                                xmax = x1;
                                first = false;
                            }
                            else
                            {
                                if (xmin > x1)
                                    xmin = x1;
                                if (x1 > xmax)
                                    xmax = x1;
                            }
                        }
                    }

                    // Example: x values from 0 to 10 give a margin of 1 and the view -1..11. Only
                    // the x bounds change; the y view and chartArea are left for the caller to
                    // refresh.
                    if (xmax > xmin)
                    {
                        double boundOff = (xmax - xmin) * 0.1;
                        m_xViewMax = xmax + boundOff;
                        m_xViewMin = xmin - boundOff;

                        xAxisBox.Refresh();
                    }

                    if (chartZoomChangedEvent != null)
                        chartZoomChangedEvent(m_xViewMin, m_xViewMax, m_yViewMin, m_yViewMax);
                }
            }
        }

        /// <summary>
        /// Fits y the same way as scaleX, with a 10% margin, but only to points whose x lies inside
        /// the current x view. If no point qualifies, or all qualifying points share one y, the
        /// view stays as it is and the event is still raised.
        /// </summary>
        public void scaleY()
        {
            double ymin = 0;
            double ymax = 0;
            bool first = true;
            if (m_dataFilled)
            {
                if (m_dataPlotsNum > 0)
                {
                    for (int j = 0; j < m_dataPlotsNum; j++)
                    {
                        int data_size = m_plots[j].m_data.Length;

                        for (int i = 0; i < data_size; i++)
                        {
                            double x1 = m_plots[j].m_data[i].X;
                            double y1 = m_plots[j].m_data[i].Y;

                            // The comparisons are strict, so a point exactly on an x bound is
                            // ignored. In log mode, a fitted bottom at or below zero is lifted by
                            // checkLogThings at the next paint.
                            if (x1 > m_xViewMin && x1 < m_xViewMax)
                            {
                                if (first)
                                {
                                    ymin = y1;
                                    ymax = y1;
                                    first = false;
                                }
                                else
                                {
                                    if (ymin > y1)
                                        ymin = y1;
                                    if (y1 > ymax)
                                        ymax = y1;
                                }
                            }
                        }
                    }

                    if (ymax > ymin)
                    {
                        double boundOff = (ymax - ymin) * 0.1;
                        m_yViewMax = ymax + boundOff;
                        m_yViewMin = ymin - boundOff;

                        yAxisBox.Refresh();
                    }

                    if (chartZoomChangedEvent != null)
                        chartZoomChangedEvent(m_xViewMin, m_xViewMax, m_yViewMin, m_yViewMax);
                }
            }
        }

        private void chartArea_MouseEnter(object sender, EventArgs e)
        {
            chartArea.Focus();
        }

        private void chartArea_MouseLeave(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Disposes the components container, then the base control, which also disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and the nested layout: tableMainVert stacks title, tablehor
        /// and labelLogo; tablehor puts tableGraph beside legendPanel; tableGraph places yAxisBox
        /// and chartArea in row 0, xAxisBox in row 1 and toolsPanel in row 2. It also wires the
        /// paint, mouse and button handlers. The row and column sizes set here are replaced by draw
        /// when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.xAxisBox = new PictureBox();
            this.title = new Label();
            this.yAxisBox = new PictureBox();
            this.chartArea = new PictureBox();
            this.legendPanel = new FlowLayoutPanel();
            this.labelLogo = new Label();
            this.toolsPanel = new FlowLayoutPanel();
            this.buttAll = new Button();
            this.butX = new Button();
            this.butY = new Button();
            this.tableMainVert = new TableLayoutPanel();
            this.tablehor = new TableLayoutPanel();
            this.tableGraph = new TableLayoutPanel();
            ((ISupportInitialize)(this.xAxisBox)).BeginInit();
            ((ISupportInitialize)(this.yAxisBox)).BeginInit();
            ((ISupportInitialize)(this.chartArea)).BeginInit();
            this.toolsPanel.SuspendLayout();
            this.tableMainVert.SuspendLayout();
            this.tablehor.SuspendLayout();
            this.tableGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // xAxisBox
            // 
            this.xAxisBox.BackColor = SystemColors.ActiveCaption;
            this.xAxisBox.Dock = DockStyle.Fill;
            this.xAxisBox.Location = new Point(73, 221);
            this.xAxisBox.Name = "xAxisBox";
            this.xAxisBox.Size = new Size(365, 29);
            this.xAxisBox.TabIndex = 0;
            this.xAxisBox.TabStop = false;
            this.xAxisBox.Paint += new PaintEventHandler(this.xAxisPaint);
            // 
            // title
            // 
            this.title.BackColor = SystemColors.ButtonFace;
            this.title.Dock = DockStyle.Fill;
            this.title.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.title.Location = new Point(3, 0);
            this.title.Name = "title";
            this.title.Size = new Size(577, 25);
            this.title.TabIndex = 1;
            this.title.Text = "...";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // yAxisBox
            // 
            this.yAxisBox.BackColor = SystemColors.ActiveCaption;
            this.yAxisBox.Dock = DockStyle.Fill;
            this.yAxisBox.Location = new Point(3, 3);
            this.yAxisBox.Name = "yAxisBox";
            this.yAxisBox.Size = new Size(64, 212);
            this.yAxisBox.TabIndex = 2;
            this.yAxisBox.TabStop = false;
            this.yAxisBox.Paint += new PaintEventHandler(this.yAxisBox_Paint);
            // 
            // chartArea
            // 
            this.chartArea.BackColor = SystemColors.Control;
            this.chartArea.Dock = DockStyle.Fill;
            this.chartArea.Location = new Point(73, 3);
            this.chartArea.Name = "chartArea";
            this.chartArea.Size = new Size(365, 212);
            this.chartArea.TabIndex = 3;
            this.chartArea.TabStop = false;
            this.chartArea.Click += new EventHandler(this.chartArea_Click);
            this.chartArea.Paint += new PaintEventHandler(this.chartArea_Paint);
            this.chartArea.MouseDown += new MouseEventHandler(this.chartArea_MouseDown);
            this.chartArea.MouseEnter += new EventHandler(this.chartArea_MouseEnter);
            this.chartArea.MouseLeave += new EventHandler(this.chartArea_MouseLeave);
            this.chartArea.MouseMove += new MouseEventHandler(this.chartArea_MouseMove);
            this.chartArea.MouseUp += new MouseEventHandler(this.chartArea_MouseUp);
            // 
            // legendPanel
            // 
            this.legendPanel.AutoScroll = true;
            this.legendPanel.Dock = DockStyle.Fill;
            this.legendPanel.Location = new Point(450, 3);
            this.legendPanel.Name = "legendPanel";
            this.legendPanel.Size = new Size(124, 283);
            this.legendPanel.TabIndex = 4;
            // 
            // labelLogo
            // 
            this.labelLogo.BackColor = SystemColors.ButtonFace;
            this.labelLogo.Dock = DockStyle.Fill;
            this.labelLogo.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelLogo.Location = new Point(3, 320);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new Size(577, 20);
            this.labelLogo.TabIndex = 5;
            this.labelLogo.Text = "...";
            this.labelLogo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // toolsPanel
            // 
            this.toolsPanel.Controls.Add(this.buttAll);
            this.toolsPanel.Controls.Add(this.butX);
            this.toolsPanel.Controls.Add(this.butY);
            this.toolsPanel.Dock = DockStyle.Fill;
            this.toolsPanel.Location = new Point(70, 253);
            this.toolsPanel.Margin = new Padding(0);
            this.toolsPanel.Name = "toolsPanel";
            this.toolsPanel.Size = new Size(371, 30);
            this.toolsPanel.TabIndex = 6;
            // 
            // buttAll
            // 
            this.buttAll.Location = new Point(3, 3);
            this.buttAll.Name = "buttAll";
            this.buttAll.Size = new Size(38, 23);
            this.buttAll.TabIndex = 0;
            this.buttAll.Text = "ALL";
            this.buttAll.UseVisualStyleBackColor = true;
            this.buttAll.Click += new EventHandler(this.buttAll_Click);
            // 
            // butX
            // 
            this.butX.Location = new Point(47, 3);
            this.butX.Name = "butX";
            this.butX.Size = new Size(38, 23);
            this.butX.TabIndex = 0;
            this.butX.Text = "X";
            this.butX.UseVisualStyleBackColor = true;
            this.butX.Click += new EventHandler(this.butX_Click);
            // 
            // butY
            // 
            this.butY.Location = new Point(91, 3);
            this.butY.Name = "butY";
            this.butY.Size = new Size(38, 23);
            this.butY.TabIndex = 0;
            this.butY.Text = "Y";
            this.butY.UseVisualStyleBackColor = true;
            this.butY.Click += new EventHandler(this.butY_Click);
            // 
            // tableMainVert
            // 
            this.tableMainVert.ColumnCount = 1;
            this.tableMainVert.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableMainVert.Controls.Add(this.tablehor, 0, 1);
            this.tableMainVert.Controls.Add(this.title, 0, 0);
            this.tableMainVert.Controls.Add(this.labelLogo, 0, 2);
            this.tableMainVert.Dock = DockStyle.Fill;
            this.tableMainVert.Location = new Point(0, 0);
            this.tableMainVert.Name = "tableMainVert";
            this.tableMainVert.RowCount = 3;
            this.tableMainVert.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableMainVert.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableMainVert.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableMainVert.Size = new Size(583, 340);
            this.tableMainVert.TabIndex = 7;
            // 
            // tablehor
            // 
            this.tablehor.ColumnCount = 2;
            this.tablehor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tablehor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tablehor.Controls.Add(this.legendPanel, 1, 0);
            this.tablehor.Controls.Add(this.tableGraph, 0, 0);
            this.tablehor.Dock = DockStyle.Fill;
            this.tablehor.Location = new Point(3, 28);
            this.tablehor.Name = "tablehor";
            this.tablehor.RowCount = 1;
            this.tablehor.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tablehor.Size = new Size(577, 289);
            this.tablehor.TabIndex = 8;
            // 
            // tableGraph
            // 
            this.tableGraph.ColumnCount = 2;
            this.tableGraph.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableGraph.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableGraph.Controls.Add(this.xAxisBox, 1, 1);
            this.tableGraph.Controls.Add(this.toolsPanel, 1, 2);
            this.tableGraph.Controls.Add(this.yAxisBox, 0, 0);
            this.tableGraph.Controls.Add(this.chartArea, 1, 0);
            this.tableGraph.Dock = DockStyle.Fill;
            this.tableGraph.Location = new Point(3, 3);
            this.tableGraph.Name = "tableGraph";
            this.tableGraph.RowCount = 3;
            this.tableGraph.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableGraph.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableGraph.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableGraph.Size = new Size(441, 283);
            this.tableGraph.TabIndex = 5;
            // 
            // SimpleChart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonShadow;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tableMainVert);
            this.Name = "SimpleChart";
            this.Size = new Size(583, 340);
            this.Load += new EventHandler(this.SimpleChart_Load);
            this.Paint += new PaintEventHandler(this.ChartPaint);
            ((ISupportInitialize)(this.xAxisBox)).EndInit();
            ((ISupportInitialize)(this.yAxisBox)).EndInit();
            ((ISupportInitialize)(this.chartArea)).EndInit();
            this.toolsPanel.ResumeLayout(false);
            this.tableMainVert.ResumeLayout(false);
            this.tablehor.ResumeLayout(false);
            this.tableGraph.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
