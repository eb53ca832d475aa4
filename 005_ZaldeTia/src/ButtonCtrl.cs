/*
 * Draws a custom-painted button whose background palette, pressed shadow, optional image and text
 * are chosen from its hover, pressed, checked, enabled and focus state. Mouse, focus and key
 * overrides update the state flags and invalidate. OnPaint then picks a palette in
 * buildButtonColors and hands the drawing to Render. calculateRectangles caches the image, text
 * and shadow rectangles whenever size, image, padding or label change, and OnPaint reads only
 * those cached rectangles. When AutoSize is on, autoSize measures the label and image at the start
 * of each paint and resizes the control, so it is usually the next paint that draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ZaldeTia
{
    [DefaultEvent("Click")]
    public class ButtonCtrl : UserControl
    {
        /// <summary>
        /// Added to both the width and the height in autoSize, so half of it ends up on each side
        /// of the content.
        /// </summary>
        private const int BORDERPAD = 6; // must be even number for even spacing around image

        #region "private variables"
        private string _textLabel = "Button";
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Cached by calculateRectangles and read by OnPaint, which draws the pressed or checked
        /// shadow into it; it is one pixel smaller than DisplayRectangle on the right and bottom.
        /// </summary>
        private Rectangle _RecShadow;
        /// <summary>
        /// Target area for the label; in the vertical-text case its width and height are swapped
        /// relative to the control.
        /// </summary>
        private Rectangle _RecString;
        /// <summary>
        /// Only recalculated while an image is set, so it keeps its last value after the image is
        /// cleared, but it is then neither drawn nor used for the text area.
        /// </summary>
        private Rectangle _RecImage;
        /// <summary>
        /// Gap in pixels between the image and the text, used both in the text rectangle and in the
        /// auto-size measurement.
        /// </summary>
        private int _padBetween = 4;
        private Image _image;
        /// <summary>
        /// True between mouse down and mouse up; it takes priority over every other state when the
        /// palette is chosen.
        /// </summary>
        private bool _pressed = false;
        /// <summary>
        /// Set while the mouse is over the control (hover), not keyboard selection.
        /// </summary>
        private bool _selected = false;
        private bool _checked = false;
        private bool _alwaysShowBorder = false;
        private FontStyle _fontStyle = FontStyle.Normal;
        private Orientation _imageOrientation;
        private RotateFlipType _textDirection;
        private Color _foreColor2 = Color.Transparent;
        /// <summary>
        /// Each base color is what the matching Color property returns; the ButtonColors palette
        /// below is derived from it and is rebuilt only when that property is set.
        /// </summary>
        private Color _buttonNormalBase = Tools.FromHex("#C1D5F1");
        private Color _buttonDisabledBase = Tools.FromHex("#E0E4E8");
        private Color _buttonSelectedBase = Tools.FromHex("#FFD646");
        private Color _buttonPressedBase = Tools.FromHex("#F88F2C");
        private Color _buttonCheckedSelectedBase = Tools.FromHex("#F9AA45");
        private Color _buttonCheckedBase = Tools.FromHex("#F96601");
        /// <summary>
        /// Normal and Disabled palettes are built with GenerateButtonColors1, and the hover,
        /// pressed and checked palettes with GenerateButtonColors2.
        /// </summary>
        private ButtonColors _buttonNormal = Tools.GenerateButtonColors1(Tools.FromHex("#C1D5F1"));    // cool blue
        private ButtonColors _buttonDisabled = Tools.GenerateButtonColors1(Tools.FromHex("#E0E4E8"));
        private ButtonColors _buttonSelected = Tools.GenerateButtonColors2(Tools.FromHex("#FFD646"));
        private ButtonColors _buttonPressed = Tools.GenerateButtonColors2(Tools.FromHex("#F88F2C"));
        private ButtonColors _buttonCheckedSelected = Tools.GenerateButtonColors2(Tools.FromHex("#F9AA45"));
        private ButtonColors _buttonChecked = Tools.GenerateButtonColors2(Tools.FromHex("#F96601"));
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ButtonCtrl()
        {
            InitializeComponent();
            // ResizeRedraw repaints on every resize; UserPaint, AllPaintingInWmPaint and
            // DoubleBuffer send all drawing through OnPaint into a back buffer to avoid flicker.
            // SupportsTransparentBackColor is needed for the transparent BackColor set in
            // InitializeComponent.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, false);
        }

        #region "public properties"
        public String TextLabel
        {
            get { return _textLabel; }
            // Recalculates rectangles because the label feeds both layout and auto-size
            // measurement; a literal backslash-n in the value is turned into a line break when
            // drawn.
            set { _textLabel = value; calculateRectangles(); Invalidate(); }
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return _image; }
            set { _image = value; calculateRectangles(); this.Invalidate(); }
        }

        public Orientation ImageOrientation
        {
            get { return _imageOrientation; }
            set { _imageOrientation = value; calculateRectangles(); this.Invalidate(); }
        }

        public int PaddingBetween
        {
            get { return _padBetween; }
            set { _padBetween = value; calculateRectangles(); Invalidate(); }
        }

        public ContentAlignment TextAlignment
        {
            get { return _textAlign; }
            // Only invalidates, because the alignment is applied inside the cached text rectangle
            // when drawing.
            set { _textAlign = value; Invalidate(); }
        }

        public RotateFlipType TextDirection
        {
            get { return _textDirection; }
            // Also only invalidates, although Tools.IsVertical on this value is one of the inputs
            // calculateRectangles uses for the text rectangle.
            set { _textDirection = value; Invalidate(); }
        }

        /// <summary>
        /// Second text color used for the offset copy in the Raised and Engraved font styles; the
        /// default Transparent makes that copy invisible.
        /// </summary>
        public Color ForeColorShadow
        {
            get { return _foreColor2; }
            set { _foreColor2 = value; Invalidate(); }
        }

        public FontStyle FontStyle
        {
            get { return _fontStyle; }
            set { _fontStyle = value; calculateRectangles(); Invalidate(); }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Invalidate(); }
        }

        public bool AlwaysShowBorder
        {
            get { return _alwaysShowBorder; }
            set { _alwaysShowBorder = value; Invalidate(); }
        }

        /// <summary>
        /// Excludes the bottom pixel row; the background and the focus rectangle are drawn inside
        /// this area.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return Rectangle.FromLTRB(0, 0, Width, Height - 1); }
        }
        #endregion

        #region "public colors"
        public Color ColorNormal
        {
            get { return _buttonNormalBase; }
            set
            {
                // Stores the base for the getter and rebuilds the cached palette at once, so
                // painting never regenerates colors.
                _buttonNormalBase = value;
                _buttonNormal = Tools.GenerateButtonColors1(value);
                Invalidate();
            }
        }
        public Color ColorDisabled
        {
            get { return _buttonDisabledBase; }
            set
            {
                _buttonDisabledBase = value;
                _buttonDisabled = Tools.GenerateButtonColors1(value);
                Invalidate();
            }
        }
        public Color ColorSelected
        {
            get { return _buttonSelectedBase; }
            set
            {
                _buttonSelectedBase = value;
                _buttonSelected = Tools.GenerateButtonColors2(value);
                Invalidate();
            }
        }
        public Color ColorPressed
        {
            get { return _buttonPressedBase; }
            set
            {
                _buttonPressedBase = value;
                _buttonPressed = Tools.GenerateButtonColors2(value);
                Invalidate();
            }
        }
        public Color ColorCheckedSelected
        {
            get { return _buttonCheckedSelectedBase; }
            set
            {
                _buttonCheckedSelectedBase = value;
                _buttonCheckedSelected = Tools.GenerateButtonColors2(value);
                Invalidate();
            }
        }
        public Color ColorChecked
        {
            get { return _buttonCheckedBase; }
            set
            {
                _buttonCheckedBase = value;
                _buttonChecked = Tools.GenerateButtonColors2(value);
                Invalidate();
            }
        }
        #endregion

        #region "#region methods"
        /// <summary>
        /// Hover switches the palette to Selected (or CheckedSelected) and hides the Raised or
        /// Engraved offset copy of the text.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            _selected = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _selected = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The pressed flag is cleared only in OnMouseUp, so the pressed look lasts until the
        /// button is released.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Keeps the cached rectangles in line with the new size; ResizeRedraw triggers the
        /// repaint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            calculateRectangles();
            base.OnResize(e);
        }

        /// <summary>
        /// Repaints so the dashed focus rectangle appears or disappears.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle pCR = e.ClipRectangle;
            // Nothing is drawn when the clip area is empty.
            if (pCR.IsEmpty) return;
            // if we auto-size and the size changes, the invalidate will be called that will act as an OnPaint
            if (autoSize(e.Graphics)) return;
            // Fixed drawing order: background, then shadow, image, text and focus frame, each over
            // the last.
            Render.DrawButton(e.Graphics, DisplayRectangle, buildButtonColors(), 3);
            if (_pressed || _checked) Render.DrawPressedShadow(e.Graphics, _RecShadow);
            // Disabled state is passed to Render so the image can be drawn accordingly; the
            // control's Image getter returns the same field that is null-checked here.
            if (_image != null) Render.DrawImage(e.Graphics, e.ClipRectangle, _RecImage, Image, Enabled);
            if (!string.IsNullOrEmpty(TextLabel))
            {
                #region "draw text"
                var foreColor = ForeColor;
                Color foreColor2 = ForeColorShadow;
                if (!Enabled)
                {
                    // Disabled text always uses this fixed grey, whatever the ForeColor is.
                    foreColor = Color.FromArgb(172, 168, 153);
                }
                // Same replacement as in autoSize, so measured and drawn text match.
                string lbl = _textLabel.Replace(@"\n", Environment.NewLine);
                if (_fontStyle == FontStyle.Raised)
                {
                    // Raised: while idle (not checked, pressed or hovered), the shadow color is
                    // drawn one pixel down and to the right before the main text, so the main text
                    // sits on top.
                    if (!_checked & !_pressed & !_selected)
                    {
                        Rectangle rec1 = Rectangle.FromLTRB(_RecString.Left + 1, _RecString.Top + 1, _RecString.Right + 1, _RecString.Bottom + 1);
                        Render.DrawString(e.Graphics, rec1, lbl, foreColor2, Font, TextAlignment, _textDirection);
                    }
                    Render.DrawString(e.Graphics, _RecString, lbl, foreColor, Font, TextAlignment, _textDirection);
                } else if (_fontStyle == FontStyle.Engraved)
                {
                    // Engraved: the shadow color sits at the base position and the main color is
                    // drawn one pixel down and right, but only while idle; in any other state only
                    // the shadow-color text is drawn.
                    Render.DrawString(e.Graphics, _RecString, lbl, foreColor2, Font, TextAlignment, _textDirection);
                    if (!_checked & !_pressed & !_selected)
                    {
                        Rectangle rec2 = Rectangle.FromLTRB(_RecString.Left + 1, _RecString.Top + 1, _RecString.Right + 1, _RecString.Bottom + 1);
                        Render.DrawString(e.Graphics, rec2, lbl, foreColor, Font, TextAlignment, _textDirection);
                    }
                } else
                {
                    Render.DrawString(e.Graphics, _RecString, lbl, foreColor, Font, TextAlignment, _textDirection);
                }
                #endregion
            }
            if (Focused)
            {
                Rectangle rD = DisplayRectangle;
                using (Pen pen = new Pen(Brushes.DarkGray))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    // Insets the dashed frame 3 pixels from the left and top and 4 from the right
                    // and bottom of DisplayRectangle.
                    Rectangle rFocus = Rectangle.FromLTRB(rD.Left + 3, DisplayRectangle.Top + 3, DisplayRectangle.Right - 4, DisplayRectangle.Bottom - 4);
                    e.Graphics.DrawRectangle(pen, rFocus);
                }
            }
        }
        /// <summary>
        /// Image placement centers on the cross axis with integer division: Width 141, Height 23, a
        /// 16x16 image on the Left with Padding.Left 3 gives (3, 3, 16, 16), and the text then
        /// starts at 19 + _padBetween 4 = 23.
        /// </summary>
        private void calculateRectangles()
        {
            _RecShadow = Rectangle.FromLTRB(DisplayRectangle.Left, DisplayRectangle.Top, DisplayRectangle.Right - 1, DisplayRectangle.Bottom - 1);
            if (_image != null)
            {
                if (_imageOrientation == Orientation.Left)
                {
                    _RecImage = new Rectangle(Padding.Left, (Height - _image.Height) / 2, _image.Width, _image.Height);
                }
                else if (_imageOrientation == Orientation.Right)
                {
                    _RecImage = new Rectangle(Width - _image.Width - Padding.Right, (Height - _image.Height) / 2, _image.Width, _image.Height);
                }
                else if (_imageOrientation == Orientation.Top)
                {
                    _RecImage = new Rectangle((Width - _image.Width) / 2, Padding.Top, _image.Width, _image.Height);
                }
                else // Orientation.Bottom
                {
                    _RecImage = new Rectangle((Width - _image.Width) / 2, Height - _image.Height - Padding.Bottom, _image.Width, _image.Height);
                }
            }
            // Vertical text in a control taller than wide gets a rectangle of Height by Width
            // size, with padding subtracted, whose top is Width above the bottom edge. This branch
            // wins over every image orientation.
            if (Tools.IsVertical(_textDirection) && Width < Height)
            {
                _RecString = new Rectangle(new Point(ClientRectangle.Left + Padding.Left, (ClientRectangle.Bottom - ClientRectangle.Width) + Padding.Top), new Size(ClientRectangle.Height - Padding.Left - Padding.Right, ClientRectangle.Width - Padding.Top - Padding.Bottom));
            } else if (_image == null)
            {
                _RecString = Rectangle.FromLTRB(Padding.Left, Padding.Top, Width - Padding.Right, Height - Padding.Bottom);
            } else if (_imageOrientation == Orientation.Left)
            {
                _RecString = Rectangle.FromLTRB(_RecImage.Right + _padBetween, Padding.Top, Width - Padding.Right, Height - Padding.Bottom);
            } else if (_imageOrientation == Orientation.Right)
            {
                _RecString = Rectangle.FromLTRB(Padding.Left, Padding.Top, _RecImage.Left - _padBetween, Height - Padding.Bottom);
            }
            else if (_imageOrientation == Orientation.Top)
            {
                _RecString = Rectangle.FromLTRB(Padding.Left, _RecImage.Bottom + _padBetween, Width - Padding.Right, Height - Padding.Bottom);
            }
            else  // Orientation.Bottom
            {
                _RecString = Rectangle.FromLTRB(Padding.Left, Padding.Top, Width - Padding.Right, _RecImage.Top - _padBetween);
            }
        }
        /// <summary>
        /// Priority order: disabled ignores every interaction flag; pressed beats
        /// checked-and-hovered, which beats hovered, then checked, then the normal border. When no
        /// state applies and AlwaysShowBorder is off, null is returned and no state palette is
        /// chosen.
        /// </summary>
        private ButtonColors buildButtonColors()
        {
            if (Enabled)
            {
                if (_pressed)
                {
                    return _buttonPressed;
                }
                else if (_selected & _checked)
                {
                    return _buttonCheckedSelected;
                }
                else if (_selected)
                {
                    return _buttonSelected;
                }
                else if (_checked)
                {
                    return _buttonChecked;
                }
                else if (_alwaysShowBorder)
                {
                    return _buttonNormal;
                }
                else
                {
                    return null;
                }
            }
            else if (_alwaysShowBorder)
            {
                return _buttonDisabled;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns true only when it changed the size, telling OnPaint to stop. Example, image on
        /// the Left, zero padding, 16x16 image, gap 4, text measuring 50 by 13: hPad is 6+16+4 =
        /// 26, so w = 76; text height 13 is below 16, so h = 16+6 = 22.
        /// </summary>
        private bool autoSize(Graphics graphics)
        {
            if (AutoSize == true)
            {
                int w, h;
                SizeF sizeF = graphics.MeasureString(_textLabel.Replace(@"\n", Environment.NewLine), Font);
                // A missing image counts as zero size, so only text, padding, BORDERPAD and the
                // gap are added.
                Size imageSize = _image != null ? _image.Size : Size.Empty;
                if (_imageOrientation == Orientation.Left | _imageOrientation == Orientation.Right)
                {
                    int hPad = BORDERPAD + Padding.Left + Padding.Right + imageSize.Width + _padBetween;
                    int vPad = BORDERPAD + Padding.Top + Padding.Bottom;
                    w = Convert.ToInt32(sizeF.Width + hPad);
                    if (sizeF.Height > imageSize.Height)
                    {
                        h = Convert.ToInt32(sizeF.Height + vPad);
                    }
                    else
                    {
                        h = Convert.ToInt32((Convert.ToInt32(imageSize.Height) + vPad));
                    }
                }
                else
                {
                    // Top, Bottom, and any orientation other than Left or Right, stack image and
                    // text, so the image height and gap add to vPad and the width is the larger of
                    // text and image.
                    int hPad = BORDERPAD + Padding.Left + Padding.Right;
                    int vPad = BORDERPAD + Padding.Top + Padding.Bottom + imageSize.Height + _padBetween;
                    if (sizeF.Width > imageSize.Width)
                    {
                        w = Convert.ToInt32(sizeF.Width + hPad);
                    }
                    else
                    {
                        w = Convert.ToInt32((Convert.ToInt32(imageSize.Width) + hPad));
                    }
                    h = Convert.ToInt32(sizeF.Height + vPad);
                }
                // setting the size calls OnPaint again so we need to resize and repaint
                if (w != Width | h != Height)
                {
                    // Setting Width and Height triggers OnResize and ResizeRedraw; on the next
                    // paint the sizes already match, so the loop stops.
                    Width = w;
                    Height = h;
                    Invalidate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Space or Enter raises Click like a mouse click, and SuppressKeyPress stops the key from
        /// reaching KeyPress handling.
        /// </summary>
        private void ButtonCtrl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)System.Windows.Forms.Keys.Space:
                case (int)System.Windows.Forms.Keys.Enter:
                    OnClick(new EventArgs());
                    e.SuppressKeyPress = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base class release
        /// the window.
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
        /// Sets the designer defaults: transparent background, a 141 by 23 size, and the KeyDown
        /// handler that turns Space and Enter into clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ButtonCtrl";
            this.Size = new System.Drawing.Size(141, 23);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ButtonCtrl_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
