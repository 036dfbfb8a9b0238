/*
 * Covers two runs that reach outside the process. One is the licence check that FormMain starts on
 * Load, run against a small Python server from the stubs folder and then against a port with
 * nothing on it. The other is the Office365 export, which uploads through an EWS client. The
 * licence test pumps window messages until globalVarRM.licenseType reads Demo or thirty seconds
 * pass, and reads the server's stderr to see the query it received. The export test builds
 * folderlist by hand and checks what arrives under the mailbox directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange.WebService;
using Xunit;

namespace SelneVio.Tests
{
    public class LicenceAndOfficeTests
    {
        private static int freePort()
        {
            // Port 0 lets the system pick a free loopback port; the listener stops at once so the
            // port can be handed to the server or left unused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Shows FormMain, whose Load runs the licence check, and waits until it leaves Demo mode.</summary>
        private static void runLicenceCheck(int port)
        {
            globalVarRM.selectData = "http://localhost:" + port + "/select?query=";
            // A licence type other than Demo that the check must take back: the stand-in server has
            // no row for the serial key and the stored expiry date has passed.
            globalVarRM.licenseType = "Single";
            // The check has to undo both values for the loop below to end early.
            globalVarRM.expiryDate = "2000-01-01";
            using (FormMain form = new FormMain())
            {
                form.Show();
                Stopwatch watch = Stopwatch.StartNew();
                // DoEvents keeps the form's message loop running while this thread waits; after 30
                // seconds the loop gives up and the caller's assert reports it.
                while (globalVarRM.licenseType != "Demo" && watch.Elapsed < TimeSpan.FromSeconds(30))
                    Application.DoEvents();
                form.Close();
            }
        }

        [Fact]
        public void LicenceCheck_StaysInDemoWithTheStandInServerAndWithoutIt()
        {
            int port = freePort();
            // The stubs folder is looked for five levels above the test output directory.
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "LicenceServer", "server.py");
            // The port is the script's only argument, and stderr is redirected so its request log
            // can be read.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + server + "\" " + port) { UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                List<string> log = new List<string>();
                // ErrorDataReceived runs on another thread, so both the writer and logged lock the
                // list.
                process.ErrorDataReceived += (s, e) => { lock (log) log.Add(e.Data); };
                process.BeginErrorReadLine();
                Stopwatch watch = Stopwatch.StartNew();
                // Waits up to 10 seconds for the server to accept connections before the check
                // runs.
                while (!listening(port) && watch.Elapsed < TimeSpan.FromSeconds(10))
                    System.Threading.Thread.Sleep(100);

                runLicenceCheck(port);
                Assert.Equal("Demo", globalVarRM.licenseType);
                watch.Restart();
                // The server may log after the check finishes, so the log is polled again before
                // the process is killed.
                while (!logged(log) && watch.Elapsed < TimeSpan.FromSeconds(10))
                    System.Threading.Thread.Sleep(100);
                process.Kill();
                process.WaitForExit();
                Assert.True(logged(log));
            }

            // With no server listening the connection is refused.
            runLicenceCheck(freePort());
            Assert.Equal("Demo", globalVarRM.licenseType);
        }

        private static bool logged(List<string> log)
        {
            // The handler receives a null line when the redirected stream ends, so null lines are
            // skipped.
            lock (log)
                return log.Any(line => line != null && line.Contains("FROM serial_key WHERE serial_key = ''"));
        }

        private static bool listening(int port)
        {
            try
            {
                // A completed connection means the server is accepting; the client is closed at
                // once.
                using (TcpClient client = new TcpClient("localhost", port))
                    return true;
            }
            catch (SocketException)
            {
                // A refused connection means nothing is listening yet.
                return false;
            }
        }

        [Fact]
        public void Office365_UploadsTheFoldersIntoTheMailbox()
        {
            string directory = Sample.NewDirectory();
            // 35 mails, so the Demo cap of 30 per folder shows in the mailbox.
            string file = Sample.Write(directory, "alpha.pst", 35);
            // Calendar and task folders whose names do not say their kind.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"Calendar\"", "\"Meetings\"").Replace("\"Tasks\"", "\"To Do\""));
            string mailbox = Path.Combine(directory, "mailbox");
            globalVarRM.licenseType = "Demo";
            globalVarRM.skipFolder = globalVarRM.dateFilter = false;
            // Built by hand in the shape fillFolderList gives: the file path, then its folders,
            // the renamed ones under their new names.
            globalVarRM.folderlist = new List<string> { file.Replace("/", "\\"), "/Inbox", "/Inbox/Projects", "/Contacts", "/Meetings", "/To Do" };
            // The client is given the mailbox directory as a file URI, and the asserts below read
            // the uploaded items back as files under it.
            globalVarRM.iewClient = EWSClient.GetEWSClient(new Uri(mailbox).AbsoluteUri, "user", "secret");
            globalVarRM.outputFormat = "Office365";
            globalVarRM.boolClose = false;

            FormProgress.runConversion();

            Assert.True(globalVarRM.boolClose);
            // Demo caps Inbox at 30 of the 35 mails.
            Assert.Equal(30, Directory.GetFiles(Path.Combine(mailbox, "alpha", "Inbox"), "*.eml").Length);
            // Here the file name keeps the subject's case.
            Assert.Equal(new[] { "Project plan.eml" }, Directory.GetFiles(Path.Combine(mailbox, "alpha", "Inbox", "Projects")).Select(Path.GetFileName));
            // Contacts land in a Contacts folder at the mailbox root, not under the file's name.
            Assert.Equal(new[] { "Bob Smith.vcf", "Carol Jones.vcf" }, Directory.GetFiles(Path.Combine(mailbox, "Contacts")).Select(Path.GetFileName).OrderBy(f => f));
            // Meetings, with the appointment class, still uploads as a calendar item, and To Do as
            // a task with its due time.
            Assert.Contains("SUMMARY:Team meeting", File.ReadAllText(Path.Combine(mailbox, "alpha", "Meetings", "Team meeting.ics")));
            Assert.Contains("DUE:20240315T170000", File.ReadAllText(Path.Combine(mailbox, "alpha", "To Do", "Write report.ics")));
            // Five folders were listed; the report is read from globalVarRM.destPath, which this
            // test does not set, and that directory is deleted afterwards.
            Assert.Contains("Total Folders :\t5", File.ReadAllText(Path.Combine(globalVarRM.destPath, "SelneVio.txt")));
            Directory.Delete(globalVarRM.destPath, true);
        }
    }
}
