/*
 * Reads a tab-separated debug data file into parallel lists of x and y series, names, draw modes,
 * a title and cursor positions, and draws them on a chart control. The constructor that takes a
 * path does all the parsing. It first rewrites decimal separators so that Convert.ToSingle accepts
 * them, then walks fixed-offset blocks and calls plotData once everything is read. plotData turns
 * each series index into one plot and adds the cursors. The Log checkbox only switches the chart's
 * y scale and redraws. Parse and plot errors go to a message box, except errors in the cursor
 * rows, which are ignored silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DrateDex;
using System.Drawing;

namespace RenbeliaDebugView
{
    public partial class RenbeliaDebugForm : Form
    {
        #region DATA
        /// <summary>
        /// Each inner list holds one series' x values. Index i pairs with yData[i], Names[i] and
        /// Modes[i] in plotData, which reads yData[i][u] for every u in xData[i]. A y row shorter
        /// than its x row therefore throws there.
        /// </summary>
        private List<List<float>> xData = new List<List<float>>();
        private List<List<float>> yData = new List<List<float>>();

        private List<String> Names = new List<String>();
        /// <summary>
        /// Any value outside 0–4 takes the default branch in plotData and is drawn like mode 0.
        /// </summary>
        private List<int> Modes = new List<int>();                   //0 solid line   1 solid line with points  2 dashed line  3 dashed line with points  4 only points
        /// <summary>
        /// Series take colors by index modulo 4, so series 4 gets Blue again.
        /// </summary>
        Color[] defaultColors = new Color[]{Color.Blue,Color.Green,Color.Red, Color.Purple};

        private string title = "";

        /// <summary>
        /// horCursors are passed to addCursor with true and vertCursors with false, all drawn in
        /// orange.
        /// </summary>
        private List<float> horCursors = new List<float>();
        private List<float> vertCursors = new List<float>();
        #endregion DATA

        #region CONSTRUCTORS

        public RenbeliaDebugForm()
        {
            InitializeComponent();
        }

        public RenbeliaDebugForm(string dataFile)
        {
            InitializeComponent();
            Trace.WriteLine("TEST: show debug file: " + dataFile);

            xData = new List<List<float>>();
            yData = new List<List<float>>();
            Names = new List<string>();
            Modes = new List<int>();
            horCursors = new List<float>();
            vertCursors = new List<float>();
            try
            {
                // A missing file leaves every list empty, shows no message and never calls
                // plotData, so the chart keeps its designer defaults.
                if (File.Exists(dataFile))
                {
                string[] lines = File.ReadAllLines(dataFile);
                string decimalSign = ",";
                string replacedSign = ".";
                try
                {

                    // Probes the current culture: only if "23,4" parses as 23.4 is comma the
                    // decimal separator; otherwise (an error, or 234 where comma groups digits)
                    // the separators are swapped so every value is rewritten into the form
                    // Convert.ToSingle accepts here.
                    if (Convert.ToSingle("23,4") != 23.4f)
                        throw new FormatException();   // push some error if not comma based
                }
                catch (Exception)
                {
                    decimalSign = ".";
                    replacedSign = ",";
                }

                List<string> convertedLines = new List<string>();

                foreach (string tmp in lines)
                {
                    // The replacement covers whole lines, including the names and the title. Under
                    // a comma culture, "1.5" becomes "1,5" and a title "a.b" becomes "a,b".
                    convertedLines.Add(tmp.Replace(replacedSign, decimalSign));
                }

                lines = convertedLines.ToArray();

                // A file with one line or none draws nothing.
                if (lines.Length > 1)
                {

                    int startLine = 1;      //skip first empty line;
                    //READ XDATA
                    Trace.WriteLine("TEST: read xData ...");
                    // Column 0 of this line is ignored; a line without a tab throws
                    // IndexOutOfRangeException, which the outer catch reports.
                    int xListS = Convert.ToInt32(lines[1].Split('\t')[1]);             // get size of list

                    for (int i = 0; i < xListS; i++)
                    {
                        List<float> t = new List<float>();
                        // Every tab-separated field must parse as a number. A trailing tab yields
                        // an empty field, which makes Convert.ToSingle throw and aborts loading
                        // with the error message.
                        foreach (string tmp in lines[startLine + i + 1].Split('\t'))
                        {
                            t.Add(Convert.ToSingle(tmp));
                        }
                        xData.Add(t);
                    }
                    //READ YDATA
                    Trace.WriteLine("TEST: read yData ...");
                    // After 2 x rows, startLine goes from 1 to 5: it passes the count line, both x
                    // rows and one separator line.
                    startLine += xListS + 2;  // next Block
                    int yListS = Convert.ToInt32(lines[startLine].Split('\t')[1]);
                    startLine++;

                    for (int i = 0; i < yListS; i++)
                    {
                        List<float> t = new List<float>();
                        foreach (string tmp in lines[startLine + i].Split('\t'))
                        {
                            t.Add(Convert.ToSingle(tmp));
                        }
                        yData.Add(t);
                    }

                    //READ NAMES
                    Trace.WriteLine("TEST: read names ...");
                    // startLine already points at the first y row, so adding yListS + 1 skips the
                    // y rows and one separator line.
                    startLine += yListS + 1;
                    string[] temp = lines[startLine].Split('\t');

                    for (int i = 0; i < temp.Length; i++)
                    {
                        Names.Add(temp[i]);
                    }

                    //READ MODES
                    Trace.WriteLine("TEST: read modes ...");
                    startLine += 2;
                    temp = lines[startLine].Split('\t');

                    for (int i = 0; i < temp.Length; i++)
                    {
                        Modes.Add(Convert.ToInt32(temp[i]));
                    }

                    //READ TITLE
                    startLine += 2;
                    // The title is taken as the whole line without splitting, after the separator
                    // rewrite.
                    title = lines[startLine];

                    // READ CURSORS
                    Trace.WriteLine("TEST: read horCursors ...");
                    startLine += 2;
                    // The cursor rows are optional. If the line is missing, the index throws and
                    // is ignored. A bad value stops the row but keeps the values parsed before it.
                    try
                    {
                        temp = lines[startLine].Split('\t');
                        for (int i = 0; i < temp.Length; i++)
                        {
                            horCursors.Add(Convert.ToSingle(temp[i]));
                        }
                    }
                    catch (Exception) { }   // not important ----

                    Trace.WriteLine("TEST: read vertCursors ...");
                    startLine += 2;
                    try
                    {
                        temp = lines[startLine].Split('\t');
                        for (int i = 0; i < temp.Length; i++)
                        {
                            vertCursors.Add(Convert.ToSingle(temp[i]));
                        }
                    }
                    catch (Exception) { }   // not important


                    // PLOT DATA :D
                    plotData();


                }
                }
            }
            catch (Exception ex)
            {
                // Lists may be partly filled at this point, but plotData is not reached, so
                // nothing is drawn.
                MessageBox.Show("fill data error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion CONSTRUCTORS

        #region FUNCTIONS

        /// <summary>
        /// Rebuilds the chart from the current lists: it clears the old plots and cursors first, so
        /// it can be called again without duplicating them.
        /// </summary>
        private void plotData()
        {
            try
            {
                simpleChart1.clearPlots();
                simpleChart1.clearCursors();

                // Only the x and y series counts are compared. If Names or Modes has fewer entries
                // than xData, indexing throws, and the catch below reports it.
                if (yData.Count != xData.Count)
                {
                    MessageBox.Show("xData and yData size isn't equal!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                simpleChart1.Title = title;

                for (int i = 0; i < xData.Count; i++)                   //add individual lines
                {
                    List<PointF> tList = new List<PointF>();
                    for (int u = 0; u < xData[i].Count; u++)
                    {
                        // For example, xData[0] = {0, 1} and yData[0] = {5, 7} give the points
                        // (0,5) and (1,7).
                        tList.Add(new PointF(xData[i][u], yData[i][u]));
                    }
                    switch (Modes[i])
                    {
                        case 0: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.Line, DrateDex.Helper.ChiChart_PointStyle.None, 3));
                            break;
                        case 1: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.Line, DrateDex.Helper.ChiChart_PointStyle.Circle, 3));
                            break;
                        case 2: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.Dash, DrateDex.Helper.ChiChart_PointStyle.None, 3));
                            break;
                        case 3: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.Dash, DrateDex.Helper.ChiChart_PointStyle.Circle, 3));
                            break;
                        case 4: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.None, DrateDex.Helper.ChiChart_PointStyle.Circle, 3));
                            break;
                        default: simpleChart1.addPlot(new DrateDex.Helper.ChiChart_Plot(Names[i], defaultColors[i % defaultColors.Length], tList.ToArray(), DrateDex.Helper.ChiChart_LineStyle.Line, DrateDex.Helper.ChiChart_PointStyle.None, 3));
                            break;
                    }
                }

                // Add Cursor
                for (int i = 0; i < horCursors.Count; i++)
                {
                    simpleChart1.addCursor(horCursors[i], true, Color.Orange);
                }

                for (int i = 0; i < vertCursors.Count; i++)
                {
                    simpleChart1.addCursor(vertCursors[i], false, Color.Orange);
                }
                simpleChart1.Refresh();
                simpleChart1.draw();
            }
            catch (Exception ex)
            {
                MessageBox.Show("plotData error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion FUNCTIONS

        #region EVENTS
        /// <summary>
        /// Only the y scale changes; the plots and cursors added by plotData stay as they are.
        /// </summary>
        private void checkBoxLog_CheckedChanged(object sender, EventArgs e)
        {
            simpleChart1.setYScaleLog(checkBoxLog.Checked);
            simpleChart1.Refresh();
            simpleChart1.draw();
        }
        #endregion EVENTS
    }
}
