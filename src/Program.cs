/*
 * Lets only one copy of the application run. If another process with the same name exists, that
 * process's main window is minimised and then restored, and this process exits. Otherwise it shows
 * a splash form, builds the main task form with that splash, and runs the message loop. The main
 * form's Shown handler closes the splash after five seconds.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace MelleNia
{
    /// <summary>
    /// Application-specific exception that carries a message and, optionally, an inner exception.
    /// </summary>
    class UITaskFormException : ApplicationException
    {
        public UITaskFormException(string msg) : base(msg) {}
        public UITaskFormException(string msg, Exception ex) : base(msg, ex) {}
    }

    static class Program
    {
        public const string _ThisApplicationName = "MelleNia";

        private static UISplashScreen _SplashScreen;
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync", SetLastError = true)]
        internal static extern int ShowWindowAsync(IntPtr hWnd, int swCommand);
        public enum ShowWindowConstants
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZD = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        };

        [STAThread]
        static void Main()
        {
            // The list includes this process, so a length above one means another instance is
            // running.
            Process[] instanceList = Process.GetProcessesByName(_ThisApplicationName);
            if (instanceList.Length > 1)
            {
                int currentId = Process.GetCurrentProcess().Id;
                // Picks whichever of the first two entries is not this process. For example, ids
                // [4120, 3880] with current id 4120 selects 3880.
                Process otherInstance = (instanceList[0].Id != currentId) ? instanceList[0] : instanceList[1];
                // Minimising and then restoring returns the other instance's main window to its
                // normal state before this process quits.
                ShowWindowAsync(otherInstance.MainWindowHandle, ((int)ShowWindowConstants.SW_SHOWMINIMIZD));
                ShowWindowAsync(otherInstance.MainWindowHandle, ((int)ShowWindowConstants.SW_RESTORE));
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false); // New in .Net 2.0

            //Show(optional) splash form
            _SplashScreen = new UISplashScreen();
            _SplashScreen.Show();
            // Refresh paints the splash at once, because the message loop has not started yet.
            _SplashScreen.Refresh();

            UITaskForm oFrm = new UITaskForm(_SplashScreen);
            oFrm.Shown += new EventHandler(UITaskForm_Shown);
            if ((oFrm != null) && (!oFrm.IsDisposed))
            {
                Application.Run(oFrm);   
            }
        }
       
        /// <summary>
        /// Sleeping on the UI thread keeps the splash up for five seconds after the main form first
        /// appears; the splash is then closed and disposed.
        /// </summary>
        private static void UITaskForm_Shown(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(5000);

            if (_SplashScreen != null)
            {
                _SplashScreen.Close();
                _SplashScreen.Dispose();
            }
        }
     }
}
