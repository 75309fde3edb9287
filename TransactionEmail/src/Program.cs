using System;
using System.Reflection;
using System.Windows.Forms;
using Sage.EvtaTra.e;

namespace Transaction_Email
{
    /// <summary>
    /// Starts the program. The accounts program runs it with the accounts data path of the open
    /// company as its first argument.
    /// </summary>
    public static class Program
    {
        private static NotifyIcon _sysTray;

        [STAThread]
        public static void Main(string[] args)
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmMain mainWindow = new frmMain(args.Length > 0 ? args[0] : string.Empty);
            _sysTray = new NotifyIcon();
            _sysTray.Icon = mainWindow.Icon;
            _sysTray.Text = Application.ProductName;
            _sysTray.Visible = true;
            Application.Run(mainWindow);
            KillSysTray();
        }

        /// <summary>
        /// Hands back an assembly that is already loaded when one of exactly the requested full
        /// name is asked for again; null lets the runtime go on searching.
        /// </summary>
        public static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return Array.Find(AppDomain.CurrentDomain.GetAssemblies(), new AssemblyNameMatchPredicate(args).CompareAssemblyName);
        }

        /// <summary>
        /// Removes the program's icon from the notification area.
        /// </summary>
        public static void KillSysTray()
        {
            if (_sysTray != null)
            {
                _sysTray.Visible = false;
                _sysTray.Dispose();
                _sysTray = null;
            }
        }
    }
}
