/*
 * Holds the plain settings and data objects for a chart: cursor lines, named plots with their
 * points and drawing styles, and axis scale settings. Plots keep a private copy of any point array
 * given to them, so later changes to the caller's array do not reach a plot. None of these types
 * draws anything.
 */
using System;
using System.Drawing;

namespace DrateDex {
	namespace Helper {
		class ChiChart_Common {
			public ChiChart_Common() {
				
			}
		}
		
		/// <summary>
		/// The parameterless constructor gives a vertical (bIsHorizontal false), purple, thickness
		/// 1 cursor at position 0.
		/// </summary>
		public class ChiChart_Cursor {
			public double dPos;
			public bool bIsHorizontal;
			public Color cColor;
			public double lineThickness;
			
			public ChiChart_Cursor() {
				dPos = 0;
				bIsHorizontal = false;
				cColor = Color.Purple;
				lineThickness = 1;
			}
			
			public ChiChart_Cursor(double pos, bool isHorizontal, Color col, double lineThickn = 1) {
				dPos = pos;
				bIsHorizontal = isHorizontal;
				cColor = col;
				lineThickness = lineThickn;
			}
		}
		
		/// <summary>
		/// A new plot has an empty point array, not null, so code that reads m_data.Length works
		/// before any data is set.
		/// </summary>
		public class ChiChart_Plot {
			public PointF[] m_data;
			public string m_name;
			public Color m_color;
			public ChiChart_LineStyle lineStyle;
			public ChiChart_PointStyle pointStyle;
			public double lineThickness;
			
			public ChiChart_Plot() {
				m_name = "Plot";
				m_color = Color.AliceBlue;
				m_data = new PointF[0];
				lineStyle = ChiChart_LineStyle.Line;
				pointStyle = ChiChart_PointStyle.None;
				lineThickness = 3;
			}
			
			public ChiChart_Plot(string name, Color col, ChiChart_LineStyle lStyle = ChiChart_LineStyle.Line, ChiChart_PointStyle pStyle = ChiChart_PointStyle.None, double lineThickn = 3) {
				m_name = name;
				m_color = col;
				m_data = new PointF[0];
				lineStyle = lStyle;
				pointStyle = pStyle;
				lineThickness = lineThickn;
			}
			
			public ChiChart_Plot(string name, Color col, PointF[] data, ChiChart_LineStyle lStyle = ChiChart_LineStyle.Line, ChiChart_PointStyle pStyle = ChiChart_PointStyle.None, double lineThickn = 3) {
				m_name = name;
				m_color = col;
				m_data = new PointF[data.Length];
				// The array is copied element by element, so later edits to the caller's array
				// leave this plot unchanged; a null array throws here.
				Array.Copy(data, m_data, data.Length);
				lineStyle = lStyle;
				pointStyle = pStyle;
				lineThickness = lineThickn;
			}
			
			public void setName(string name) {
				m_name = name;
			}
			
			public void setColor(Color col) {
				m_color = col;
			}
			
			/// <summary>
			/// Swaps in a new copy of the array instead of sharing the caller's, and throws on
			/// null.
			/// </summary>
			public void setData(PointF[] data) {
				m_data = new PointF[data.Length];
				Array.Copy(data, m_data, data.Length);
			}
		}
		
		public enum ChiChart_LineStyle {
			None,
			Line,
			LineDown,
			Dash
		}
		
		public enum ChiChart_PointStyle {
			None,
			Circle,
			Square
		}
		
		/// <summary>
		/// As a struct, a default value has mode Number, null strings and DateTime.MinValue.
		/// </summary>
		public struct ChiChart_Scale {
			public ChiChart_ScaleMode mode;
			public string sUnit;
			public System.DateTime StartTime;
			public string sTimeFormat;
		}
		
		public enum ChiChart_ScaleMode {
			Number,
			Time
		}
		
		public enum ViewMode {
			Line,
			Bar
		}
	}
}
