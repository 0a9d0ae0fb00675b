/*
 * Starts the Windows Forms application and makes sure only one copy runs. It configures log4net
 * from the application config, sets rendering defaults, then shows an alert if another process has
 * the same name, or else runs FrmMain. Exceptions thrown during startup or from the form's message
 * loop are logged as fatal through the shared static logger.
 */
using log4net;
using log4net.Config;
using PrinoVex;
using PrinoVex.Gadgets;
using PrinoVex.JunkLibrary.ExData;
using PrinoVex.UIFramework;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// The Program
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point of the application.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        public static void Main()
        {
            try
            {

                // Logging is configured first so that later failures in Main can be written
                // through m_objLogFile.
                XmlConfigurator.Configure();
                Application.EnableVisualStyles();
                // Both rendering calls must run before any form is created.
                Application.SetCompatibleTextRenderingDefault(false);
                if (CheckIfAppRunning())
                {

                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another instance of the application is already running.");
                }
                else
                {
                    Application.Run(new FrmMain());
                }
                
            }
            catch (Exception exp)
            {
                m_objLogFile.Fatal(exp.Message);
                m_objLogFile.Fatal(exp.StackTrace);
            }
        }

        /// <summary>
        /// Determines whether another instance of the application is running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckIfAppRunning()
        {

            try
            {
                string currentProcName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                // get the list of all processes by that name
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(currentProcName);

                // The list includes this process, so two running copies give a length of 2.
                if (processes.Length > 1)
                {
                    return true;
                }
            }
            catch
            {
                // If the process query fails, the app assumes no other copy is running and starts
                // normally.
                return false;
            }
            return false;
        }

        public static ILog m_objLogFile = LogManager.GetLogger("EmailRecoveryOSTUI");
    }
}
