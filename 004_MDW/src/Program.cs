using System;
using System.Windows.Forms;
using EvnoRex.Cds.Util;

namespace MDW
{
    static class Program
    {
        /// <summary>
        /// Configures logging, shows the splash, builds the controller on this (UI) thread and
        /// runs the message loop until the controller reports that the application is exiting.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LocalResourceManager.configureLog4net(CentralController.LOG_DIR);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Splash splash = new Splash();
            splash.Show();
            splash.Refresh();

            CentralController controller = new CentralController(splash);
            controller.ExitingApplication += new CentralController.ExitingApplicationEventHandler(controller_ExitingApplication);

            // The loop does not depend on a main form; the worklist may stay hidden at launch.
            Application.Run();
        }

        private static void controller_ExitingApplication(object sender)
        {
            Application.Exit();
        }
    }
}
