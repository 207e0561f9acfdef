/*
 * Picks one of three run modes from the first command-line argument. A "/s" match runs
 * Form1.doManualRegister without a window and exits with code 0 on success or 1 on failure. A
 * "/lntool" match copies default settings into Form1's static fields, calls setMelbetecWipe and
 * exits with 0. Any other case opens Form1 as a normal windowed application.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TRUSTWIPE
{
    static class Program
    {
        /// <summary>
        /// Passing -1 attaches to the parent process's console, so output reaches the command
        /// prompt that launched this program.
        /// </summary>
        [DllImport("Kernel32.dll")]
        extern static bool AttachConsole(int processId);

        [DllImport("kernel32.dll")]
        extern static bool FreeConsole();


        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool silentMode = false;
            bool lnToolMode = false;
            string myDir = Application.StartupPath;

            string[] args = System.Environment.GetCommandLineArgs();
            // args[0] is the executable path, so only args[1] is examined and any later arguments
            // are ignored.
            if (args.Length > 1)
            {
                // Contains is used rather than equality, so "/S" or "/silent" also match. If both
                // flags match, silent mode wins because it is tested first.
                if (args[1].ToLower().Contains("/s"))
                {
                    silentMode = true;
                }
                if (args[1].ToLower().Contains("/lntool"))
                {
                    lnToolMode = true;
                }
            }

            if (silentMode) {
                // The console is attached only when Verbose is set, so in silent mode nothing is
                // printed otherwise.
                if (TRUSTWIPE.Properties.Settings.Default.Verbose) {
                    AttachConsole(-1);
                    Console.WriteLine("/s");
                }
                if (Form1.doManualRegister()) {
                    if (TRUSTWIPE.Properties.Settings.Default.Verbose)
                    {
                        Console.Write(Form1.logger);
                        FreeConsole();
                    }
                    Environment.Exit(0);
                }
                else {
                    if (TRUSTWIPE.Properties.Settings.Default.Verbose)
                    {
                        Console.Write(Form1.logger);
                        FreeConsole();
                    }
                    Environment.Exit(1);
                }
            }
            else if (lnToolMode) {
                // Unlike silent mode, this mode attaches the console and prints the log whatever
                // Verbose is.
                AttachConsole(-1);
                Console.WriteLine("/lntool");
                Form1.ResponseIpAdd = TRUSTWIPE.Properties.Settings.Default.LNToolDefaultResponseIpAdd;
                Form1.QRScreenMsg = TRUSTWIPE.Properties.Settings.Default.LNToolDefaultQRScreenMsg;
                Form1.QRScreenCode = TRUSTWIPE.Properties.Settings.Default.LNToolDefaultQRScreenCode;
                Form1.setMelbetecWipe(myDir, "TESTDISP0");
                Console.Write(Form1.logger);
                FreeConsole();
                Environment.Exit(0);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }


        }
    }
}
