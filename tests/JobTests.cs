/*
 * Tests registration end to end by running the built TRUSTWIPE.exe under mono against a Python
 * stub server, and also calls Form1's static members directly in-process. Server tests start the
 * stub with a credential, wait for its first output line, run the app, then kill the stub and take
 * the number it printed for the first request. The tests expect "dummy" to be accepted and "other"
 * to be refused. Run deletes wipe.ini first, so each check sees only the file from that run.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TRUSTWIPE.Tests
{
    // 全テストがポート 8780 と exe のフォルダを共有するので、1 つのクラスで順に走らせる
    public class JobTests
    {
        /// <summary>
        /// BaseDirectory ends in a separator, so from &lt;root&gt;/tests/bin/Debug/net48/ four ".."
        /// steps reach &lt;root&gt;.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        // tests/bin/<構成>/net48 に対応する src/bin/<構成>/net48 の exe を、利用者と同じように mono で起動する
        static readonly string ExeDir = AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine(Root, "tests"), Path.Combine(Root, "src"));
        static readonly string Exe = Path.Combine(ExeDir, "TRUSTWIPE.exe");
        static readonly string WipeIni = Path.Combine(ExeDir, "wipe.ini");

        static Process Start(string file, string arguments)
        {
            // Redirection needs UseShellExecute false; it lets tests read the stub's lines and the
            // app's console log.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(info);
        }

        static Process StartServer(string credential)
        {
            Process server = Start("python3", "\"" + Root + "/stubs/register_server.py\" --credential " + credential);
            // Blocks until the stub prints its first line, so the app does not connect before the
            // server is ready.
            server.StandardOutput.ReadLine();
            return server;
        }

        // サーバーを止め、最初の要求の行 "POST /Register OK <番号>" から番号を返す
        static string StopServer(Process server)
        {
            // Killing first ends the stream, so ReadToEnd returns instead of waiting forever.
            server.Kill();
            server.WaitForExit();
            // Split() with no arguments splits on whitespace; index 3 is the fourth word of "POST
            // /Register OK <number>".
            return server.StandardOutput.ReadToEnd().Split()[3];
        }

        static string Run(string argument, out int exitCode)
        {
            // File.Delete does not throw when the file is absent.
            File.Delete(WipeIni);
            Process exe = Start("mono", "\"" + Exe + "\" " + argument);
            // Reading all output before WaitForExit keeps a full pipe buffer from stalling the
            // child.
            string output = exe.StandardOutput.ReadToEnd();
            exe.WaitForExit();
            exitCode = exe.ExitCode;
            return output;
        }

        [Fact]
        public void SilentRegistrationWritesTheAssignedNumber()
        {
            Process server = StartServer("dummy");
            int exitCode;
            string number;
            try { Run("/s", out exitCode); }
            finally { number = StopServer(server); }
            Assert.Equal(0, exitCode);
            // Contains checks for an exact whole line.
            Assert.Contains("DisposalNumber=" + number, File.ReadAllLines(WipeIni));
        }

        [Fact]
        public void SilentRegistrationFailsWhenRefused()
        {
            Process server = StartServer("other");
            try
            {
                Run("/s", out int exitCode);
                Assert.Equal(1, exitCode);
                Assert.False(File.Exists(WipeIni));
            }
            finally { server.Kill(); }
        }

        [Fact]
        public void LnToolWritesTheTestSettings()
        {
            // No server is started; /lntool writes fixed test values without registering.
            string output = Run("/lntool", out int exitCode);
            Assert.Equal(0, exitCode);
            Assert.StartsWith("/lntool", output);
            Assert.Equal(new[] { "DisposalNumber=TESTDISP0", "ResponseIpAdd=127.0.0.1", "QRScreenMsg=LNTool test message",
                "QRScreenMsg2=", "QRScreenCode=LNTOOL0" }, File.ReadAllLines(WipeIni));
        }

        [Fact]
        public void RegisterButtonShowsTheLog()
        {
            Process server = StartServer("dummy");
            using (var form = new Form1())
            {
                // PerformClick does nothing unless the button can be selected, which needs the
                // form shown.
                form.Show();
                string number;
                // The handler runs synchronously, so the request has finished before the stub is
                // stopped.
                try { ((Button)form.Controls["buttonRegister"]).PerformClick(); }
                finally { number = StopServer(server); }
                Assert.Contains("DisposalNumber: " + number, form.Controls["textBoxLog"].Text);
            }
        }

        [Fact]
        public void WipeIniReplacesTheDateAndLogsAFailedWrite()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Form1.ResponseIpAdd = "10.0.0.1";
            Form1.QRScreenMsg = "msg";
            Form1.QRScreenMsg2 = "on %DATE%";
            // null checks that an unset field becomes an empty value.
            Form1.QRScreenCode = null;
            Form1.setMelbetecWipe(dir, "D1");
            string today = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            Assert.Equal(new[] { "DisposalNumber=D1", "ResponseIpAdd=10.0.0.1", "QRScreenMsg=msg", "QRScreenMsg2=on " + today,
                "QRScreenCode=" }, File.ReadAllLines(Path.Combine(dir, "wipe.ini")));

            Form1.logger = "";
            // The subdirectory was never created, so the write fails and must be logged.
            Form1.setMelbetecWipe(Path.Combine(dir, "missing"), "D1");
            Assert.Contains("Error: ", Form1.logger);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RegistrationFailsWithNoServer()
        {
            // logger is static and shared by every test in the process, so it is cleared before
            // checking.
            Form1.logger = "";
            // No stub runs here, so the connection fails and is caught.
            Assert.False(Form1.doManualRegister());
            Assert.Contains("Error: ", Form1.logger);
        }
    }
}
