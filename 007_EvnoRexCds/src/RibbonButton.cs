/*
 * Presets a ribbon button's look on the ZaldeTia ButtonCtrl base: colours for each state, font,
 * bottom image placement, padding and a 47 by 67 size. Each preset is a plain assignment that can
 * be overridden after construction.
 */
namespace EvnoRex.Cds {
    using System.Drawing;

    using ZaldeTia;

    public class RibbonButton : ButtonCtrl {
        public RibbonButton() {
            this.AlwaysShowBorder = false;

            this.BackColor = Color.Transparent;
            this.Checked = false;
            this.ColorChecked = Color.FromArgb(248, 102, 1);
            this.ColorCheckedSelected = Color.FromArgb(249, 170, 69);
            this.ColorDisabled = Color.FromArgb(224, 228, 232);
            this.ColorNormal = Color.FromArgb(193, 213, 240);
            this.ColorPressed = Color.FromArgb(247, 143, 44);
            this.ColorSelected = Color.FromArgb(255, 214, 69);
            // Two FontStyle enums are in scope, so each one is qualified. This System.Drawing font
            // is Regular, while the next line sets the base control's own FontStyle to Bold.
            this.Font = new Font("DejaVu Sans Condensed", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.FontStyle = ZaldeTia.FontStyle.Bold;
            this.ForeColorShadow = Color.Transparent;
            this.ImageOrientation = Orientation.Bottom;
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.PaddingBetween = 0;
            this.Size = new Size(47, 67);
            this.TextLabel = "TextLabel";
            this.TextAlignment = ContentAlignment.MiddleCenter;
            this.TextDirection = RotateFlipType.RotateNoneFlipNone;
        }

        private void InitializeComponent() {
            this.SuspendLayout();

            // 
            // RibbonButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.Font = new Font("DejaVu Sans Condensed", 8F);
            this.Name = "RibbonButton";
            this.ResumeLayout(false);
        }
    }
} // namespace EvnoRex.Cds
