/*
 * Puts the owner-drawn controls on a shown Form and reads what they paint through DrawToBitmap,
 * counting dark pixels in chosen rectangles. Input goes through the controls' own protected
 * handlers by way of small subclasses. The Ctrl modifier is sent as a real X key event through
 * libX11, because the list reads Control.ModifierKeys rather than its event arguments. The HSL
 * test traces hue wrap-around, clamping and alpha on the 240 scale, and how the button palettes
 * derive from a base colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using ZaldeTia;

namespace Tests
{
    /// <summary>
    /// The owner-drawn controls on a real form under Xvfb, and the HSL arithmetic their colours
    /// come from.
    /// </summary>
    public class ZaldeTiaTests
    {
        /// <summary>
        /// Exposes the protected mouse handlers, so a test clicks through the control's own path.
        /// </summary>
        private class ClickableCheckBox : CheckBoxCtrl
        {
            /// <summary>
            /// A down followed by an up at the same point is what toggles the box, as the test at
            /// 456 shows.
            /// </summary>
            public void ClickAt(int x, int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        /// <summary>
        /// ClickRow aims at the middle of a row: row r spans y 22+20r to 42+20r, so row 0 is
        /// clicked at y 32 and row 3 at y 92, always at x 10.
        /// </summary>
        private class ClickableList : ListBoxCtrl
        {
            // Rows start below the 2 px border and the 20 px header, 20 px each.
            public void ClickRow(int row) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 10, 32 + 20 * row, 0)); }
            /// <summary>
            /// Calls OnKeyDown directly, so the key reaches the control whether or not it has
            /// focus.
            /// </summary>
            public void Press(Keys keys) { OnKeyDown(new KeyEventArgs(keys)); }
        }

        private class ClickablePanel : PanelCtrl
        {
            /// <summary>
            /// Only a mouse-down is sent, with no up, which is all the panel test counts.
            /// </summary>
            public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        // Xlib's XKeyEvent, in an XEvent's 192 bytes.
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XKeyEvent { public int type; public IntPtr serial; public int send_event; public IntPtr display, window, root, subwindow, time; public int x, y, x_root, y_root; public uint state, keycode; public int same_screen; }
        /// <summary>
        /// These imports need libX11 and a running X display, which is why the file runs under
        /// Xvfb.
        /// </summary>
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XKeyEvent e);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Presses or releases the left Ctrl key as an X key event on the control's window, so
        /// Control.ModifierKeys reads it as it reads a user's key.
        /// </summary>
        private static void holdCtrl(Control control, bool down)
        {
            // A zero name opens the display named by the DISPLAY environment variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // down picks the event type here and the mask in XSendEvent, so one call covers both
            // press and release; the keycode is looked up for this display.
            XKeyEvent e = new XKeyEvent { type = down ? 2 : 3, display = display, window = control.Handle, keycode = XKeysymToKeycode(display, (IntPtr)0xffe3), same_screen = 1 };
            // Sent straight to the control's own window, without propagation.
            XSendEvent(display, control.Handle, false, (IntPtr)(down ? 1 : 2), ref e);
            XCloseDisplay(display);
            // The event arrives asynchronously, so this loop pumps messages up to 100 times at 20
            // ms (about 2 s) until ModifierKeys agrees with down. If it never agrees, the method
            // returns quietly and the selection assertion shows the failure.
            for (int i = 0; i < 100 && ((Control.ModifierKeys & Keys.Control) != 0) != down; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The control needs a handle and layout on a shown form before DrawToBitmap paints it. The
        /// form is disposed on return, and with it the control, while the caller owns and must
        /// dispose the bitmap.
        /// </summary>
        private static Bitmap drawOnForm(Control control)
        {
            using (Form form = new Form())
            {
                form.ShowInTaskbar = false;
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                Bitmap bmp = new Bitmap(control.Width, control.Height);
                control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
                form.Close();
                return bmp;
            }
        }

        /// <summary>
        /// Pixels a control never painted stay fully transparent in a new Bitmap, so the alpha
        /// check keeps them out of the count. area must lie inside the bitmap or GetPixel throws.
        /// </summary>
        private static int countDark(Bitmap bmp, Rectangle area)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.A > 0 && c.GetBrightness() < 0.5f) n++;
                }
            return n;
        }

        [Fact]
        public void LabelDrawsItsSunkenBoxAndTextBuiltFromNull()
        {
            LabelCtrl label = new LabelCtrl();
            // Starts from null: string concatenation treats null as empty, so the two appends must
            // give exactly "Doe, John".
            label.TextLabel = null;
            label.TextLabel += "Doe, ";
            label.TextLabel += "John";
            label.BorderSunken = true;
            label.ColorBackground1 = Color.FromArgb(236, 244, 255);
            label.ColorBackground2 = Color.FromArgb(236, 244, 255);
            label.ForeColor = Color.Black;
            label.Font = new Font(FontFamily.GenericSansSerif, 10f);
            label.Size = new Size(120, 24);

            using (Bitmap bmp = drawOnForm(label))
            {
                Assert.Equal("Doe, John", label.TextLabel);
                // The point (116, 12) is near the right edge, past the text. Alpha is forced to
                // 255 so that only the RGB background colour is compared.
                Color inside = bmp.GetPixel(116, 12);
                Assert.Equal(Color.FromArgb(236, 244, 255).ToArgb(), Color.FromArgb(255, inside).ToArgb());
                // The text region from (3, 3) to (103, 20) needs more than 10 dark pixels.
                Assert.True(countDark(bmp, new Rectangle(3, 3, 100, 17)) > 10, "the text is drawn");
            }
        }

        [Fact]
        public void CheckBoxClickTogglesAndRaisesButSettingDoesNot()
        {
            ClickableCheckBox box = new ClickableCheckBox();
            box.TextLabel = "Hold button to record";
            box.CheckWithGradient = true;
            // With this off, only the box at the left toggles; the text to the right does not.
            box.EntireControlCheckable = false;
            box.Size = new Size(150, 19);
            List<object> raised = new List<object>();
            box.CheckedChanged += o => raised.Add(o);

            using (Form form = new Form())
            {
                form.ShowInTaskbar = false;
                form.Controls.Add(box);
                form.Show();
                Application.DoEvents();

                // The text is not checkable while EntireControlCheckable is off; the box is.
                box.ClickAt(100, 9);
                Assert.False(box.Checked);
                box.ClickAt(6, 9);
                Assert.True(box.Checked);
                // The click raised the event exactly once, with the box itself as its argument.
                Assert.Equal(new object[] { box }, raised);

                // Set from code (as the views sync one another), the event stays quiet.
                box.Checked = false;
                Assert.Single(raised);

                box.EntireControlCheckable = true;
                // The same x of 100 that did nothing before now toggles the box, which raises a
                // second event.
                box.ClickAt(100, 9);
                Assert.True(box.Checked);
                Assert.Equal(2, raised.Count);
                form.Close();
            }
        }

        [Fact]
        public void CheckBoxDrawsItsMarkOnlyWhenChecked()
        {
            CheckBoxCtrl box = new CheckBoxCtrl();
            box.TextLabel = "";
            box.ColorCheckFore = Color.FromArgb(255, Color.Black);
            box.Size = new Size(40, 20);
            // The 11×11 area at (3, 5) is where the mark is drawn; unchecked, it must have no dark
            // pixel at all.
            Rectangle boxArea = new Rectangle(3, 5, 11, 11);

            int unchecked_, checked_;
            using (Bitmap bmp = drawOnForm(box)) unchecked_ = countDark(bmp, boxArea);
            // A new box is built because the first was disposed with drawOnForm's form.
            box = new CheckBoxCtrl { TextLabel = "", ColorCheckFore = Color.FromArgb(255, Color.Black), Size = new Size(40, 20), Checked = true };
            using (Bitmap bmp = drawOnForm(box)) checked_ = countDark(bmp, boxArea);

            Assert.Equal(0, unchecked_);
            Assert.True(checked_ > 10, "check mark pixels: " + checked_);
        }

        [Fact]
        public void ListReportsTheCheckedItemsIndexAndClears()
        {
            CheckedListBoxCtrl list = new CheckedListBoxCtrl();
            list.Size = new Size(300, 80);
            List<string> raised = new List<string>();
            // Each raise is recorded as sender-is-list:index:check, to compare as plain strings.
            list.ItemCheckedChanged += (sender, index, check) => raised.Add((sender == list) + ":" + index + ":" + check);
            ClickableCheckBox second = null;
            for (int i = 0; i < 3; i++)
            {
                // Item 0 is checked by its initializer, which is a set from code and raises
                // nothing.
                ClickableCheckBox cb = new ClickableCheckBox { TextLabel = "Exam " + i, AutoSize = true, Checked = i == 0 };
                if (i == 1) second = cb;
                list.Items.Add(cb);
            }

            using (Bitmap bmp = drawOnForm(list))
            {
                // Items are stacked 20 px apart, so the second item's Top is 20.
                Assert.Equal(20, list.Items.Get(1).Top);
                Assert.Same(second, list.Items.Get(1));
                second.ClickAt(6, 9);
                list.Items.Get(0).Checked = false;
                // Only the click on item 1 is recorded; setting item 0 from code stays quiet.
                Assert.Equal(new[] { "True:1:True" }, raised);

                // Clear must also remove the child controls, after which Get(0) throws
                // ArgumentOutOfRangeException.
                list.Items.Clear();
                Assert.Empty(list.Controls);
                Assert.Throws<ArgumentOutOfRangeException>(() => list.Items.Get(0));
            }
        }

        [Fact]
        public void ListCtrlCtrlClickAddsARowAndShiftEndWithNoFocusedRowSelectsFromTheTop()
        {
            ClickableList list = new ClickableList { Size = new Size(200, 150), MultiSelect = true };
            list.Columns.Add(new ListBoxCtrl.Column("Name", 190));
            for (int i = 0; i < 4; i++)
            {
                ListBoxCtrl.Row row = new ListBoxCtrl.Row();
                row.Add(new ListBoxCtrl.RowItem("Exam " + i));
                list.Rows.Add(row);
            }
            using (Form form = new Form())
            {
                form.ShowInTaskbar = false;
                form.Controls.Add(list);
                form.Show();
                Application.DoEvents();

                // No row has focus yet, so Shift+End selects from row 0 to the last row, giving 0
                // to 3.
                list.Press(Keys.Shift | Keys.End);
                Assert.Equal(new[] { 0, 1, 2, 3 }, list.Rows.SelectedIndexes);

                // A plain click on row 1 replaces the earlier selection. The Ctrl click on row 3
                // adds to it, giving {1, 3}, and Ctrl is released so later input sees it up.
                list.ClickRow(1);
                holdCtrl(list, true);
                list.ClickRow(3);
                holdCtrl(list, false);
                Assert.Equal(new[] { 1, 3 }, list.Rows.SelectedIndexes);
                form.Close();
            }
        }

        [Fact]
        public void ProgressBarFillsFromTheMinimumAndPanelPassesBodyPresses()
        {
            // 75 of 0..100 fills three quarters of the bar.
            ProgressBarCtrl bar = new ProgressBarCtrl { MinimumValue = 0, MaximumValue = 100, CurrentValue = 75, StickyPeak = false };
            // All six bar colours are black, so the filled part is dark whatever gradient is
            // drawn.
            bar.BarColors = new[] { Color.Black, Color.Black, Color.Black, Color.Black, Color.Black, Color.Black };
            using (Bitmap bmp = drawOnForm(bar))
            {
                // A fill of 75% ends at three quarters of the width, so 65% of the width lies
                // inside the fill and 85% lies outside it.
                Assert.True(bmp.GetPixel(bmp.Width * 65 / 100, 8).GetBrightness() < 0.5f, "filled at 65%");
                Assert.False(bmp.GetPixel(bmp.Width * 85 / 100, 8).GetBrightness() < 0.5f, "empty at 85%");
            }

            // A hover-highlighted raised tab keeps presses on the tab, but not those on the body.
            ClickablePanel panel = new ClickablePanel { GroupTitle = "Exams", GroupTitleDisplayType = GroupTitleType.RaisedTab, GroupTitleHighlightOnHover = true, Size = new Size(200, 100) };
            int downs = 0;
            panel.MouseDown += (s, e) => downs++;
            // The point (100, 60) is in the body below the tab, so the press reaches MouseDown
            // subscribers exactly once.
            panel.Press(100, 60);
            Assert.Equal(1, downs);
        }

        [Fact]
        public void ButtonKeepsItsVerticalTextInPlaceWhenLaidOutAgain()
        {
            ButtonCtrl button = new ButtonCtrl { TextLabel = "Record", TextDirection = RotateFlipType.Rotate270FlipNone, ForeColor = Color.Black, Size = new Size(30, 100) };
            Rectangle all = new Rectangle(0, 0, 30, 100);
            using (Form form = new Form())
            {
                form.ShowInTaskbar = false;
                form.Controls.Add(button);
                form.Show();
                Application.DoEvents();
                // Each call paints into a fresh bitmap and counts the dark pixels over the whole
                // button.
                Func<int> dark = () =>
                {
                    using (Bitmap bmp = new Bitmap(30, 100))
                    {
                        button.DrawToBitmap(bmp, all);
                        return countDark(bmp, all);
                    }
                };
                int first = dark();
                // Setting the text lays the rectangles out again.
                button.TextLabel = "Record";
                int second = dark();
                Assert.True(first > 10, "the text is drawn: " + first);
                // Equal counts before and after the layout is redone show that the rotated text
                // was neither moved nor clipped.
                Assert.Equal(first, second);
                form.Close();
            }
        }

        [Fact]
        public void HslModificationShiftsOnThe240Scale()
        {
            Color red = Color.FromArgb(255, 0, 0);
            // 80 of 240 is a third of the circle: red becomes green; a full turn is no change.
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), HSLColor.ColorFromHSLModification(red, 80, 0, 0).ToArgb());
            Assert.Equal(red.ToArgb(), HSLColor.ColorFromHSLModification(red, 240, 0, 0).ToArgb());
            // Lightness 120 + 60 = 180 of 240.
            Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), HSLColor.ColorFromHSLModification(red, 0, 0, 60).ToArgb());
            // Saturation and lightness stop at the ends of the scale; alpha is kept.
            Color steel = Color.FromArgb(50, Color.SteelBlue);
            // Saturation -240 clamps at 0, which leaves a grey with equal channels, and the alpha
            // of 50 is carried through.
            Color grey = HSLColor.ColorFromHSLModification(steel, 0, -240, 0);
            Assert.True(grey.R == grey.G && grey.G == grey.B && grey.A == 50);
            // Lightness +500 clamps at 240, which is white, and -240 from any start clamps at 0,
            // which is black.
            Assert.Equal(Color.White.ToArgb(), HSLColor.ColorFromHSLModification(Color.SteelBlue, 0, 0, 500).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), HSLColor.ColorFromHSLModification(Color.SteelBlue, 0, 0, -240).ToArgb());

            // The button palettes keep the base as BgOut and darken the outer border more for the
            // selected/pressed states.
            Color baseColor = Tools.FromHex("#C1D5F1");
            ButtonColors normal = Tools.GenerateButtonColors1(baseColor);
            ButtonColors pressed = Tools.GenerateButtonColors2(baseColor);
            Assert.Equal(baseColor.ToArgb(), normal.BgOut.ToArgb());
            // The normal palette's outer border is the base colour 10 darker on the lightness
            // scale.
            Assert.Equal(HSLColor.ColorFromHSLModification(baseColor, 0, 0, -10).ToArgb(), normal.BorderOut.ToArgb());
            // The pressed palette's outer border is 50 darker, and its GlossyNorth must come out
            // brighter than the normal one's.
            Assert.Equal(HSLColor.ColorFromHSLModification(baseColor, 0, 0, -50).ToArgb(), pressed.BorderOut.ToArgb());
            Assert.True(pressed.GlossyNorth.GetBrightness() > normal.GlossyNorth.GetBrightness());
        }
    }
}
