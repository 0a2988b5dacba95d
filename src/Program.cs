/*
 * Starts the Windows Forms application with a single main form: DipSwitchToolUi when the
 * RegistryCheck call in CheckVersion returns true, LicenseView otherwise.
 */
using System;
using System.Windows.Forms;

namespace ACT20MExample
{
    public static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // These settings must be applied before any window is created, so they come before the
            // check and Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (CheckVersion())
                Application.Run(new DipSwitchToolUi());
            else
                Application.Run(new LicenseView());
        }

        private static bool CheckVersion()
        {
            var registry = new RegistryCheck();

            if(registry.CheckLicenseViewHasShownUpdated())
                return true;
            return false;
        }
    }
}
