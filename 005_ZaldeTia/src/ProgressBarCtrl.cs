/*
 * Draws a horizontal level meter whose background, border, fill and held-peak marker are all
 * painted in OnPaint through the static Render helpers. Each property setter stores its value and
 * calls Invalidate, so a change shows only on the next paint. The CurrentValue setter also updates
 * the held peak and its timestamp, which OnPaint reads to decide whether the marker is still
 * shown. The fill is scaled between MinimumValue and MaximumValue, and drawBar colors it with a
 * six-stop blend taken from the bar color array.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace ZaldeTia
{
	public class ProgressBarCtrl : UserControl
	{
		#region PROPERTIES
		double _currentValue = -60; // initial val is below min
		/// <summary>
		/// Setting a value also maintains the held peak: the peak is replaced when the new value is
		/// strictly higher, or when more than StickyPeakTimeout seconds have passed since it was
		/// last set. With a 5-second timeout, a peak of −10 set at t=0 survives a −20 at t=3, but a
		/// −20 at t=6 becomes the new peak and restarts the timer.
		/// </summary>
		public double CurrentValue
		{
			get { return _currentValue; }
			set
			{
				_currentValue = value;
				DateTime time = DateTime.Now;
				if (_currentValue > _stickyVal || time.CompareTo(_stickyExp.AddSeconds(_stickyPeakTimeout)) == 1)
				{
					_stickyExp = DateTime.Now;
					_stickyVal = _currentValue;
				}
				Invalidate();
			}
		}
		
		double _minValue = -60;
		public double MinimumValue
		{
			get { return _minValue; }
			set
			{
				_minValue = value;
				Invalidate();
			}
		}

		double _maxValue;
		public double MaximumValue
		{
			get { return _maxValue; }
			set
			{
				_maxValue = value;
				Invalidate();
			}
		}

		bool _clipping;
		public bool Clipping
		{
			get { return _clipping; }
			set
			{
				_clipping = value;
				Invalidate();
			}
		}

		bool _stickyPeak = true;
		public bool StickyPeak
		{
			get { return _stickyPeak; }
			set
			{
				_stickyPeak = value;
				Invalidate();
			}
		}

		int _stickyPeakTimeout = 5;
		/// <summary>
		/// Only values from 1 to 10 are accepted; any other value is ignored without error and the
		/// previous timeout stays.
		/// </summary>
		public int StickyPeakTimeout
		{
			get { return _stickyPeakTimeout; }
			set
			{
				if (value < 11 & value > 0)
				{
					_stickyPeakTimeout = value;
					Invalidate();
				}
			}
		}
		
		double _stickyVal = -61; // initial val is below min and slightly less than _currentVal
		/// <summary>
		/// Time the held peak was last set; the CurrentValue setter and OnPaint both measure the
		/// timeout from it.
		/// </summary>
		DateTime _stickyExp = DateTime.Now;
		
		Color[] EndColors = 
		{ 
			Color.Green, 
			Color.Green, 
			Color.Yellow, 
			Color.Yellow, 
			Color.Red, 
			Color.Red
		};
		/// <summary>
		/// Write-only, and the caller's array is kept by reference, so later changes to its
		/// elements show on the next repaint. Exactly six colors are required because drawBar pairs
		/// them with six fixed positions; a null array throws at the Length check.
		/// </summary>
		public Color[] BarColors
		{
			set 
			{ 
				if (value.Length != 6)
					throw new Exception("array of 6 colors expected");
				EndColors = value; 
			}
		}

		Color _colorBackground1 = Color.FromArgb(125, Tools.FromHex("#C8D9ED"));
		public Color ColorBackground1
		{
			get { return _colorBackground1; }
			set
			{
				_colorBackground1 = value;
				Invalidate();
			}
		}

		Color _colorBackground2 = Color.FromArgb(75, Tools.FromHex("#E7F2FF"));
		public Color ColorBackground2
		{
			get { return _colorBackground2; }
			set
			{
				_colorBackground2 = value;
				Invalidate();
			}
		}

		Color _colorDarkBorder = Color.FromArgb(100, Tools.FromHex("#15428B"));
		public Color ColorBorderDark
		{
			get { return _colorDarkBorder; }
			set
			{
				_colorDarkBorder = value;
				Invalidate();
			}
		}

		Color _colorLightBorder = Color.FromArgb(175, Tools.FromHex("#E7F2FF"));
		public Color ColorBorderLight
		{
			get { return _colorLightBorder; }
			set
			{
				_colorLightBorder = value;
				Invalidate();
			}
		}

		Color _colorDarkClippingBorder = Color.FromArgb(200, Tools.FromHex("#FF0000"));
		public Color ColorClippingBorderDark
		{
			get { return _colorDarkClippingBorder; }
			set
			{
				_colorDarkClippingBorder = value;
				Invalidate();
			}
		}

		Color _colorLightClippingBorder = Color.FromArgb(175, Tools.FromHex("#FEF2FF"));
		public Color ColorClippingBorderLight
		{
			get { return _colorLightClippingBorder; }
			set
			{
				_colorLightClippingBorder = value;
				Invalidate();
			}
		}


		Color _colorStickyPeak = Tools.FromHex("#15428B");
		public Color ColorStickyPeak
		{
			get { return _colorStickyPeak; }
			set
			{
				_colorStickyPeak = value;
				Invalidate();
			}
		}
		#endregion  //end PROPERTIES

		#region CONSTRUCTOR
		/// <summary>
		/// Painting happens entirely in OnPaint into an off-screen buffer, which avoids flicker
		/// when frequent CurrentValue updates each call Invalidate.
		/// </summary>
		public ProgressBarCtrl()
		{
			InitializeComponent();
			
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
		}
		#endregion  //end CONSTRUCTOR

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// The rectangles are nested insets of the display area; at the default 141×17
				// size, rInnerBar spans x 2 to 138 and y 2 to 14.
				Rectangle rOuterBorder = Rectangle.FromLTRB(DisplayRectangle.Left, DisplayRectangle.Top, DisplayRectangle.Right - 3, DisplayRectangle.Bottom - 3);
				Rectangle rInnerDarkBorder = Rectangle.FromLTRB(DisplayRectangle.Left + 1, DisplayRectangle.Top + 1, DisplayRectangle.Right - 3, DisplayRectangle.Bottom - 3);
				Rectangle rInnerLightBorder = Rectangle.FromLTRB(DisplayRectangle.Left + 2, DisplayRectangle.Top + 2, DisplayRectangle.Right - 2, DisplayRectangle.Bottom - 2);
				Rectangle rPanel = Rectangle.FromLTRB(DisplayRectangle.Left + 1, DisplayRectangle.Top + 1, DisplayRectangle.Right - 2, DisplayRectangle.Bottom - 2);
				Rectangle rInnerBar = Rectangle.FromLTRB(DisplayRectangle.Left + 2, DisplayRectangle.Top + 2, DisplayRectangle.Right - 3, DisplayRectangle.Bottom - 3);
				// The fill's right edge moves in by (max − value) / (max − min) of rInnerBar.Right.
				// With the default range of −60 to 0 on a 141-pixel control, −15 gives 138 −
				// Convert.ToInt32(34.5) = 138 − 34 = 104. Max must differ from min, or the
				// division gives infinity or NaN and Convert.ToInt32 throws.
				Rectangle rDrawBar = Rectangle.FromLTRB(rInnerBar.Left, rInnerBar.Top, rInnerBar.Right - Convert.ToInt32((rInnerBar.Right * (_maxValue - _currentValue) / (_maxValue - _minValue))), rInnerBar.Bottom - 1);
				
				// sticky peak: calc its position on the widget, draw it if it's time
				Rectangle rStickyPeak = Rectangle.FromLTRB(
					rInnerBar.Right - Convert.ToInt32((rInnerBar.Right * (_maxValue - _stickyVal) / (_maxValue - _minValue))) - 2, // this is how wide it is. 
					rDrawBar.Top,
					rInnerBar.Right - Convert.ToInt32((rInnerBar.Right * (_maxValue - _stickyVal) / (_maxValue - _minValue))),
					rDrawBar.Bottom);
				Render.DrawLinearGradient(e.Graphics, rPanel, new Point(rPanel.Left, rPanel.Top), new Point(rPanel.Right, rPanel.Bottom), _colorBackground1, _colorBackground2);

				drawBorder(e, rInnerDarkBorder, rInnerLightBorder, rOuterBorder);
				// At or below the minimum no fill is drawn, so a fill rectangle of zero or
				// negative width is never painted.
				if (CurrentValue > _minValue)
				{
					drawBar(e, rInnerBar, rDrawBar);
				}

				// The marker is a two-pixel strip ending where the fill would end for the held
				// peak, so −15 at the default size gives x 102 to 104. It shows only while the
				// peak is above the fixed −58 threshold and its timeout has not passed; since
				// repaints happen only after Invalidate, an expired marker vanishes at the next
				// repaint.
				if (StickyPeak)
				{
					if (_stickyVal > -58)
					{
						if (DateTime.Now.CompareTo(_stickyExp.AddSeconds(_stickyPeakTimeout)) != 1)
						{
							using (GraphicsPath stickyPath = Tools.RoundRectangle(rStickyPeak, 2, Corners.East))
							{
								Render.DrawPanel(e.Graphics, stickyPath, _colorStickyPeak, true);
							}
						}
					}
				}
			}
			catch (OutOfMemoryException oex)
			{
				// The message is written to the console and the rest of this paint is skipped;
				// other exception types are not caught here.
				System.Console.WriteLine(oex.Message);
			}
		}

		/// <summary>
		/// In clipping mode only the dark outline is drawn, in the clipping color with its alpha
		/// replaced by 150. Otherwise the normal dark outline is drawn, and the rectangle passed
		/// last (the outer border from OnPaint) gets a filled south-east drop shadow.
		/// </summary>
		private void drawBorder(PaintEventArgs e, Rectangle darkRec, Rectangle darkRec2, Rectangle lightRec)
		{
			if (Clipping)
			{
				Render.DrawPanel(e.Graphics, darkRec, Color.FromArgb(150, _colorDarkClippingBorder), false, 3);
			}
			else
			{
				Render.DrawPanel(e.Graphics, darkRec, _colorDarkBorder, false, 3);
				Render.DrawPanelDropShadow(e.Graphics, lightRec, _colorLightBorder, ShadowCorner.SouthEast, 3, 3, true);
			}
		}

		/// <summary>
		/// The gradient spans the whole inner bar while only drawRec is filled, so each color stays
		/// at a fixed place on the control and a lower value just shows less of the high end.
		/// Positions 0, .40, .75, .80, .98 and 1 take the six EndColors in order.
		/// </summary>
		private void drawBar(PaintEventArgs e, Rectangle innerRec, Rectangle drawRec)
		{
			// interpolated color blend for coloring bar
			float[] pos = { 0f, .40f, .75f, .80f, .98f, 1f };
			ColorBlend blend = new ColorBlend();
			blend.Colors = EndColors;
			blend.Positions = pos;

			Render.DrawBlendedGradient(e.Graphics, drawRec, new Point(innerRec.Left, innerRec.Top), new Point(innerRec.Right, innerRec.Bottom), blend, 3);
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ProgressBarCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ProgressBarCtrl";
			this.Size = new System.Drawing.Size(141, 17);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
