/*
 * A custom-drawn WinForms container panel. It paints a rounded gradient box with borders, an
 * optional drop shadow and gloss, and an optional group title shown either as a raised tab above
 * the box or as a bar along its bottom. Property setters store their value and call Invalidate;
 * when a value affects geometry they first call calculateRectangles, which caches every layout
 * rectangle that OnPaint and the mouse handlers later read. Mouse handlers track hover in
 * _selected and the tab's button state, which chooses the colour set from buildButtonColors and
 * raises GroupTitleClick on a left-button release after a press. Mouse enter and leave events from
 * child controls are forwarded to the panel's own handlers, so hover is kept while the pointer is
 * over a child.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZaldeTia
{
    /// <summary>
    /// ParentControlDesigner lets other controls be dropped into this panel on the design surface.
    /// </summary>
    [Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    public class PanelCtrl : UserControl
    {
        #region Events

        /// <summary>
        /// Raised only from OnMouseUp, after a left-button press on the raised tab, and only while
        /// the tab's hover highlight is on.
        /// </summary>
        public event GroupTitleClickEventHandler GroupTitleClick;
        /// <summary>
        /// x and y are computed from the tab layout settings in OnMouseUp, not taken from the mouse
        /// position.
        /// </summary>
        public delegate void GroupTitleClickEventHandler(object o, int x, int y);

        #endregion

        #region Fields

        /// <summary>
        /// Inner fill area of the main box; the gradient, the hover fill and the gloss are drawn
        /// into it.
        /// </summary>
        private Rectangle _panelRecContents;
        /// <summary>
        /// Outline of the main box; the panel drop shadow is drawn from this rectangle too.
        /// </summary>
        private Rectangle _panelRecDarkBorder;
        /// <summary>
        /// Same box moved one pixel right and down; it is drawn only when the panel has no drop
        /// shadow.
        /// </summary>
        private Rectangle _panelRecLightBorder;
        private Rectangle _groupTitleRecDarkBorder;
        private Rectangle _groupTitleRecLightBorder;
        /// <summary>
        /// Tab rectangle one pixel wider and taller than the dark border; used for the button-state
        /// fill and for partial repaints.
        /// </summary>
        private Rectangle _groupTitleRecSelectedBorder;
        /// <summary>
        /// Text area of the tab or bottom bar, inset from the dark border by GroupTitlePadding.
        /// </summary>
        private Rectangle _groupTitleRecStringArea;
        /// <summary>
        /// Right edge of the tab, which is the indent plus the width, or the measured width when
        /// auto-sizing; isMouseOnTitle reads it.
        /// </summary>
        private int _currentGroupTitleWidth;
        /// <summary>
        /// True while the pointer is over the panel or over one of its children; set in
        /// OnMouseEnter and cleared in OnMouseLeave.
        /// </summary>
        private bool _selected;
        private bool _highlight;
        private bool _showGroupTitleOnly;
        /// <summary>
        /// Panel drop shadow depth in pixels, 0 to 14; 0 draws a light border instead of a shadow.
        /// </summary>
        private int _dropShadow;
        private ShadowCorner _dropShadowCorner;
        private GroupTitleType _groupTitleType;
        private bool _groupTitleHighlight;
        private bool _groupTitleAutoSize;
        /// <summary>
        /// Normal, Selected (hovered) or Pressed, as set by the mouse handlers; any other value is
        /// never assigned here.
        /// </summary>
        private ButtonState _groupTitleButtonState;
        private ShadowCorner _groupTitleDropShadowCorner;
        private bool _displayBackground = true;
        private bool _displayGloss = true;
        private int _cornerRadius = 3;
        private bool _dropShadowDiffuse = true;
        private string _groupTitle = "";
        private bool _groupTitleDisplayGloss = true;
        private int _groupTitleWidth = 50;
        private int _groupTitleIndent = 5;
        private int _groupTitleDropDepth = 5;
        private int _groupTitleCornerRadius = 3;
        private bool _groupTitleDropShadowDiffuse = true;
        /// <summary>
        /// Defaults to a left inset of 2 and a bottom inset of 2.
        /// </summary>
        private Padding _groupTitlePadding = new Padding(2, 0, 0, 2);
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Used only by DisplayRectangle to inset where child controls are laid out.
        /// </summary>
        private Padding _paddingClient = new Padding(6, 6, 6, 6);
        /// <summary>
        /// Translucent fill (alpha 102 of 255) that replaces the gradient while the panel is
        /// hovered with HighlightOnHover on.
        /// </summary>
        private Color _panelBackgroundSelected = System.Drawing.Color.FromArgb(102, ZaldeTia.Tools.FromHex("#E8FFFD"));
        private Color _panelLightBorder = System.Drawing.Color.FromArgb(102, ZaldeTia.Tools.FromHex("#FFFFFF"));
        private Color _panelDarkBorder = System.Drawing.Color.FromArgb(51, ZaldeTia.Tools.FromHex("#15428B"));
        private Color _panelDropShadow = System.Drawing.Color.FromArgb(50, ZaldeTia.Tools.FromHex("#15428B"));
        private Color _groupTitleLightBorder = System.Drawing.Color.FromArgb(102, ZaldeTia.Tools.FromHex("#FFFFFF"));
        private Color _groupTitleDarkBorder = System.Drawing.Color.FromArgb(51, ZaldeTia.Tools.FromHex("#15428B"));
        private Color _groupTitleDropShadow = System.Drawing.Color.FromArgb(75, ZaldeTia.Tools.FromHex("#15428B"));
        /// <summary>
        /// Panel gradient colours: the first runs from a quarter of the way down, the second
        /// reaches full strength near the bottom.
        /// </summary>
        private Color _panelBg1 = ZaldeTia.Tools.FromHex("#C8D9ED");
        private Color _panelBg2 = ZaldeTia.Tools.FromHex("#E7F2FF");
        private Color _groupTitleBg1 = ZaldeTia.Tools.FromHex("#C8D9ED");
        private Color _groupTitleBg2 = ZaldeTia.Tools.FromHex("#E7F2FF");
        /// <summary>
        /// Six colours for each tab button state; the matching GroupTitleColor setter overwrites
        /// all six at once.
        /// </summary>
        private Color _buttonNormalBgOut = ZaldeTia.Tools.FromHex("#C1D5F1");
        private Color _buttonNormalBgCenter = ZaldeTia.Tools.FromHex("#CFE0F7");
        private Color _buttonNormalBorderOut = ZaldeTia.Tools.FromHex("#B9D0ED");
        private Color _buttonNormalBorderIn = ZaldeTia.Tools.FromHex("#E3EDFB");
        private Color _buttonNormalGlossyNorth = ZaldeTia.Tools.FromHex("#DEEBFE");
        private Color _buttonNormalGlossySouth = ZaldeTia.Tools.FromHex("#CBDEF6");
        private Color _buttonDisabledBgOut = ZaldeTia.Tools.FromHex("#E0E4E8");
        private Color _buttonDisabledBgCenter = ZaldeTia.Tools.FromHex("#E8EBEF");
        private Color _buttonDisabledBorderOut = ZaldeTia.Tools.FromHex("#C5D1DE");
        private Color _buttonDisabledBorderIn = ZaldeTia.Tools.FromHex("#F1F3F5");
        private Color _buttonDisabledGlossyNorth = ZaldeTia.Tools.FromHex("#F0F3F6");
        private Color _buttonDisabledGlossySouth = ZaldeTia.Tools.FromHex("#EAEDF1");
        private Color _buttonSelectedBgOut = ZaldeTia.Tools.FromHex("#FFD646");
        private Color _buttonSelectedBgCenter = ZaldeTia.Tools.FromHex("#FFEAAC");
        private Color _buttonSelectedBorderOut = ZaldeTia.Tools.FromHex("#C2A978");
        private Color _buttonSelectedBorderIn = ZaldeTia.Tools.FromHex("#FFF2C7");
        private Color _buttonSelectedGlossyNorth = ZaldeTia.Tools.FromHex("#FFFDDB");
        private Color _buttonSelectedGlossySouth = ZaldeTia.Tools.FromHex("#FFE793");
        private Color _buttonPressedBgOut = ZaldeTia.Tools.FromHex("#F88F2C");
        private Color _buttonPressedBgCenter = ZaldeTia.Tools.FromHex("#FDF1B0");
        private Color _buttonPressedBorderOut = ZaldeTia.Tools.FromHex("#8E8165");
        private Color _buttonPressedBorderIn = ZaldeTia.Tools.FromHex("#F9C65A");
        private Color _buttonPressedGlossyNorth = ZaldeTia.Tools.FromHex("#FDD5A8");
        private Color _buttonPressedGlossySouth = ZaldeTia.Tools.FromHex("#FBB062");
        private Color _buttonCheckedSelectedBgOut = ZaldeTia.Tools.FromHex("#F9AA45");
        private Color _buttonCheckedSelectedBgCenter = ZaldeTia.Tools.FromHex("#FDEA9D");
        private Color _buttonCheckedSelectedBorderOut = ZaldeTia.Tools.FromHex("#8E8165");
        private Color _buttonCheckedSelectedBorderIn = ZaldeTia.Tools.FromHex("#F9C65A");
        private Color _buttonCheckedSelectedGlossyNorth = ZaldeTia.Tools.FromHex("#F8DBB7");
        private Color _buttonCheckedSelectedGlossySouth = ZaldeTia.Tools.FromHex("#FED18E");
        private Color _buttonCheckedBgOut = ZaldeTia.Tools.FromHex("#F96601");
        private Color _buttonCheckedBgCenter = ZaldeTia.Tools.FromHex("#FDA649");
        private Color _buttonCheckedBorderOut = ZaldeTia.Tools.FromHex("#8E3010");
        private Color _buttonCheckedBorderIn = ZaldeTia.Tools.FromHex("#F98106");
        private Color _buttonCheckedGlossyNorth = ZaldeTia.Tools.FromHex("#F89772");
        private Color _buttonCheckedGlossySouth = ZaldeTia.Tools.FromHex("#FE903A");

        #endregion

        #region Properties

        /// <summary>
        /// When on, hovering repaints the whole control and swaps the gradient for the translucent
        /// selected fill.
        /// </summary>
        public bool HighlightOnHover
        {
            get { return _highlight; }
            set { _highlight = value; Invalidate(); }
        }

        /// <summary>
        /// Turns off the gradient of the main box and of the raised tab; borders, shadows and text
        /// are still drawn.
        /// </summary>
        public bool DisplayBackground
        {
            get { return _displayBackground; }
            set { _displayBackground = value; Invalidate(); }
        }

        /// <summary>
        /// Gloss on the main box only; the tab has its own GroupTitleDisplayGloss.
        /// </summary>
        public bool DisplayGloss
        {
            get { return _displayGloss; }
            set { _displayGloss = value; Invalidate(); }
        }

        /// <summary>
        /// Skips painting the main box but not the tab or bar; the layout still reserves the same
        /// space.
        /// </summary>
        public bool ShowGroupTitleOnly
        {
            get { return _showGroupTitleOnly; }
            set { _showGroupTitleOnly = value; Invalidate(); }
        }

        public int PanelDropShadowDepth
        {
            get { return _dropShadow; }
            // Values outside 0 to 14 are ignored with no error.
            set { if (value > -1 && value < 15) { _dropShadow = value; calculateRectangles(); Invalidate(); } }
        }

        public int PanelCornerRadius
        {
            get { return _cornerRadius; }
            // Accepts 0 up to less than half of the current Width; other values are ignored.
            set { if (value > -1 && value < (this.Width / 2)) { _cornerRadius = value; calculateRectangles(); Invalidate(); } }
        }

        public Color PanelDropShadow
        {
            get { return _panelDropShadow; }
            set { _panelDropShadow = value; Invalidate(); }
        }

        public bool PanelDropShadowDiffuseEdge
        {
            get { return _dropShadowDiffuse; }
            set { _dropShadowDiffuse = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// Side the shadow falls on; calculateRectangles moves the box away from it by depth plus
        /// one pixel.
        /// </summary>
        public ShadowCorner PanelDropShadowCorner
        {
            get { return _dropShadowCorner; }
            set { _dropShadowCorner = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// Each of the four sides must be between 1 and 15; if any side is out of range, the whole
        /// value is ignored.
        /// </summary>
        public Padding PaddingClientArea
        {
            get { return _paddingClient; }
            set
            {
                // Example: Padding(6,6,6,6) is accepted, while Padding(0,6,6,6) is rejected
                // because Left is 0.
                if (value.Left > 0 && value.Left < 16 &&
                    value.Right > 0 && value.Right < 16 &&
                    value.Top > 0 && value.Top < 16 &&
                    value.Bottom > 0 && value.Bottom < 16)
                {
                    _paddingClient = value; calculateRectangles(); Invalidate();
                }
            }
        }

        public Color PanelBgColor1
        {
            get { return _panelBg1; }
            set { _panelBg1 = value; Invalidate(); }
        }

        public Color PanelBgColor2
        {
            get { return _panelBg2; }
            set { _panelBg2 = value; Invalidate(); }
        }

        /// <summary>
        /// Alignment of the title text in both the raised-tab and the bottom-bar layouts.
        /// </summary>
        public ContentAlignment GroupTitleTextAlignment
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }

        /// <summary>
        /// Changes the tab geometry and also the area DisplayRectangle reserves for the title.
        /// </summary>
        public GroupTitleType GroupTitleDisplayType
        {
            get { return _groupTitleType; }
            set { _groupTitleType = value; calculateRectangles(); Invalidate(); }
        }

        public Padding GroupTitlePadding
        {
            get { return _groupTitlePadding; }
            set { _groupTitlePadding = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// When on, calculateRectangles measures the title text and ignores GroupTitleWidth.
        /// </summary>
        public bool GroupTitleAutoSize
        {
            get { return _groupTitleAutoSize; }
            set { _groupTitleAutoSize = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// Resets the tab state to Normal, so a Pressed or Selected look is not left behind when
        /// the highlight is switched.
        /// </summary>
        public bool GroupTitleHighlightOnHover
        {
            get { return _groupTitleHighlight; }
            set { _groupTitleHighlight = value; _groupTitleButtonState = ButtonState.Normal; Invalidate(); }
        }

        public bool GroupTitleDisplayGloss
        {
            get { return _groupTitleDisplayGloss; }
            set { _groupTitleDisplayGloss = value; Invalidate(); }
        }

        /// <summary>
        /// An empty string hides the tab or bar and removes the 14 pixels DisplayRectangle would
        /// reserve for it.
        /// </summary>
        public string GroupTitle
        {
            get { return _groupTitle; }
            set { _groupTitle = value; calculateRectangles(); Invalidate(); }
        }

        public int GroupTitleWidth
        {
            get { return _groupTitleWidth; }
            // Must be over 10 and less than Width minus the indent; for example, Width 200 with
            // indent 5 accepts 11 to 194.
            set { if (value > 10 && value < (this.Width - GroupTitleIndent)) { _groupTitleWidth = value; calculateRectangles(); Invalidate(); } }
        }

        public int GroupTitleIndent
        {
            get { return _groupTitleIndent; }
            // Checked against the current width, so width plus indent stays inside the control;
            // Width 200 with width 50 accepts 0 to 149.
            set { if (value > -1 && value < (this.Width - GroupTitleWidth)) { _groupTitleIndent = value; calculateRectangles(); Invalidate(); } }
        }

        public int GroupTitleCornerRadius
        {
            get { return _groupTitleCornerRadius; }
            // Accepts 0 up to less than half of the current Width.
            set { if (value > -1 && value < (this.Width / 2)) { _groupTitleCornerRadius = value; calculateRectangles(); Invalidate(); } }
        }

        public bool GroupTitlePanelDropShadowDiffuseEdge
        {
            get { return _groupTitleDropShadowDiffuse; }
            set { _groupTitleDropShadowDiffuse = value; calculateRectangles(); Invalidate(); }
        }

        public ShadowCorner GroupTitlePanelDropShadowCorner
        {
            get { return _groupTitleDropShadowCorner; }
            set { _groupTitleDropShadowCorner = value; calculateRectangles(); Invalidate(); }
        }

        /// <summary>
        /// 0 to 14; with a NorthWest tab shadow this depth also pushes the main box and the tab
        /// down.
        /// </summary>
        public int GroupTitleDropShadowDepth
        {
            get { return _groupTitleDropDepth; }
            set { if (value > -1 && value < 15) { _groupTitleDropDepth = value; calculateRectangles(); Invalidate(); } }
        }

        /// <summary>
        /// The bottom bar is filled with this colour alone; the second colour is used only by the
        /// raised-tab gradient.
        /// </summary>
        public Color GroupTitleBgColor1
        {
            get { return _groupTitleBg1; }
            set { _groupTitleBg1 = value; Invalidate(); }
        }

        public Color GroupTitleBgColor2
        {
            get { return _groupTitleBg2; }
            set { _groupTitleBg2 = value; Invalidate(); }
        }

        public Color GroupTitleDropShadow
        {
            get { return _groupTitleDropShadow; }
            set { _groupTitleDropShadow = value; Invalidate(); }
        }

        /// <summary>
        /// Derives all six Normal shades from one base colour through three HSL offsets; the getter
        /// returns the outer background, which gets zero offsets.
        /// </summary>
        public Color GroupTitleColorNormal
        {
            get { return _buttonNormalBgOut; }
            set
            {
                _buttonNormalBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 25);
                _buttonNormalBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                _buttonNormalBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, -10);
                _buttonNormalBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonNormalGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 27);
                _buttonNormalGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                Invalidate();
            }
        }

        public Color GroupTitleColorDisabled
        {
            get { return _buttonDisabledBgOut; }
            set
            {
                _buttonDisabledBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 25);
                _buttonDisabledBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                _buttonDisabledBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, -10);
                _buttonDisabledBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonDisabledGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 27);
                _buttonDisabledGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                Invalidate();
            }
        }

        /// <summary>
        /// The Selected, Pressed and Checked setters use larger lightness offsets than Normal (45
        /// for the centre, 75 for the upper gloss), giving a brighter centre.
        /// </summary>
        public Color GroupTitleColorSelected
        {
            get { return _buttonSelectedBgOut; }
            set
            {
                _buttonSelectedBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 5, 0, 45);
                _buttonSelectedBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                // Only the selected outer border also applies a -50 offset in the second argument
                // as well as darkening by 75.
                _buttonSelectedBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, -50, -75);
                _buttonSelectedBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonSelectedGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 75);
                _buttonSelectedGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 15);
                Invalidate();
            }
        }

        public Color GroupTitleColorPressed
        {
            get { return _buttonPressedBgOut; }
            set
            {
                _buttonPressedBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 5, 0, 45);
                _buttonPressedBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                _buttonPressedBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, -50);
                _buttonPressedBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonPressedGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 75);
                _buttonPressedGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 15);
                Invalidate();
            }
        }

        public Color GroupTitleColorCheckedSelected
        {
            get { return _buttonCheckedSelectedBgOut; }
            set
            {
                _buttonCheckedSelectedBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 5, 0, 45);
                _buttonCheckedSelectedBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                _buttonCheckedSelectedBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, -50);
                _buttonCheckedSelectedBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonCheckedSelectedGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 75);
                _buttonCheckedSelectedGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 15);
                Invalidate();
            }
        }

        public Color GroupTitleColorChecked
        {
            get { return _buttonCheckedBgOut; }
            set
            {
                _buttonCheckedBgCenter = ZaldeTia.HSLColor.ColorFromHSLModification(value, 5, 0, 45);
                _buttonCheckedBgOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 0);
                _buttonCheckedBorderOut = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, -50);
                _buttonCheckedBorderIn = ZaldeTia.HSLColor.ColorFromHSLModification(value, 2, 0, 30);
                _buttonCheckedGlossyNorth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 75);
                _buttonCheckedGlossySouth = ZaldeTia.HSLColor.ColorFromHSLModification(value, 0, 0, 15);
                Invalidate();
            }
        }

        /// <summary>
        /// Area where child controls are docked and laid out: the client rectangle inset by
        /// PaddingClientArea, and 14 more pixels at the top for a titled raised tab or at the
        /// bottom for a titled bottom bar.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                // Example: 200x100 with padding 6 and a raised tab gives left 6, top 20, right
                // 194, bottom 94.
                if (_groupTitle != "" && _groupTitleType == GroupTitleType.RaisedTab)
                    return System.Drawing.Rectangle.FromLTRB(_paddingClient.Left, _paddingClient.Top + 14, this.Width - _paddingClient.Right, this.Height - _paddingClient.Bottom);
                if (_groupTitle != "" && _groupTitleType == GroupTitleType.BottomBar)
                    return System.Drawing.Rectangle.FromLTRB(_paddingClient.Left, _paddingClient.Top, this.Width - _paddingClient.Right, this.Height - _paddingClient.Bottom - 14);
                return System.Drawing.Rectangle.FromLTRB(_paddingClient.Left, _paddingClient.Top, this.Width - _paddingClient.Right, this.Height - _paddingClient.Bottom);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// User painting with double buffering and repaint on resize; ContainerControl lets the
        /// panel host children, and transparent BackColor is allowed.
        /// </summary>
        public PanelCtrl()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
        }

        #endregion

        #region Control Overrides

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Painting order sets the layering: panel fill, borders, hover fill, shadow and gloss
        /// first, then the tab or bar on top. Every shape comes from the rectangles cached by
        /// calculateRectangles.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // An empty clip region means there is nothing to repaint.
            if (e.ClipRectangle.IsEmpty) return;
            //=== Paint main box ======================
            if (!_showGroupTitleOnly)
            {
                //--- background ---
                if (_displayBackground)
                {
                    // The gradient is skipped only while hovered with HighlightOnHover on, because
                    // the selected fill takes its place. Example: contents Top 9, Height 80 gives
                    // gradient points at y 29 and 81.
                    if (!_selected | !_highlight)
                        ZaldeTia.Render.DrawLinearGradient(e.Graphics, _panelRecContents, new Point(0, _panelRecContents.Top + (int)((double)_panelRecContents.Height * 0.25)), new Point(0, _panelRecContents.Bottom - (int)((double)_panelRecContents.Height * 0.1)), _panelBg1, _panelBg2, _cornerRadius);
                }
                //--- dark border ---
                ZaldeTia.Render.DrawPanel(e.Graphics, _panelRecDarkBorder, _panelDarkBorder, false, _cornerRadius);
                //--- light border ---
                //right & bottom light border if no drop shadow
                if (_dropShadow == 0) ZaldeTia.Render.DrawPanel(e.Graphics, _panelRecLightBorder, _panelLightBorder, false, _cornerRadius);
                //--- selected border highlight ---
                if (_highlight & _selected) ZaldeTia.Render.DrawPanel(e.Graphics, _panelRecContents, _panelBackgroundSelected, true, _cornerRadius);
                //--- drop shadow ---
                if (_dropShadow > 0)
                {
                    // The shadow is drawn from the dark-border rectangle, outside the area that
                    // calculateRectangles moved away from the shadow corner.
                    ZaldeTia.Render.DrawPanelDropShadow(e.Graphics, _panelRecDarkBorder, _panelDropShadow, _dropShadowCorner, _dropShadow, _cornerRadius, _dropShadowDiffuse);
                }
                //--- Gloss ---
                if (_displayGloss)
                {
                    // 0.25 is passed to the gloss helper for the main box; the raised tab uses the
                    // same value.
                    ZaldeTia.Render.DrawGlossOnPanel(e.Graphics, _panelRecContents, 0.25, _cornerRadius);
                }
            }
            //=== Group Tab ========================================
            if (GroupTitle != "")
            {
                // The raised tab sits in the top margin that calculateRectangles left above the
                // main box, so it is drawn after the box.
                if (GroupTitleDisplayType == GroupTitleType.RaisedTab)
                {
                    //--- background ---
                    if (_displayBackground)
                    {
                        // The tab gradient is repainted only when the tab lies inside the clip
                        // region, which keeps partial tab invalidations cheap.
                        if (_groupTitleRecDarkBorder.IntersectsWith(e.ClipRectangle))
                            ZaldeTia.Render.DrawLinearGradient(e.Graphics, _groupTitleRecDarkBorder, new Point(0, _groupTitleRecDarkBorder.Top), new Point(0, _groupTitleRecDarkBorder.Bottom), _groupTitleBg1, _groupTitleBg2);
                    }
                    //--- dark border ---
                    ZaldeTia.Render.DrawPanel(e.Graphics, _groupTitleRecDarkBorder, _groupTitleDarkBorder, false, _groupTitleCornerRadius);
                    //--- light border ---
                    //right & bottom light border if no drop shadow
                    if (_groupTitleDropDepth == 0 & !GroupTitleHighlightOnHover) ZaldeTia.Render.DrawPanel(e.Graphics, _groupTitleRecLightBorder, _groupTitleLightBorder, false, _groupTitleCornerRadius);
                    //--- Button state border highlight ---
                    if (_groupTitleHighlight && _groupTitleButtonState != ButtonState.Normal) ZaldeTia.Render.DrawButton(e.Graphics, _groupTitleRecSelectedBorder, buildButtonColors(), _groupTitleCornerRadius);
                    //--- drop shadow ---
                    if (_groupTitleDropDepth > 0)
                    {
                        // Tab shadow, controlled by its own depth, corner and diffuse settings,
                        // separate from the panel's.
                        ZaldeTia.Render.DrawPanelDropShadow(e.Graphics, _groupTitleRecDarkBorder, _groupTitleDropShadow, _groupTitleDropShadowCorner, _groupTitleDropDepth, _groupTitleCornerRadius, _groupTitleDropShadowDiffuse);
                    }
                    //--- group title text ---
                    ZaldeTia.Render.DrawString(e.Graphics, _groupTitleRecStringArea, GroupTitle, this.ForeColor, this.Font, _textAlign);
                    //--- gloss ---
                    if (_groupTitleDisplayGloss)
                    {
                        // Gloss comes after the text, so it lies over the title.
                        ZaldeTia.Render.DrawGlossOnPanel(e.Graphics, _groupTitleRecDarkBorder, 0.25, _groupTitleCornerRadius);
                    }
                }
                else if (GroupTitleDisplayType == GroupTitleType.BottomBar)
                {
                    // The bar fill is drawn only when the text area is in the clip region; the
                    // text itself is drawn every time.
                    if (_groupTitleRecStringArea.IntersectsWith(e.ClipRectangle))
                    {
                        // The path is rounded only on its south corners, using the panel's corner
                        // radius, and is disposed after use.
                        using (System.Drawing.Drawing2D.GraphicsPath groupRect = ZaldeTia.Tools.RoundRectangle(_groupTitleRecDarkBorder, _cornerRadius, ZaldeTia.Corners.South))
                        {
                            // While hovered with the title highlight on, the bar gets a
                            // half-transparent (alpha 125) version of its colour.
                            if (_selected && _groupTitleHighlight)
                                ZaldeTia.Render.DrawPanel(e.Graphics, groupRect, Color.FromArgb(125, _groupTitleBg1), true);
                            else
                                ZaldeTia.Render.DrawPanel(e.Graphics, groupRect, _groupTitleBg1, true);
                        }
                    }
                    ZaldeTia.Render.DrawString(e.Graphics, _groupTitleRecStringArea, GroupTitle, this.ForeColor, this.Font, _textAlign);
                }

            }
        }

        /// <summary>
        /// Rectangles are recomputed before the base call, so the Resize event and the ResizeRedraw
        /// repaint already see the new geometry.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            calculateRectangles();
            base.OnResize(e);
        }

        /// <summary>
        /// A left press on a titled raised tab with hover highlight enters Pressed and returns
        /// without calling the base method, so no MouseDown event is raised for tab presses.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_groupTitle != "" & GroupTitleDisplayType == GroupTitleType.RaisedTab & GroupTitleHighlightOnHover & (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (isMouseOnTitle(e.Location))
                {
                    _groupTitleButtonState = ButtonState.Pressed;
                    Invalidate();
                    return;
                }
                base.OnMouseDown(e);
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Only a left release while Pressed counts as a click. The state goes back to Normal
        /// whether or not anyone handles GroupTitleClick, and the base method always runs.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_groupTitleButtonState == ButtonState.Pressed & (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (GroupTitleClick != null)
                {
                    // y is 15 plus the NorthWest tab shadow depth (2 more without a diffuse edge)
                    // plus the vertical title padding. Example: depth 5, diffuse edge, padding
                    // (2,0,0,2) gives 15+5+0+2 = 22; indent 5 gives x 6.
                    int y = 15;
                    if (GroupTitlePanelDropShadowCorner == ShadowCorner.NorthWest)
                    {
                        y += GroupTitleDropShadowDepth;
                        if (!GroupTitlePanelDropShadowDiffuseEdge & GroupTitleDropShadowDepth > 0) y += 2;
                    }
                    y += GroupTitlePadding.Top;
                    y += GroupTitlePadding.Bottom;
                    GroupTitleClick.Invoke(this, GroupTitleIndent + 1, y);
                }
                _groupTitleButtonState = ButtonState.Normal;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Tracks the tab state while the pointer moves. With the left button held, being over the
        /// tab means Pressed and leaving it means Normal, so dragging off cancels the click;
        /// without the button, over the tab means Selected. Entering a state repaints only the tab;
        /// returning to Normal repaints everything.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_groupTitle != "" & GroupTitleDisplayType == GroupTitleType.RaisedTab)
            {
                if (GroupTitleHighlightOnHover)
                {
                    //--- Group Title Raised Tab Button State ---
                    //if over title bar
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        if (isMouseOnTitle(e.Location))
                        {
                            if (_groupTitleButtonState != ButtonState.Pressed)
                            {
                                _groupTitleButtonState = ButtonState.Pressed;
                                Invalidate(_groupTitleRecSelectedBorder);
                            }
                        }
                        else if (_groupTitleButtonState != ButtonState.Normal)
                        {
                            _groupTitleButtonState = ButtonState.Normal;
                            Invalidate();
                        }
                    }
                    else
                    {
                        if (isMouseOnTitle(e.Location))
                        {
                            if (_groupTitleButtonState != ButtonState.Selected)
                            {
                                _groupTitleButtonState = ButtonState.Selected;
                                Invalidate(_groupTitleRecSelectedBorder);
                            }
                        }
                        else if (_groupTitleButtonState != ButtonState.Normal)
                        {
                            _groupTitleButtonState = ButtonState.Normal;
                            Invalidate();
                        }
                    }
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Repaints only what hover changes: the whole control when HighlightOnHover is on,
        /// otherwise just the bar or tab rectangle when the title highlight is on.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            _selected = true;
            if (HighlightOnHover) Invalidate();
            else if (GroupTitleHighlightOnHover & GroupTitleDisplayType == GroupTitleType.BottomBar)
            {
                Invalidate(_groupTitleRecDarkBorder);
            }
            else if (GroupTitleHighlightOnHover & GroupTitleDisplayType == GroupTitleType.RaisedTab)
            {
                Invalidate(_groupTitleRecSelectedBorder);
            }
            // A null argument means the call was forwarded from a child, so the base method is
            // skipped and the panel's MouseEnter event is not raised.
            if (e != null) base.OnMouseEnter(e);
        }

        /// <summary>
        /// Runs only if something is in a hover state. Hover is cleared only when the cursor is
        /// really outside the client area, so moving from the panel onto a child keeps it; the tab
        /// state is always reset.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (_selected | _groupTitleButtonState != ButtonState.Normal)
            {
                // Cursor.Position is in screen coordinates, so it is converted to client
                // coordinates before the containment test.
                if (!ClientRectangle.Contains(PointToClient(Cursor.Position))) _selected = false;
                _groupTitleButtonState = ButtonState.Normal;
                if (HighlightOnHover) Invalidate();
                else if (GroupTitleHighlightOnHover & GroupTitleDisplayType == GroupTitleType.BottomBar)
                {
                    Invalidate(_groupTitleRecDarkBorder);
                }
                else if (GroupTitleHighlightOnHover & GroupTitleDisplayType == GroupTitleType.RaisedTab)
                {
                    Invalidate(_groupTitleRecSelectedBorder);
                }
            }
            if (e != null) base.OnMouseLeave(e);
        }

        /// <summary>
        /// Each added child reports its mouse enter and leave to the panel, so hover and highlight
        /// follow the pointer over children too.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.MouseEnter += new EventHandler(Control_MouseEnter);
            e.Control.MouseLeave += new EventHandler(Control_MouseLeave);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // Removal works with new delegate instances because delegates compare equal by target
            // and method.
            e.Control.MouseEnter -= new EventHandler(Control_MouseEnter);
            e.Control.MouseLeave -= new EventHandler(Control_MouseLeave);
            base.OnControlRemoved(e);
        }

        /// <summary>
        /// Forwarded with null so OnMouseLeave updates state but does not raise the panel's
        /// MouseLeave event.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(null);
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(null);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills every cached rectangle from the current size, shadow, corner and title settings.
        /// Any setter that changes geometry, and OnResize, must call it before painting, since
        /// OnPaint reads only these fields.
        /// </summary>
        private void calculateRectangles()
        {
            int topMargin = 0;
            //--- if group title displayed ---
            if (GroupTitle != "" & GroupTitleDisplayType == GroupTitleType.RaisedTab)
            {
                // A titled raised tab pushes the main box down 8 pixels, plus the tab shadow depth
                // when that shadow falls NorthWest.
                topMargin = 8;
                if (_groupTitleDropDepth > 0 & _groupTitleDropShadowCorner == ShadowCorner.NorthWest)
                    topMargin = topMargin + _groupTitleDropDepth;
            }
            // One more than the depth, so a depth of 0 still leaves one pixel for the light
            // border.
            int shadow = _dropShadow + 1;
            //--- panel rectangles ---
            if (PanelDropShadowCorner == ShadowCorner.SouthEast)
            {
                // Example for SouthEast at 200x100, depth 0, no title: contents (1,1)-(198,98),
                // dark border (0,0)-(198,98), light border (1,1)-(199,99).
                _panelRecContents = System.Drawing.Rectangle.FromLTRB(1, topMargin + 1, this.Width - 1 - shadow, this.Height - 1 - shadow);
                _panelRecDarkBorder = System.Drawing.Rectangle.FromLTRB(0, topMargin, this.Width - 1 - shadow, this.Height - 1 - shadow);
                _panelRecLightBorder = System.Drawing.Rectangle.FromLTRB(1, topMargin + 1, this.Width - shadow, this.Height - shadow);
            }
            else if (PanelDropShadowCorner == ShadowCorner.NorthWest)
            {
                _panelRecContents = System.Drawing.Rectangle.FromLTRB(1 + shadow, topMargin + 1 + shadow, this.Width - 1, this.Height - 1);
                _panelRecDarkBorder = System.Drawing.Rectangle.FromLTRB(shadow, topMargin + shadow, this.Width - 1, this.Height - 1);
                _panelRecLightBorder = System.Drawing.Rectangle.FromLTRB(1 + shadow, topMargin + 1 + shadow, this.Width, this.Height);
            }
            else if (PanelDropShadowCorner == ShadowCorner.BottomLeft)
            {
                // A shadow corner other than these three leaves the panel rectangles as they were.
                _panelRecContents = System.Drawing.Rectangle.FromLTRB(1 + shadow, topMargin + 1, this.Width - 1, this.Height - 1 - shadow);
                _panelRecDarkBorder = System.Drawing.Rectangle.FromLTRB(shadow, topMargin, this.Width - 1, this.Height - 1 - shadow);
                _panelRecLightBorder = System.Drawing.Rectangle.FromLTRB(1 + shadow, topMargin + 1, this.Width, this.Height - shadow);
            }
            //--- group title raised tab rectangles ---
            if (GroupTitleDisplayType == GroupTitleType.RaisedTab)
            {
                //--- group title rectangles ---
                int groupTitleVertJog = 1;
                // A NorthWest tab shadow moves the tab down by its depth, and 2 more pixels when
                // the edge is not diffuse and the depth is positive.
                if (GroupTitlePanelDropShadowCorner == ShadowCorner.NorthWest)
                {
                    groupTitleVertJog += GroupTitleDropShadowDepth;
                    if (!GroupTitlePanelDropShadowDiffuseEdge & GroupTitleDropShadowDepth > 0)
                        groupTitleVertJog = groupTitleVertJog + 2;
                }
                // Right edge of the tab, not its width: the indent plus GroupTitleWidth, or the
                // measured value from autoSize.
                int gTWidth = GroupTitleWidth + GroupTitleIndent;
                if (GroupTitleAutoSize) using (Graphics g = this.CreateGraphics()) gTWidth = autoSize(g);
                _currentGroupTitleWidth = gTWidth;
                // Example: title set, NorthWest tab shadow of depth 5 with a diffuse edge, width
                // 50, indent 5, padding (2,0,0,2) gives topMargin 13, a top of 6, a right edge of
                // 54, and a bottom of 13*2-1+2 = 27.
                _groupTitleRecDarkBorder = System.Drawing.Rectangle.FromLTRB(GroupTitleIndent, groupTitleVertJog, gTWidth - 1, topMargin * 2 - 1 + (GroupTitlePadding.Top + GroupTitlePadding.Bottom));
                _groupTitleRecLightBorder = System.Drawing.Rectangle.FromLTRB(_groupTitleRecDarkBorder.Left + 1, _groupTitleRecDarkBorder.Top + 1, _groupTitleRecDarkBorder.Right + 1, _groupTitleRecDarkBorder.Bottom + 1);
                _groupTitleRecSelectedBorder = System.Drawing.Rectangle.FromLTRB(_groupTitleRecDarkBorder.Left, _groupTitleRecDarkBorder.Top, _groupTitleRecDarkBorder.Right + 1, _groupTitleRecDarkBorder.Bottom + 1);
                // The bottom padding is not subtracted here because it is already included in the
                // tab height.
                _groupTitleRecStringArea = System.Drawing.Rectangle.FromLTRB(_groupTitleRecDarkBorder.Left + GroupTitlePadding.Left, _groupTitleRecDarkBorder.Top + GroupTitlePadding.Top, _groupTitleRecDarkBorder.Right - GroupTitlePadding.Right, _groupTitleRecDarkBorder.Bottom);
            }
            //--- group title bottom bar rectangle(s) ---
            else if (GroupTitleDisplayType == GroupTitleType.BottomBar)
            {
                // The bar is the bottom 14 pixels of the main box's outline, matching the 14
                // pixels DisplayRectangle reserves; its text area is inset on all four sides.
                _groupTitleRecDarkBorder = System.Drawing.Rectangle.FromLTRB(_panelRecDarkBorder.Left, _panelRecDarkBorder.Bottom - 14, _panelRecDarkBorder.Right, _panelRecDarkBorder.Bottom);
                _groupTitleRecStringArea = System.Drawing.Rectangle.FromLTRB(_groupTitleRecDarkBorder.Left + GroupTitlePadding.Left, _groupTitleRecDarkBorder.Top + GroupTitlePadding.Top, _groupTitleRecDarkBorder.Right - GroupTitlePadding.Right, _groupTitleRecDarkBorder.Bottom - GroupTitlePadding.Bottom);
            }
        }

        /// <summary>
        /// Hit test for the raised tab, using the same vertical offset rule as calculateRectangles.
        /// The bottom is fixed at 15 plus the vertical padding rather than the drawn tab bottom.
        /// Example: offset 6, right edge 55, padding (2,0,0,2) gives (5,6)-(54,17); points on the
        /// right and bottom edges fall outside.
        /// </summary>
        private bool isMouseOnTitle(Point cursor)
        {
            int groupTitleVertJog = 1;
            if (GroupTitlePanelDropShadowCorner == ShadowCorner.NorthWest)
            {
                groupTitleVertJog += GroupTitleDropShadowDepth;
                if (!GroupTitlePanelDropShadowDiffuseEdge & GroupTitleDropShadowDepth > 0)
                    groupTitleVertJog = groupTitleVertJog + 2;
            }
            System.Drawing.Rectangle tabRect = System.Drawing.Rectangle.FromLTRB(GroupTitleIndent, groupTitleVertJog, _currentGroupTitleWidth - 1, 15 + GroupTitlePadding.Top + GroupTitlePadding.Bottom);
            if (tabRect.Contains(cursor)) return true;
            return false;
        }

        /// <summary>
        /// Copies the six colours of the current tab state into a new ButtonColors; returns null
        /// when the state is Normal or the control is disabled.
        /// </summary>
        private ButtonColors buildButtonColors()
        {
            ButtonColors buttonColors = null;
            if (this.Enabled)
            {
                if (_groupTitleButtonState == ButtonState.Pressed)
                {
                    buttonColors = new ButtonColors();
                    buttonColors.BgOut = _buttonPressedBgOut;
                    buttonColors.BgCenter = _buttonPressedBgCenter;
                    buttonColors.BorderOut = _buttonPressedBorderOut;
                    buttonColors.BorderIn = _buttonPressedBorderIn;
                    buttonColors.GlossyNorth = _buttonPressedGlossyNorth;
                    buttonColors.GlossySouth = _buttonPressedGlossySouth;
                }
                else if (_groupTitleButtonState == ButtonState.CheckedSelected)
                {
                    buttonColors = new ButtonColors();
                    buttonColors.BgOut = _buttonCheckedSelectedBgOut;
                    buttonColors.BgCenter = _buttonCheckedSelectedBgCenter;
                    buttonColors.BorderOut = _buttonCheckedSelectedBorderOut;
                    buttonColors.BorderIn = _buttonCheckedSelectedBorderIn;
                    buttonColors.GlossyNorth = _buttonCheckedSelectedGlossyNorth;
                    buttonColors.GlossySouth = _buttonCheckedSelectedGlossySouth;
                }
                else if (_groupTitleButtonState == ButtonState.Selected)
                {
                    buttonColors = new ButtonColors();
                    buttonColors.BgOut = _buttonSelectedBgOut;
                    buttonColors.BgCenter = _buttonSelectedBgCenter;
                    buttonColors.BorderOut = _buttonSelectedBorderOut;
                    buttonColors.BorderIn = _buttonSelectedBorderIn;
                    buttonColors.GlossyNorth = _buttonSelectedGlossyNorth;
                    buttonColors.GlossySouth = _buttonSelectedGlossySouth;
                }
                else if (_groupTitleButtonState == ButtonState.Checked)
                {
                    buttonColors = new ButtonColors();
                    buttonColors.BgOut = _buttonCheckedBgOut;
                    buttonColors.BgCenter = _buttonCheckedBgCenter;
                    buttonColors.BorderOut = _buttonCheckedBorderOut;
                    buttonColors.BorderIn = _buttonCheckedBorderIn;
                    buttonColors.GlossyNorth = _buttonCheckedGlossyNorth;
                    buttonColors.GlossySouth = _buttonCheckedGlossySouth;
                }

            }
            return buttonColors;
        }

        /// <summary>
        /// Returns a right edge, not a width: the measured text width plus left and right padding,
        /// the indent and 3 pixels. Example: 40.6 + 2 + 0 + 5 + 3 = 50.6, which Convert.ToInt32
        /// rounds to 51.
        /// </summary>
        private int autoSize(Graphics graphics)
        {
            SizeF sF = graphics.MeasureString(_groupTitle, this.Font);
            int extendedWidth = Convert.ToInt32(sF.Width + GroupTitlePadding.Left + GroupTitlePadding.Right + GroupTitleIndent + 3);
            return extendedWidth;
        }

        #endregion

        #region Design Code

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base control
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the components container that Dispose releases and sets font-based automatic
        /// scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

    }
}
