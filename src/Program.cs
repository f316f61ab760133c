/*
 * Runs the tree form only when this process creates the named mutex. A second copy finds the mutex
 * already there, shows a warning and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Choinka
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool mutexCreated;
            System.Threading.Mutex mutex = new Mutex(true, "Bardzo wyjątkowy łańcuch identyfikujący mutex", out mutexCreated);
            if (mutexCreated)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                // Keeps the mutex reachable until Run returns, so it is not collected while the
                // form is open.
                GC.KeepAlive(mutex);
            }
            else
            {
                MessageBox.Show("Inna instancja aplikacji jest już uruchomiona", "Choinka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
