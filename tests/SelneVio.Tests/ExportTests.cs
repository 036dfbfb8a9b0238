/*
 * Runs every export format end to end by filling the static globalVarRM settings and calling
 * FormProgress.runConversion, then checks the files it writes under a fresh output directory. The
 * constructor resets the shared options the tests touch. The export helper rebuilds folderlist in
 * the shape the main window produces: a source file path followed by the folder paths chosen in
 * it, repeated for each file. Tests then open the written files with Aspose, MimeKit or plain text
 * reads, and read the SelneVio.txt report the run writes to check its counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Storage.Pst;
using Xunit;

namespace SelneVio.Tests
{
    /// <summary>The exports, through RMConversion as FormProgress runs them.</summary>
    public class ExportTests
    {
        private readonly string directory = Sample.NewDirectory();
        private readonly string output;

        public ExportTests()
        {
            output = Path.Combine(directory, "out");
            Directory.CreateDirectory(output);
            // Demo sets the item limits every test runs under; the Demo test relies on it capping
            // a folder at 30 items.
            globalVarRM.licenseType = "Demo";
            // All flags go false because globalVarRM is static and keeps whatever an earlier test
            // left; tests that need a flag set it after construction.
            globalVarRM.separatePst = globalVarRM.splitPst = globalVarRM.dateFilter = globalVarRM.skipFolder = false;
            globalVarRM.nameformat = "";
        }

        /// <summary>Exports the folders of the files as FormProgress does; returns the files written.</summary>
        private string[] export(string format, params string[] folders)
        {
            globalVarRM.folderlist = new List<string>();
            foreach (string file in new[] { "alpha.pst", "beta.ost" })
            {
                // A file that an earlier step of the same test rewrote, with more mails or larger
                // attachments, is kept; otherwise the default sample is written.
                string path = File.Exists(Path.Combine(directory, file)) ? Path.Combine(directory, file) : Sample.Write(directory, file);
                // Paths go in with backslashes, as FormMain.fillFolderList gives them, and each
                // file is followed by the same folders, so the list reads file, folders, file,
                // folders.
                globalVarRM.folderlist.Add(path.Replace("/", "\\"));
                globalVarRM.folderlist.AddRange(folders);
            }
            globalVarRM.destPath = output;
            globalVarRM.outputFormat = format;
            globalVarRM.boolClose = false;
            FormProgress.runConversion();
            // runConversion sets boolClose once the run completes, so this fails if it returned
            // early.
            Assert.True(globalVarRM.boolClose);
            // Results are relative to output: ".../out/alpha/Inbox/a.eml" becomes
            // "alpha/Inbox/a.eml", the + 1 dropping the separator; sorting keeps comparisons
            // independent of enumeration order.
            return Directory.GetFiles(output, "*", SearchOption.AllDirectories).Select(f => f.Substring(output.Length + 1)).OrderBy(f => f).ToArray();
        }

        private string report()
        {
            // Single fails when the run wrote no report or more than one, which is why tests that
            // export twice empty output in between.
            return File.ReadAllText(Directory.GetFiles(output, "SelneVio.txt", SearchOption.AllDirectories).Single());
        }

        [Fact]
        public void Pst_OneFilePerExportWithAFolderPerSourceFile()
        {
            string[] files = export("PST", "/Inbox", "/Inbox/Projects", "/Contacts");
            string pst = files.Single(f => f.EndsWith(".pst"));
            using (PersonalStorage storage = PersonalStorage.FromFile(Path.Combine(output, pst)))
            {
                // The single PST holds one top folder per source file, named after the file
                // without its extension.
                Assert.Equal(new[] { "alpha", "beta" }, storage.RootFolder.GetSubFolders().Select(f => f.DisplayName));
                FolderInfo inbox = storage.RootFolder.GetSubFolder("beta").GetSubFolder("Inbox");
                // beta's Inbox has the three default mails, and its Projects folder stays nested
                // under it with its one message.
                Assert.Equal(3, inbox.ContentCount);
                Assert.Equal(1, inbox.GetSubFolder("Projects").ContentCount);
                Assert.Equal("IPF.Contact", storage.RootFolder.GetSubFolder("alpha").GetSubFolder("Contacts").ContainerClass);
            }
            // The report names the source file beta.ost and gives a folder total of 3, the number
            // of folders listed for each file.
            Assert.Contains("File Name :\tbeta.ost", report());
            Assert.Contains("Total Folders :\t3", report());
        }

        [Fact]
        public void Pst_SeparateFilesAndSplit()
        {
            // With separatePst each source file gets its own PST named after the file.
            globalVarRM.separatePst = true;
            Assert.Equal(new[] { "alpha.pst", "beta.pst" }, export("PST", "/Inbox").Where(f => f.EndsWith(".pst")).Select(Path.GetFileName));

            // Output is emptied so the split run is counted alone; the alpha.pst and beta.ost
            // written above stay in directory and export reuses them.
            Directory.Delete(output, true);
            Directory.CreateDirectory(output);
            // alpha now holds five mails with 300000-byte attachments, about 1.5 MB of attachment
            // data, more than one 1 MB part can hold.
            Sample.Write(directory, "alpha.pst", 5, 300000);
            globalVarRM.separatePst = false;
            globalVarRM.splitPst = true;
            globalVarRM.splitSize = "1 MB";
            string[] parts = export("PST", "/Inbox").Where(f => f.EndsWith(".pst")).ToArray();
            Assert.True(parts.Length >= 2);
            // Each part stays within 1024 * 1024 = 1048576 bytes.
            Assert.All(parts, part => Assert.True(new FileInfo(Path.Combine(output, part)).Length <= 1024 * 1024));
            // Across the parts the Inbox items add up to alpha's 5 mails plus beta's 3 default
            // mails, so splitting neither drops nor repeats an item.
            Assert.Equal(8, parts.Sum(part =>
            {
                using (PersonalStorage storage = PersonalStorage.FromFile(Path.Combine(output, part)))
                    return storage.RootFolder.GetSubFolders().Sum(f => f.GetSubFolder("Inbox").ContentCount);
            }));
        }

        [Fact]
        public void Eml_RealMessagesPerFolder()
        {
            string[] files = export("EML", "/Inbox", "/Inbox/Projects");
            // EML files go into file and folder directories under output; the name comes from the
            // subject, here Sample.Mails with tag "alpha.pst" and index 1.
            string eml = files.Single(f => f.Replace('\\', '/').EndsWith("alpha/Inbox/alpha.pst mail 1.eml"));
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(Path.Combine(output, eml));
            Assert.Equal("alpha.pst mail 1", message.Subject);
            // The zero-filled attachment Sample adds to mail 1 keeps its name notes1.txt.
            Assert.Equal("notes1.txt", message.Attachments.Single().ContentDisposition.FileName);
            // File names are lower-cased: the subject "Project plan" in beta's nested Projects
            // folder becomes "project plan.eml".
            Assert.Contains(files, f => f.Replace('\\', '/').EndsWith("beta/Inbox/Projects/project plan.eml"));
        }

        [Fact]
        public void Msg_OutlookCompoundFiles()
        {
            string msg = export("MSG", "/Inbox").First(f => f.EndsWith(".msg"));
            byte[] header = File.ReadAllBytes(Path.Combine(output, msg)).Take(8).ToArray();
            // The first eight bytes of a MSG file must equal this fixed header.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, header);
        }

        [Fact]
        public void Mbox_OneMboxrdFilePerFolder()
        {
            string mbox = export("MBOX", "/Inbox").First(f => f.EndsWith("Inbox.mbox"));
            string text = File.ReadAllText(Path.Combine(output, mbox));
            // Each message starts with a From_ line carrying the sender address.
            Assert.StartsWith("From ann@example.com ", text);
            // Splitting on a blank line followed by "From " gives three pieces for the three
            // default mails, so messages are separated by a blank line.
            Assert.Equal(3, text.Split(new[] { "\n\nFrom " }, StringSplitOptions.None).Length);
            // The body line "From the start of a line" gets a leading ">" so it is not read as a
            // new message, per the mboxrd rule.
            Assert.Contains("\n>From the start of a line", text);
        }

        [Fact]
        public void VCardAndVCal_OneFilePerItem()
        {
            // Contacts are written as one file each, named by the lower-cased display name.
            string vcf = export("vCard", "/Contacts", "/Calendar").Single(f => f.Replace('\\', '/').EndsWith("alpha/Contacts/bob smith.vcf"));
            Assert.Contains("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Bob Smith\r\n", File.ReadAllText(Path.Combine(output, vcf)));
            // The Contacts folder also holds a distribution list, yet the report's contact total
            // is 2.
            Assert.Contains("Total Contacts :\t2", report());

            Directory.Delete(output, true);
            Directory.CreateDirectory(output);
            string[] files = export("vCal", "/Contacts", "/Calendar");
            string ics = files.Single(f => f.Replace('\\', '/').EndsWith("beta/Calendar/team meeting.ics"));
            Assert.Contains("BEGIN:VEVENT\r\n", File.ReadAllText(Path.Combine(output, ics)));
            // The start is written as local time with no zone suffix, from StartDate
            // 2024-03-11T10:00:00.
            Assert.Contains("DTSTART:20240311T100000", File.ReadAllText(Path.Combine(output, ics)));
            // With vCal the listed Contacts folder yields no files.
            Assert.DoesNotContain(files, f => f.EndsWith(".vcf"));
            Assert.Contains("Total Appointments :\t1", report());
        }

        [Fact]
        public void SkipFolder_LeavesSystemFoldersOutOnlyWhenSet()
        {
            foreach (string format in new[] { "EML", "PST" })
            {
                globalVarRM.skipFolder = true;
                // For PST the written names are only PST and report files, so the folder totals
                // below are what show the system folder was left out.
                Assert.DoesNotContain(export(format, "/Inbox/Projects", "/NON_IPM_SUBTREE/Sync Issues"), f => f.Contains("NON_IPM_SUBTREE"));
                // Skipping leaves one of the two listed folders, Projects.
                Assert.Contains("Total Folders :\t1", report());
                // Emptied so the next report is the only one report() finds.
                Directory.Delete(output, true);
                Directory.CreateDirectory(output);
                globalVarRM.skipFolder = false;
                export(format, "/Inbox/Projects", "/NON_IPM_SUBTREE/Sync Issues");
                Assert.Contains("Total Folders :\t2", report());
                Directory.Delete(output, true);
                Directory.CreateDirectory(output);
            }
        }

        [Fact]
        public void Demo_ExportsAtMost30ItemsOfAFolder()
        {
            // 35 mails, more than the 30 the Demo licence exports from one folder; Projects is not
            // listed, so every match comes from Inbox itself.
            Sample.Write(directory, "alpha.pst", 35);
            Assert.Equal(30, export("EML", "/Inbox").Count(f => f.Replace('\\', '/').Contains("alpha/Inbox/")));
        }

        [Fact]
        public void DateFilter_KeepsItemsSentFromTheFirstDayUpToTheDayAfterTheLast()
        {
            // The range runs from 2 March 15:00 to 3 March 15:00. Mails 0, 1 and 2 are dated 1, 2
            // and 3 March at 09:30. Only mail 1 is kept: it counts although it is earlier than
            // 15:00 on the first day, and mail 2 is left out although it is earlier than 15:00 on
            // 3 March.
            globalVarRM.dateFilter = true;
            globalVarRM.dateFrom = new DateTime(2024, 3, 2, 15, 0, 0);
            globalVarRM.dateTo = new DateTime(2024, 3, 2, 15, 0, 0).AddDays(1);
            string[] files = export("MSG", "/Inbox").Where(f => f.Replace('\\', '/').Contains("alpha/Inbox/")).ToArray();
            Assert.Equal(new[] { "alpha.pst mail 1.msg" }, files.Select(Path.GetFileName));
            // totalMail ends at 1 after the run.
            Assert.Equal(1, globalVarRM.totalMail);
        }

        [Fact]
        public void NamingFormats_CombineDateSenderAndSubject()
        {
            globalVarRM.nameformat = "Subject + Date(DD - MM - YYYY)";
            // The date comes in day first: 10/03/2024 is 10 March, written as 10-03-2024 right
            // after the subject, with no separator.
            Assert.Equal("report10-03-2024", RMConversion.createFileName("10/03/2024", "report", "Ann"));
            globalVarRM.nameformat = "From + Subject + Date(YYYY - MM - DD)";
            // A dash-separated date is read the same way, giving 2024-03-10.
            Assert.Equal("Annreport2024-03-10", RMConversion.createFileName("10-03-2024", "report", "Ann"));
            globalVarRM.nameformat = "Date(MM - DD - YYYY) + From + Subject";
            // The slash in the sender is dropped, so "An/n" becomes "Ann".
            Assert.Equal("03-10-2024Annreport", RMConversion.createFileName("10/03/2024", "report", "An/n"));
            globalVarRM.nameformat = "Please select File Naming options...";
            // The naming list's placeholder text leaves the subject unchanged.
            Assert.Equal("report", RMConversion.createFileName("10/03/2024", "report", "Ann"));
        }
    }
}
