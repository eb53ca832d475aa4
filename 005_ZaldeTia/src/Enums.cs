using System;

namespace ZaldeTia
{
    /// <summary>
    /// Which corners of a rectangle are rounded. The sides are unions of their two corners.
    /// </summary>
    [Flags]
    public enum Corners
    {
        None = 0,
        NorthWest = 1,
        NorthEast = 2,
        SouthWest = 4,
        SouthEast = 8,
        North = NorthWest | NorthEast,
        South = SouthWest | SouthEast,
        East = NorthEast | SouthEast,
        All = NorthWest | NorthEast | SouthWest | SouthEast
    }

    /// <summary>
    /// The corner a drop shadow falls toward. PanelCtrl lays out SouthEast, NorthWest and
    /// BottomLeft; None means the default corner, so a panel without a shadow is still laid out.
    /// </summary>
    public enum ShadowCorner
    {
        SouthEast = 0,
        BottomRight = SouthEast,
        None = SouthEast,
        NorthWest = 1,
        TopLeft = NorthWest,
        BottomLeft = 2
    }

    /// <summary>
    /// How a PanelCtrl shows its GroupTitle: a tab raised above the top border, or a bar along
    /// the bottom (the ribbon label).
    /// </summary>
    public enum GroupTitleType
    {
        None = 0,
        RaisedTab = 1,
        Normal = RaisedTab,
        Tab = RaisedTab,
        Top = RaisedTab,
        OnTop = RaisedTab,
        BottomBar = 2,
        Bottom = BottomBar,
        Type2 = BottomBar
    }

    /// <summary>
    /// Text effect of the owner-drawn controls. Raised (Shadow, DropShadow) draws ForeColorShadow
    /// one pixel down and right under the text, Engraved the other way round; the rest draw flat
    /// text in the control's Font.
    /// </summary>
    public enum FontStyle
    {
        Normal = 0,
        Raised = 1,
        Shadow = Raised,
        DropShadow = Raised,
        Engraved = 2,
        Bold = 3,
        Custom = 4
    }

    /// <summary>
    /// Where a ButtonCtrl's image sits relative to its text. Horizontal is image then text.
    /// </summary>
    public enum Orientation
    {
        Left = 0,
        Horizontal = Left,
        Right = 1,
        Top = 2,
        Bottom = 3
    }

    public enum ButtonState
    {
        Normal = 0,
        Selected = 1,
        Pressed = 2,
        Checked = 3,
        CheckedSelected = 4
    }
}
