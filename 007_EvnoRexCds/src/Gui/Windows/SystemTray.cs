namespace EvnoRex.Cds.Gui.Windows {
    using System;

    using System.Drawing;

    using System.Windows.Forms;

    /// <summary>
    /// The running program's icon in the system tray; it shows while the instance lives and is
    /// removed on Dispose.
    /// </summary>
    public class SystemTray : IDisposable {
        /// <summary>
        /// Shows the program's icon in the system tray.
        /// </summary>
        public SystemTray() {
            _notifyIcon = new NotifyIcon();
            _notifyIcon.Icon = programIcon();
            _notifyIcon.Text = Application.ProductName;
            _notifyIcon.Visible = true;
        }

        /// <summary>
        /// Removes the icon from the system tray.
        /// </summary>
        public void Dispose() {
            if (_notifyIcon != null) {
                _notifyIcon.Visible = false;
                _notifyIcon.Dispose();
                _notifyIcon = null;
            }
        }

        /// <summary>
        /// The executable's own icon, or the system's application icon when it has none.
        /// </summary>
        private static Icon programIcon() {
            try {
                Icon icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                if (icon != null) {
                    return icon;
                }
            }
            catch (Exception) {
                // no icon in the executable
            }

            return SystemIcons.Application;
        }

        private NotifyIcon _notifyIcon;
    }
} // namespace EvnoRex.Cds.Gui.Windows
