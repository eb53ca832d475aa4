using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZaldeTia
{
    /// <summary>
    /// An owner-drawn check box: a small sunken box (lit as a button while hovered or pressed)
    /// with a drawn check mark, and its text beside it. A click toggles Checked and raises
    /// CheckedChanged; setting Checked from code only repaints.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class CheckBoxCtrl : UserControl
    {
        #region Events

        /// <summary>
        /// Raised after a click or the space bar has toggled Checked.
        /// </summary>
        public event CheckedChangedEventHandler CheckedChanged;
        public delegate void CheckedChangedEventHandler(object o);

        #endregion

        #region "private variables"
        private string _textLabel = "CheckBox";
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;
        private Rectangle _RecBox;
        private Rectangle _RecString;
        private bool _checked = false;
        private bool _pressed = false;
        private bool _selected = false;
        private int _checkBoxWidth = 12;
        private int _padBetween = 4;
        private int _padCheckFromWall = 2;
        private bool _checkWithGradient = false;
        private bool _dropShadow = false;
        private bool _entireControlCheckable = true;
        private Color _colorBackground1 = Color.FromArgb(125, Tools.FromHex("#C8D9ED"));
        private Color _colorBackground2 = Color.FromArgb(75, Tools.FromHex("#E7F2FF"));
        private Color _colorDarkBorder = Color.FromArgb(100, Tools.FromHex("#15428B"));
        private Color _colorLightBorder = Color.FromArgb(175, Tools.FromHex("#E7F2FF"));
        private Color _colorCheckFore = Color.FromArgb(200, Tools.FromHex("#8B0000"));
        private Color _colorCheckShadow = Color.FromArgb(100, Tools.FromHex("#969696"));
        private Color _colorDropShadow = Color.FromArgb(75, Tools.FromHex("#15428B"));
        private ButtonColors _buttonSelected = Tools.GenerateButtonColors2(Tools.FromHex("#FFD646"));
        private ButtonColors _buttonPressed = Tools.GenerateButtonColors2(Tools.FromHex("#F88F2C"));
        private System.ComponentModel.IContainer components = null;
        #endregion

        public CheckBoxCtrl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, false);
            calculateRectangles();
        }

        #region "public properties"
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

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Invalidate(); }
        }

        /// <summary>
        /// Side of the square box in pixels.
        /// </summary>
        public int CheckBoxWidth
        {
            get { return _checkBoxWidth; }
            set { _checkBoxWidth = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// Gap between the box and the text.
        /// </summary>
        public int PaddingBetween
        {
            get { return _padBetween; }
            set { _padBetween = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// Gap between the left edge of the control and the box.
        /// </summary>
        public int PaddingCheckFromWall
        {
            get { return _padCheckFromWall; }
            set { _padCheckFromWall = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// The check mark fades along its strokes (Render.DrawCheck) instead of a solid fill.
        /// </summary>
        public bool CheckWithGradient
        {
            get { return _checkWithGradient; }
            set { _checkWithGradient = value; Invalidate(); }
        }

        public bool DropShadow
        {
            get { return _dropShadow; }
            set { _dropShadow = value; Invalidate(); }
        }

        /// <summary>
        /// A click on the text toggles too; off, only a click on the box does.
        /// </summary>
        public bool EntireControlCheckable
        {
            get { return _entireControlCheckable; }
            set { _entireControlCheckable = value; }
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

        public Color ColorCheckFore
        {
            get { return _colorCheckFore; }
            set { _colorCheckFore = value; Invalidate(); }
        }

        public Color ColorCheckShadow
        {
            get { return _colorCheckShadow; }
            set { _colorCheckShadow = value; Invalidate(); }
        }

        public Color ColorDropShadow
        {
            get { return _colorDropShadow; }
            set { _colorDropShadow = value; Invalidate(); }
        }
        #endregion

        #region "#region methods"
        protected override void OnMouseEnter(EventArgs e)
        {
            _selected = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _selected = false;
            _pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && isCheckable(e.Location))
            {
                _pressed = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A press toggles only when it is released over the same checkable area.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_pressed && e.Button == MouseButtons.Left && isCheckable(e.Location))
            {
                toggle();
            }
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnResize(EventArgs e)
        {
            calculateRectangles();
            base.OnResize(e);
        }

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
            if (e.ClipRectangle.IsEmpty) return;
            // if we auto-size and the size changes, the invalidate will be called that will act as an OnPaint
            if (autoSize(e.Graphics)) return;
            #region "draw box"
            if (_dropShadow)
            {
                Render.DrawPanelDropShadow(e.Graphics, _RecBox, _colorDropShadow, ShadowCorner.SouthEast, 2, 1, true);
            }
            if (Enabled && (_pressed || _selected))
            {
                // Hovered and pressed boxes are lit as buttons, as ListBoxCtrl's check cells are.
                Rectangle rButton = Rectangle.FromLTRB(_RecBox.Left, _RecBox.Top, _RecBox.Right + 1, _RecBox.Bottom + 1);
                Render.DrawButton(e.Graphics, rButton, _pressed ? _buttonPressed : _buttonSelected, 1);
            }
            else
            {
                Render.DrawLinearGradient(e.Graphics, _RecBox, new Point(_RecBox.Left, _RecBox.Top), new Point(_RecBox.Right, _RecBox.Bottom), _colorBackground1, _colorBackground2, 1);
                Render.DrawPanel(e.Graphics, _RecBox, _colorDarkBorder, false, 1);
                Rectangle rLight = Rectangle.FromLTRB(_RecBox.Left + 1, _RecBox.Top + 1, _RecBox.Right + 1, _RecBox.Bottom + 1);
                Render.DrawPanel(e.Graphics, rLight, _colorLightBorder, false, 1);
            }
            #endregion
            #region "draw check"
            // The mark is drawn twice: one pixel down and right in the shadow colour, then in
            // place in the fore colour.
            if (_checked)
            {
                Color checkFore = Enabled ? _colorCheckFore : Color.FromArgb(172, 168, 153);
                Rectangle rShadow = Rectangle.FromLTRB(_RecBox.Left + 1, _RecBox.Top + 1, _RecBox.Right + 1, _RecBox.Bottom + 1);
                using (GraphicsPath path = Tools.buildGradientCheck(rShadow, _checkBoxWidth))
                {
                    drawCheck(e.Graphics, path, _colorCheckShadow);
                }
                using (GraphicsPath path = Tools.buildGradientCheck(_RecBox, _checkBoxWidth))
                {
                    drawCheck(e.Graphics, path, checkFore);
                }
            }
            #endregion
            if (!string.IsNullOrEmpty(_textLabel))
            {
                Color foreColor = Enabled ? ForeColor : Color.FromArgb(172, 168, 153);
                Render.DrawString(e.Graphics, _RecString, _textLabel.Replace(@"\n", Environment.NewLine), foreColor, Font, _textAlign);
            }
            if (Focused)
            {
                using (Pen pen = new Pen(Brushes.DarkGray))
                {
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, Rectangle.FromLTRB(_RecString.Left, 0, Width - 1, Height - 1));
                }
            }
        }

        private void drawCheck(Graphics graphics, GraphicsPath path, Color color)
        {
            if (_checkWithGradient)
                Render.DrawCheck(graphics, path, color);
            else
                Render.DrawPanel(graphics, path, color, true);
        }

        private void toggle()
        {
            Checked = !_checked;
            if (CheckedChanged != null) CheckedChanged(this);
        }

        private bool isCheckable(Point p)
        {
            if (_entireControlCheckable) return ClientRectangle.Contains(p);
            return Rectangle.FromLTRB(_RecBox.Left, _RecBox.Top, _RecBox.Right + 1, _RecBox.Bottom + 1).Contains(p);
        }

        private void calculateRectangles()
        {
            // The box is centred vertically, PaddingCheckFromWall in from the left; the text takes
            // the rest of the width after PaddingBetween.
            _RecBox = new Rectangle(_padCheckFromWall, (Height - _checkBoxWidth) / 2, _checkBoxWidth, _checkBoxWidth);
            _RecString = Rectangle.FromLTRB(_RecBox.Right + _padBetween, 0, Width, Height);
        }

        private bool autoSize(Graphics graphics)
        {
            if (AutoSize == true)
            {
                string lbl = string.IsNullOrEmpty(_textLabel) ? " " : _textLabel.Replace(@"\n", Environment.NewLine);
                SizeF sizeF = graphics.MeasureString(lbl, Font);
                int w = Convert.ToInt32(_padCheckFromWall + _checkBoxWidth + _padBetween + sizeF.Width + 2);
                int h = Convert.ToInt32(Math.Max(sizeF.Height, _checkBoxWidth + 2 * _padCheckFromWall) + 3);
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

        private void CheckBoxCtrl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                toggle();
                e.SuppressKeyPress = true;
            }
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
            this.Name = "CheckBoxCtrl";
            this.Size = new System.Drawing.Size(100, 19);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckBoxCtrl_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
