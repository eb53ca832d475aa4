/*
 * Static GDI+ drawing helpers that build rounded shapes through Tools, then fill or outline them
 * with solid, linear-gradient or multi-color blended brushes. Many public methods return early on
 * a zero-size rectangle. Most drawing passes through prepGraphics, which leaves anti-aliased
 * smoothing and text hints set on the caller's Graphics. Gradient fills go through drawGradient
 * and solid fills or outlines through drawRec. For disabled images, a color matrix is built once
 * and cached, and createDisabledImage applies it to a new bitmap that DrawImage disposes after
 * drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ZaldeTia
{
	internal static class Render
	{
		#region Button Assistant

		private static ColorMatrix _disabledImageColorMatrix;

		/// <summary>
		/// Built on first use and then cached in the static field. The grayscale matrix gives red,
		/// green and blue the same weighted sum of the input channels, plus 0.38 from its last row;
		/// the second matrix scales alpha by 0.7. Traced through the product, opaque white becomes
		/// gray 0.8863 (0.2125 + 0.2577 + 0.0361 + 0.38) at alpha 0.7, and black becomes 0.38.
		/// </summary>
		private static ColorMatrix disabledImageColorMatrix
		{
			get
			{
				if (_disabledImageColorMatrix == null)
				{

					float[][] matrixItems =
					{
			            new float[] {0.2125f, 0.2125f, 0.2125f, 0, 0},
			            new float[] {0.2577f, 0.2577f, 0.2577f, 0, 0},
			            new float[] {0.0361f, 0.0361f, 0.0361f, 0, 0},
			            new float[] {     0,      0,      0, 1, 0},
			            new float[] {  0.38f,   0.38f,   0.38f, 0, 1}
			        };

					float[][] matrix2 =
					{
			            new float[] {1, 0, 0, 0, 0}, // red
			            new float[] {0, 1, 0, 0, 0}, // green
			            new float[] {0, 0, 1, 0, 0}, // blue
			            new float[] {0, 0, 0, 0.7f, 0}, // alpha
			            new float[] {0, 0, 0, 0, 0}
			        };

					// With the arguments in this order, the product applies the grayscale step
					// first and the alpha scaling second under GDI+'s row-vector convention, and
					// its last row keeps the 0.38 offsets.
					_disabledImageColorMatrix = MultiplyColorMatrix(matrix2, matrixItems);
				}
				return _disabledImageColorMatrix;
			}
		}
		#endregion // Button Assistant

		#region Paint Methods
		/// <summary>
		/// Draws the text into a transparent bitmap the size of tClip, applies RotateFlip to that
		/// bitmap, and draws the result unscaled. Nothing is drawn for null or empty text or an
		/// empty clip. An alignment value other than the nine listed keeps the StringFormat
		/// defaults.
		/// </summary>
		public static void DrawString(Graphics g, Rectangle tClip, String text, Color color, Font font, ContentAlignment align, RotateFlipType direction)
		{
			if (String.IsNullOrEmpty(text) || tClip.IsEmpty)
				return;

			prepGraphics(g);

			# region String Formatting
			StringFormat format = new StringFormat();
			if (align == ContentAlignment.BottomCenter)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.BottomLeft)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.BottomRight)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Far;
			}
			else if (align == ContentAlignment.MiddleCenter)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.MiddleLeft)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.MiddleRight)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Far;
			}
			else if (align == ContentAlignment.TopCenter)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.TopLeft)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.TopRight)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Far;
			}
			#endregion
			using (SolidBrush br = new SolidBrush(color))
			{
				Bitmap b = new Bitmap(tClip.Width, tClip.Height);
				Graphics gg = Graphics.FromImage(b);
				gg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				// draw the text
				gg.DrawString(text, font, br, new Rectangle(0,0, tClip.Width, tClip.Height), format);

				// rotate it	
				b.RotateFlip(direction);

				// account for rotation in the drawing
				if (Tools.IsVertical(direction))
				{
					// A quarter turn swaps width and height, and the top moves up by width minus
					// height so the bottom edge stays put. A 100×20 clip at (10, 50) becomes
					// 20×100 at (10, −30), still ending at y 70.
					tClip = new Rectangle(tClip.Left, tClip.Top - (tClip.Width - tClip.Height), tClip.Height, tClip.Width);
				}
				// DrawImageUnscaled uses only the rectangle's position and draws the bitmap at its
				// own size.
				g.DrawImageUnscaled(b, tClip);
				b.Dispose();
				gg.Dispose();
			}
			format.Dispose();
		}

		/// <summary>
		/// Uses the same alignment mapping as the rotated overload, but draws straight into tClip
		/// on the target Graphics with no intermediate bitmap.
		/// </summary>
		public static void DrawString(Graphics g, Rectangle tClip, String text, Color color, Font font, ContentAlignment align)
		{
			if (String.IsNullOrEmpty(text) || tClip.IsEmpty)
				return;

			prepGraphics(g);

			# region String Formatting
			StringFormat format = new StringFormat();
			if (align == ContentAlignment.BottomCenter)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.BottomLeft)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.BottomRight)
			{
				format.LineAlignment = StringAlignment.Far;
				format.Alignment = StringAlignment.Far;
			}
			else if (align == ContentAlignment.MiddleCenter)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.MiddleLeft)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.MiddleRight)
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Far;
			}
			else if (align == ContentAlignment.TopCenter)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Center;
			}
			else if (align == ContentAlignment.TopLeft)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Near;
			}
			else if (align == ContentAlignment.TopRight)
			{
				format.LineAlignment = StringAlignment.Near;
				format.Alignment = StringAlignment.Far;
			}
			#endregion
			using (SolidBrush br = new SolidBrush(color))
			{
				g.DrawString(text, font, br, tClip, format);
			}
			format.Dispose();
		}

		/// <summary>
		/// A zero-size bounds returns before the Graphics is touched, but null colors return only
		/// after prepGraphics has already changed its settings. Layers go back to front: outer
		/// fill, clipped radial highlight, outer and inner borders, then the gloss strip.
		/// </summary>
		public static void DrawButton(Graphics g, Rectangle bounds, ButtonColors colors, int radius)
		{
			if (bounds.Height == 0 || bounds.Width == 0)
				return;

			prepGraphics(g);

			if (colors == null)
				return;
			Rectangle outerClip = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
			Rectangle innerClip = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 2);
			// A narrow button taller than 8 pixels gets a fixed 4-pixel gloss strip. Otherwise the
			// strip covers the top 36% of the height, so a height of 30 ends it at Top +
			// Convert.ToInt32(10.8) = Top + 11.
			Rectangle glossyClip;
			// its either thicker or taller - like a bevel
			if (bounds.Width < bounds.Height && bounds.Height > 8)
			{
				glossyClip = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + 5);
			}
			else
			{
				glossyClip = Rectangle.FromLTRB(bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Top + Convert.ToInt32(bounds.Height * 0.36));
			}
			using (GraphicsPath outerPath = Tools.RoundRectangle(outerClip, radius, Corners.All))
			{
				/*****************************************************
				Outer border
				*****************************************************/
				using (SolidBrush outfill = new SolidBrush(colors.BgOut))
					g.FillPath(outfill, outerPath);

				using (GraphicsPath gradPath = new GraphicsPath())
				{
					// The ellipse is twice the button's height, starting at its top, so its centre
					// sits on the button's bottom edge and only its upper half overlaps the
					// button; the brush centre is placed at the bottom middle to match.
					gradPath.AddEllipse(new Rectangle(bounds.Left, bounds.Top, bounds.Width, bounds.Height * 2));
					gradPath.CloseFigure();
					using (PathGradientBrush pgBrush = new PathGradientBrush(gradPath))
					{
						pgBrush.WrapMode = WrapMode.Clamp;
						pgBrush.CenterPoint = new PointF(Convert.ToSingle(bounds.Left + bounds.Width / 2), Convert.ToSingle(bounds.Bottom));
						pgBrush.CenterColor = colors.BgCenter;
						pgBrush.SurroundColors = new Color[] { colors.BgOut };
						// Factors of 0, 0.8 and 0 at positions 0, 0.3 and 1 mix in at most 80% of
						// the centre color, and none at either end of the blend.
						Blend blend = new Blend(3);
						blend.Factors =
							new float[] {
			 		            0.0F,
			 		 	        0.8F,
			 		 	        0.0F
			 		};
						blend.Positions = new float[] { 0.0F, 0.3F, 1.0F };

						// clip it 
						Region save = g.Clip;
						Region setClip = new Region(outerPath);
						setClip.Intersect(save);
						g.SetClip(setClip.GetBounds(g));
						g.FillPath(pgBrush, gradPath);
						g.Clip = save;
						setClip.Dispose();
						save.Dispose();
					}
				}
				/*****************************************************
				borders and gloss
				*****************************************************/
				using (Pen outborder = new Pen(colors.BorderOut))
				{
					g.DrawPath(outborder, outerPath);
					using (GraphicsPath innerPath = Tools.RoundRectangle(innerClip, radius, Corners.All))
					{
						using (Pen inborder = new Pen(colors.BorderIn))
						{
							g.DrawPath(inborder, innerPath);
							using (GraphicsPath gloss = Tools.RoundRectangle(glossyClip, radius, Corners.All))
							{
								// An angle of 90 degrees runs the gloss from GlossyNorth at the
								// top of glossyClip to GlossySouth at its bottom.
								using (LinearGradientBrush gbr = new LinearGradientBrush(glossyClip, colors.GlossyNorth, colors.GlossySouth, 90f))
								{
									gbr.WrapMode = WrapMode.TileFlipXY;
									g.FillPath(gbr, gloss);
								}
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// Darkens a 4-pixel strip along the top of r, with rounded north corners, fading downward
		/// from black at alpha 50 to fully transparent.
		/// </summary>
		public static void DrawPressedShadow(Graphics g, Rectangle r)
		{
			if (r.Height == 0 || r.Width == 0)
				return;

			prepGraphics(g);

			Rectangle shadow = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Top + 4);
			using (GraphicsPath gloss = Tools.RoundRectangle(shadow, 3, Corners.North))
			{
				using (LinearGradientBrush shBr = new LinearGradientBrush(shadow, Color.FromArgb(50, Color.Black), Color.FromArgb(0, Color.Black), 90f))
				{
					shBr.WrapMode = WrapMode.TileFlipXY;
					g.FillPath(shBr, gloss);
				}
			}
		}

		/// <summary>
		/// clip is only checked for zero size; the image is drawn scaled into imgClip. When
		/// disabled, a grayscale copy is drawn and then disposed here, and the caller's image is
		/// neither changed nor disposed.
		/// </summary>
		public static void DrawImage(Graphics g, Rectangle clip, Rectangle imgClip, Image img, bool enabled)
		{
			if (clip.Height == 0 || clip.Width == 0)
				return;

			prepGraphics(g);

			if (img != null)
			{
				//calc up the new image
				if (!enabled)
					img = createDisabledImage(img);

				g.DrawImage(img, imgClip);
				if (!enabled)
					img.Dispose();
			}
		}
		/// <summary>
		/// Uses a fixed corner radius of 4. The overloads below take a radius or an existing path,
		/// and the path overload skips the zero-size check.
		/// </summary>
		public static void DrawLinearGradient(Graphics graphics, Rectangle rec, Point p1, Point p2, Color color1, Color color2)
		{
			if (rec.Height == 0 || rec.Width == 0)
				return;

			using (GraphicsPath path = Tools.RoundRectangle(rec, 4, Corners.All))
			{
				drawGradient(graphics, path, p1, p2, color1, color2, null, true);
			}
		}

		public static void DrawLinearGradient(Graphics graphics, Rectangle rec, Point p1, Point p2, Color color1, Color color2, int radius)
		{
			if (rec.Height == 0 || rec.Width == 0)
				return;

			using (GraphicsPath path = Tools.RoundRectangle(rec, radius, Corners.All))
			{
				drawGradient(graphics, path, p1, p2, color1, color2, null, true);
			}
		}

		public static void DrawLinearGradient(Graphics graphics, GraphicsPath path, Point p1, Point p2, Color color1, Color color2)
		{
			drawGradient(graphics, path, p1, p2, color1, color2, null, true);
		}

		/// <summary>
		/// Once drawGradient sets InterpolationColors, the blend's colors replace the Black and
		/// White end colors. There is no zero-size check here.
		/// </summary>
		public static void DrawBlendedGradient(Graphics graphics, Rectangle rec, Point p1, Point p2, ColorBlend blend, int radius)
		{
			using (GraphicsPath path = Tools.RoundRectangle(rec, radius, Corners.All))
			{
				drawGradient(graphics, path, p1, p2, Color.Black, Color.White, blend, true);
			}
		}

		public static void DrawBlendedGradient(Graphics graphics, GraphicsPath path, Point p1, Point p2, ColorBlend blend)
		{
			drawGradient(graphics, path, p1, p2, Color.Black, Color.White, blend, true);
		}

		public static void DrawPanel(Graphics graphics, Rectangle rec, Color color, bool fill, int radius)
		{
			if (rec.Height == 0 || rec.Width == 0)
				return;

			using (GraphicsPath path = Tools.RoundRectangle(rec, radius, Corners.All))
			{
				drawRec(graphics, path, color, fill);
			}
		}

		public static void DrawPanel(Graphics graphics, GraphicsPath path, Color color, bool fill)
		{
			drawRec(graphics, path, color, fill);
		}

		/// <summary>
		/// The shadow's shape comes from Tools.RoundRectangleDropShadow, and it is always filled,
		/// never outlined.
		/// </summary>
		public static void DrawPanelDropShadow(Graphics graphics, Rectangle rec, Color color, ShadowCorner corner, int depth, int radius, bool diffuse)
		{
			if (rec.Height == 0 || rec.Width == 0)
				return;

			using (GraphicsPath path = Tools.RoundRectangleDropShadow(rec, radius, Corners.All, depth, corner, diffuse))
			{
				drawRec(graphics, path, color, true);
			}
		}

		public static void DrawPanelDropShadow(Graphics graphics, GraphicsPath path, Color color, Corners corner, int depth)
		{
			drawRec(graphics, path, color, true);
		}

		/// <summary>
		/// Fills the top share of rec given by percentHeight with white at alpha 30; for a rec from
		/// y 10 to 40 at 0.5, the gloss ends at y 25.
		/// </summary>
		public static void DrawGlossOnPanel(Graphics graphics, Rectangle rec, double percentHeight, int radius)
		{
			if (rec.Height == 0 || rec.Width == 0)
				return;

			Rectangle newRec = Rectangle.FromLTRB(rec.Left, rec.Top, rec.Right, Convert.ToInt32(rec.Top + ((rec.Bottom - rec.Top) * percentHeight)));
			using (GraphicsPath path = Tools.RoundRectangle(newRec, radius, Corners.North))
			{
				using (Brush br = new SolidBrush(Color.FromArgb(30, Color.White)))
				{
					graphics.FillPath(br, path);
				}
			}
		}

		/// <summary>
		/// The path needs at least four points, or GetValue(3) throws. The gradient runs from point
		/// 1 to point 3, fading from the color to the same color at alpha 50.
		/// </summary>
		public static void DrawCheck(Graphics graphics, GraphicsPath path, Color color)
		{
			drawGradient(graphics, path, (PointF)path.PathPoints.GetValue(1), (PointF)path.PathPoints.GetValue(3), color, Color.FromArgb(50, color), null, false);
		}

		public static void DrawLine(Graphics graphics, PointF p1, PointF p2, Color color)
		{
			prepGraphics(graphics);

			using (Pen pen = new Pen(color))
			{
				graphics.DrawLine(pen, p1, p2);
			}
		}
		#endregion

		#region Drawing Assistants
		/// <summary>
		/// The brush spans p1 to p2, and TileFlipXY mirrors the gradient beyond that span, so a
		/// path larger than the span repeats the gradient without hard seams. In ProgressBarCtrl
		/// the points bound the whole inner bar, so the fill rectangle stays within one span.
		/// </summary>
		private static void drawGradient(Graphics graphics, GraphicsPath path, PointF p1, PointF p2, Color c1, Color c2, ColorBlend blend, bool fill)
		{
			prepGraphics(graphics);

			using (LinearGradientBrush lgb = new LinearGradientBrush(p1, p2, c1, c2))
			{
				if (blend != null)
					lgb.InterpolationColors = blend;

				lgb.WrapMode = WrapMode.TileFlipXY;

				// color it
				graphics.FillPath(lgb, path);
			}
		}

		/// <summary>
		/// Fills with a solid brush or outlines with a one-pixel pen, depending on fill.
		/// </summary>
		private static void drawRec(Graphics graphics, GraphicsPath path, Color color, bool fill)
		{
			prepGraphics(graphics);

			if (fill)
			{
				using (SolidBrush br = new SolidBrush(color))
				{
					graphics.FillPath(br, path);
				}
			}
			else
			{
				using (Pen p = new Pen(color))
				{
					graphics.DrawPath(p, path);
				}
			}
		}

		/// <summary>
		/// The returned bitmap belongs to the caller, which must dispose it; DrawImage does this
		/// right after drawing.
		/// </summary>
		private static System.Drawing.Image createDisabledImage(System.Drawing.Image normalImage)
		{
			// Create a new ImageAttributes class for specifying image rendering options
			ImageAttributes imageAttributes1 = new ImageAttributes();

			// Clear the color key so none of the image's colors are made transparent
			imageAttributes1.ClearColorKey();

			// Set rule for color matrix transformation
			imageAttributes1.SetColorMatrix(disabledImageColorMatrix);

			// Create a new disabled bitmap the same size as the button's current image
			Size imageSize = normalImage.Size;
			Bitmap disabledImage = new Bitmap(imageSize.Width, imageSize.Height);

			// Create a graphics object
			Graphics graphics = Graphics.FromImage(disabledImage);

			// Draw the image using the imageAttributes
			graphics.DrawImage(normalImage,
							  new Rectangle(0, 0, imageSize.Width, imageSize.Height),
							  0, 0, imageSize.Width, imageSize.Height,
							  GraphicsUnit.Pixel,
							  imageAttributes1);

			// Dispose of the graphics object
			graphics.Dispose();
			imageAttributes1.Dispose();

			// Return the new image bitmap
			return disabledImage;
		}

		/// <summary>
		/// Computes the second argument times the first: each output entry [y][x] is the dot
		/// product of row y of matrix2 with column x of matrix1, which is first copied into
		/// columnVector. Only the first 5×5 entries are read, so smaller arrays throw.
		/// </summary>
		private static ColorMatrix MultiplyColorMatrix(float[][] matrix1, float[][] matrix2)
		{
			// set the size of our matrices
			int matrixSize = 5;

			// create a new multidim array instance
			float[][] final = new float[matrixSize][];
			int j, k;
			for (j = 0; j < matrixSize; j++)
				final[j] = new float[matrixSize];


			// create an array to temporarily store our column vectors
			float[] columnVector = new float[matrixSize];

			// we have to iterate 5 x
			for (int x = 0; x < matrixSize; x++)
			{
				// populate the column vector
				for (int y = 0; y < matrixSize; y++)
				{
					columnVector[y] = matrix1[y][x];
				}

				for (int y = 0; y < matrixSize; y++)
				{
					float[] row = matrix2[y];

					float s = 0;
					for (int z = 0; z < matrixSize; z++)
					{
						s += row[z] * columnVector[z];
					}
					final[y][x] = s;
				}
			}
			return new ColorMatrix(final);
		}

		/// <summary>
		/// These settings stay on the Graphics after the call returns, so they also affect the
		/// caller's later drawing.
		/// </summary>
		private static void prepGraphics(Graphics g)
		{
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
		}
		#endregion
	}
}
