using System.Drawing;

namespace ZaldeTia
{
    /// <summary>
    /// The six shades Render.DrawButton paints a button with: the outer fill and its centre
    /// highlight, the outer and inner borders, and the gloss strip from top (north) to bottom
    /// (south). Tools.GenerateButtonColors1/2 derive them from one base colour.
    /// </summary>
    public class ButtonColors
    {
        public Color BgOut;
        public Color BgCenter;
        public Color BorderOut;
        public Color BorderIn;
        public Color GlossyNorth;
        public Color GlossySouth;
    }
}
