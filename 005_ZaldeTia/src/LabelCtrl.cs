using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeTia
{
    /// <summary>
    /// An owner-drawn label: ButtonCtrl's text effects on a transparent background, or, with
    /// BorderSunken, inside a sunken box drawn like ProgressBarCtrl's.
    /// </summary>
    public class LabelCtrl : UserControl
    {
        private const int BORDERPAD = 6; // room for the sunken border around the text

        #region "private variables"
        private string _textLabel = "Label";
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;
        private FontStyle _fontStyle = FontStyle.Normal;
        private Color _foreColor2 = Color.Transparent;
        private bool _autoSizeWidthOnly = false;
        private bool _borderRoundedCorners = true;
        private bool _borderSunken = false;
        private Color _colorBackground1 = Color.FromArgb(236, 244, 255);
        private Color _colorBackground2 = Color.FromArgb(236, 244, 255);
        private Color _colorDarkBorder = Color.FromArgb(100, Tools.FromHex("#15428B"));
        private Color _colorLightBorder = Color.FromArgb(175, Tools.FromHex("#E7F2FF"));
        private System.ComponentModel.IContainer components = null;
        #endregion

        public LabelCtrl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, false);
        }

        #region "public properties"
        /// <summary>
        /// Null is kept and shows no text. A literal backslash-n becomes a line break.
        /// </summary>
        public String TextLabel
        {
            get { return _textLabel; }
            set { _textLabel = value; Invalidate(); }
        }

        public ContentAlignment TextAlignment
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }

        public FontStyle FontStyle
        {
            get { return _fontStyle; }
            set { _fontStyle = value; Invalidate(); }
        }

        public Color ForeColorShadow
        {
            get { return _foreColor2; }
            set { _foreColor2 = value; Invalidate(); }
        }

        /// <summary>
        /// With AutoSize, only the width follows the text; the height stays as set.
        /// </summary>
        public bool AutoSizeWidthOnly
        {
            get { return _autoSizeWidthOnly; }
            set { _autoSizeWidthOnly = value; Invalidate(); }
        }

        public bool BorderRoundedCorners
        {
            get { return _borderRoundedCorners; }
            set { _borderRoundedCorners = value; Invalidate(); }
        }

        /// <summary>
        /// Draws the background gradient and a sunken border behind the text; off, the label is
        /// text only.
        /// </summary>
        public bool BorderSunken
        {
            get { return _borderSunken; }
            set { _borderSunken = value; Invalidate(); }
        }

        public Color ColorBackground1
        {
            get { return _colorBackground1; }
            set { _colorBackground1 = value; Invalidate(); }
        }

        public Color ColorBackground2
        {
            get { return _colorBackground2; }
            set { _colorBackground2 = value; Invalidate(); }
        }

        public Color ColorBorderDark
        {
            get { return _colorDarkBorder; }
            set { _colorDarkBorder = value; Invalidate(); }
        }

        public Color ColorBorderLight
        {
            get { return _colorLightBorder; }
            set { _colorLightBorder = value; Invalidate(); }
        }
        #endregion

        #region "#region methods"
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e.ClipRectangle.IsEmpty) return;
            // if we auto-size and the size changes, the invalidate will be called that will act as an OnPaint
            if (autoSize(e.Graphics)) return;
            int radius = _borderRoundedCorners ? 3 : 0;
            Rectangle rString = ClientRectangle;
            if (_borderSunken)
            {
                // The same rectangles as ProgressBarCtrl: a gradient panel, a dark border and a
                // light shadow along the right and bottom.
                Rectangle rOuterBorder = Rectangle.FromLTRB(DisplayRectangle.Left, DisplayRectangle.Top, DisplayRectangle.Right - 3, DisplayRectangle.Bottom - 3);
                Rectangle rInnerDarkBorder = Rectangle.FromLTRB(DisplayRectangle.Left + 1, DisplayRectangle.Top + 1, DisplayRectangle.Right - 3, DisplayRectangle.Bottom - 3);
                Rectangle rPanel = Rectangle.FromLTRB(DisplayRectangle.Left + 1, DisplayRectangle.Top + 1, DisplayRectangle.Right - 2, DisplayRectangle.Bottom - 2);
                Render.DrawLinearGradient(e.Graphics, rPanel, new Point(rPanel.Left, rPanel.Top), new Point(rPanel.Left, rPanel.Bottom), _colorBackground1, _colorBackground2, radius);
                Render.DrawPanel(e.Graphics, rInnerDarkBorder, _colorDarkBorder, false, radius);
                Render.DrawPanelDropShadow(e.Graphics, rOuterBorder, _colorLightBorder, ShadowCorner.SouthEast, 2, radius, true);
                rString = Rectangle.FromLTRB(rInnerDarkBorder.Left + 2, rInnerDarkBorder.Top, rInnerDarkBorder.Right - 2, rInnerDarkBorder.Bottom);
            }
            if (!string.IsNullOrEmpty(_textLabel))
            {
                Color foreColor = ForeColor;
                Color foreColor2 = ForeColorShadow;
                if (!Enabled)
                {
                    foreColor = Color.FromArgb(172, 168, 153);
                }
                string lbl = _textLabel.Replace(@"\n", Environment.NewLine);
                Rectangle rOffset = Rectangle.FromLTRB(rString.Left + 1, rString.Top + 1, rString.Right + 1, rString.Bottom + 1);
                // Raised draws the shadow colour one pixel down and right under the text;
                // Engraved draws the text there over the shadow colour.
                if (_fontStyle == FontStyle.Raised)
                {
                    Render.DrawString(e.Graphics, rOffset, lbl, foreColor2, Font, _textAlign);
                    Render.DrawString(e.Graphics, rString, lbl, foreColor, Font, _textAlign);
                }
                else if (_fontStyle == FontStyle.Engraved)
                {
                    Render.DrawString(e.Graphics, rString, lbl, foreColor2, Font, _textAlign);
                    Render.DrawString(e.Graphics, rOffset, lbl, foreColor, Font, _textAlign);
                }
                else
                {
                    Render.DrawString(e.Graphics, rString, lbl, foreColor, Font, _textAlign);
                }
            }
        }

        private bool autoSize(Graphics graphics)
        {
            if (AutoSize == true)
            {
                string lbl = string.IsNullOrEmpty(_textLabel) ? " " : _textLabel.Replace(@"\n", Environment.NewLine);
                SizeF sizeF = graphics.MeasureString(lbl, Font);
                int pad = _borderSunken ? BORDERPAD : 2;
                int w = Convert.ToInt32(sizeF.Width + pad + Padding.Left + Padding.Right);
                int h = _autoSizeWidthOnly ? Height : Convert.ToInt32(sizeF.Height + pad + Padding.Top + Padding.Bottom);
                // setting the size calls OnPaint again so we need to resize and repaint
                if (w != Width | h != Height)
                {
                    Width = w;
                    Height = h;
                    Invalidate();
                    return true;
                }
            }
            return false;
        }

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
            // No AutoScaleMode of its own: the size the containing form sets (and scales) is kept.
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LabelCtrl";
            this.Size = new System.Drawing.Size(100, 23);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
