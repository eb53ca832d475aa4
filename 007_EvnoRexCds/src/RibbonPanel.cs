/*
 * Presets a ribbon group panel on the ZaldeTia PanelCtrl base: a glossy gradient background, a
 * group title header with colours for each state and a drop shadow, rounded corners, inner padding
 * and a 156 by 86 default size. The constructor only assigns properties, so any of these values
 * can be overridden after construction.
 */
namespace EvnoRex.Cds {
    using System.Drawing;

    using ZaldeTia;

    public class RibbonPanel : PanelCtrl {
        public RibbonPanel() {
            // Anchored to the top, bottom and left but not the right, the panel grows and shrinks
            // in height with its container, while its width and left offset stay fixed.
            this.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                 | System.Windows.Forms.AnchorStyles.Left)));

            this.BackColor = Color.Transparent;
            this.DisplayBackground = true;
            this.DisplayGloss = true;
            this.Font = new Font(
                "Liberation Sans",
                8.5F,
                System.Drawing.FontStyle.Bold,
                GraphicsUnit.Point,
                ((byte) (0))
                );
            this.ForeColor = Color.FromArgb(40, 74, 170);
            this.GroupTitle = "SetVia .GroupTitle";
            this.GroupTitleAutoSize = false;
            this.GroupTitleBgColor1 = Color.FromArgb(194, 217, 240);
            this.GroupTitleBgColor2 = Color.FromArgb(231, 242, 255);
            this.GroupTitleColorChecked = Color.FromArgb(247, 100, 0);
            this.GroupTitleColorCheckedSelected = Color.FromArgb(249, 170, 67);
            this.GroupTitleColorDisabled = Color.FromArgb(224, 228, 232);
            this.GroupTitleColorNormal = Color.FromArgb(141, 176, 187);
            this.GroupTitleColorPressed = Color.FromArgb(246, 143, 44);
            this.GroupTitleColorSelected = Color.FromArgb(255, 214, 65);
            this.GroupTitleCornerRadius = 3;
            this.GroupTitleDisplayGloss = true;
            this.GroupTitleDisplayType = GroupTitleType.Type2;
            // This four-argument FromArgb takes alpha first, so the title shadow is partly
            // transparent. The panel shadow set below uses a lower alpha of 50.
            this.GroupTitleDropShadow = Color.FromArgb(75, 21, 66, 139);
            this.GroupTitleDropShadowDepth = 5;
            this.GroupTitleHighlightOnHover = true;
            this.GroupTitleIndent = 5;

            this.GroupTitlePadding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.None;
            this.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.GroupTitleTextAlignment = ContentAlignment.MiddleCenter;
            this.GroupTitleWidth = 50;
            this.HighlightOnHover = false;
            this.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.PanelBgColor1 = Color.FromArgb(200, 217, 237);
            this.PanelBgColor2 = Color.FromArgb(231, 242, 255);
            this.PanelCornerRadius = 3;
            this.PanelDropShadow = Color.FromArgb(50, 21, 66, 139);
            this.PanelDropShadowCorner = ShadowCorner.None;
            this.PanelDropShadowDepth = 0;
            this.PanelDropShadowDiffuseEdge = true;
            this.ShowGroupTitleOnly = false;
            this.Size = new Size(156, 86);
        }

        /// <summary>
        /// Batches its two assignments between SuspendLayout and ResumeLayout(false). Passing false
        /// resumes layout without forcing the pending layout pass to run at once.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();

            // 
            // RibbonPanel
            // 
            this.Font = new Font("Liberation Sans", 8.25F);
            this.Name = "RibbonPanel";
            this.ResumeLayout(false);
        }
    }
} // namespace EvnoRex.Cds
