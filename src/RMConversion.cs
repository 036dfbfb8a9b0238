/*
 * Reads Outlook data files through Aspose.Email and writes the selected folders out as PST
 * folders, EML, MSG, MBOX, vCard or ICS files, or uploads them to an Exchange mailbox through
 * globalVarRM.iewClient. Every public save method walks globalVarRM.folderlist in order. An entry
 * containing a backslash opens a new source file and starts a report section, and each following
 * slash-separated entry names a folder inside that file. For each folder entry, a sub method
 * recurses down the source tree, following only folders whose full path occurs within the entry,
 * and exports the folder whose path matches exactly. All methods share the static fields below and
 * the globalVarRM stop, pause, date filter and trial settings, and they set globalVarRM.boolClose
 * once the text report has been finished.
 */
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Aspose.Email.Mapi;

namespace SelneVio
{
    /// <summary>
    /// Every member is static, so only one conversion can run at a time. All methods read and write
    /// the same counters, paging values, current item and query builder. The globalVarRM settings
    /// (folderlist, destPath, the flags and the naming format) must be filled in before a public
    /// save method is called.
    /// </summary>
    class RMConversion
    {

        #region Variables
        /// <summary>
        /// These are the per-source-file totals that go into the report. Each save method appends
        /// them for the previous file and only then zeroes them when the next file entry starts, so
        /// each report section shows its own file's counts.
        /// </summary>
        public static int totalMail = 0, totalFolder = 0;
        /// <summary>
        /// Paging state for folders that are read without a date filter. Pages hold 2000 entries,
        /// and msgCount counts the items handled in the current folder. The size of the last page
        /// is totalMessages minus msgCount. Because these fields are shared, every folder resets
        /// them before it is read.
        /// </summary>
        public static int msgCount = 0, startIndex = 0, totalMessages = 0, messagesPerPage = 0, totalPages = 0;
        /// <summary>
        /// mailDate, mailFrom and mailSubject carry the parts of the current message into
        /// createFileName. tempPath starts as the system temp folder, and saveIntoMbox sets it to
        /// a working subfolder of that folder for its intermediate EML files. Because the field is
        /// static, that value stays in place after the call.
        /// </summary>
        public static String mailDate, mailFrom, mailSubject, tempPath = System.IO.Path.GetTempPath();
        /// <summary>
        /// Holds the last item extracted from the source. It is overwritten on every iteration, so
        /// it means something only inside the loop that set it.
        /// </summary>
        public static Aspose.Email.Mapi.MapiMessage mapiMessage = null;
        public static Aspose.Email.PersonalInfo.Contact newContact = null;
        public static int fileNumber = 1;
        /// <summary>
        /// mapiContact, mapiCalendar and mapiTask hold the typed item converted from the current
        /// message. The vCard, ICS and mailbox upload paths use them.
        /// </summary>
        public static Aspose.Email.Mapi.MapiContact mapiContact = null;
        public static Aspose.Email.Mapi.MapiCalendar mapiCalendar = null;
        public static Aspose.Email.Mapi.MapiTask mapiTask = null;
        /// <summary>
        /// The mailbox folder that receives the current upload. createSubFolder sets it to the
        /// folder reached for the last path segment, and subOfficeRestore sends appointments, tasks
        /// and mail to its Uri. It must therefore be set before items of a non-contact folder are
        /// sent.
        /// </summary>
        public static Aspose.Email.Clients.Exchange.ExchangeFolderInfo newfolderInfo = null;
        /// <summary>
        /// Holds the entries of the current page or of the date-filtered query. It is reused for
        /// every folder in every export.
        /// </summary>
        public static Aspose.Email.Storage.Pst.MessageInfoCollection messageInfoColl = null;
        /// <summary>
        /// Only the date-filtered MBOX path uses this field. It holds the message that was loaded
        /// back from its temporary EML file until the message has been written and disposed.
        /// </summary>
        public static Aspose.Email.MailMessage mailMessage = null;
        /// <summary>
        /// One query builder is shared by all exports. Every filtered folder sets the sent-date
        /// bounds on it again before it builds and runs its query.
        /// </summary>
        public static Aspose.Email.Storage.Pst.PersonalStorageQueryBuilder queryBuilder = new Aspose.Email.Storage.Pst.PersonalStorageQueryBuilder();
        #endregion

        /// <summary>
        /// Copies the selected folders into PST output. Without separatePst, one PST holds a
        /// subfolder per source file; with it, one PST is created per source file and named after
        /// that file. File entries open the source and the target, and folder entries go to
        /// subsaveIntoOutlook. Afterwards, any PST at least as large as the chosen split size is
        /// split and the whole file is removed. Finally the last file's totals are written.
        /// </summary>
        public static void saveIntoOutlook()
        {
            // The Aspose.Email license is applied before any storage is opened or created. Each
            // public save method repeats this step.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense("Aspose.Email.lic");
            
            // Zeroes the report totals so that the first source file starts from nothing.
            totalFolder = 0; totalMail = 0;
            // The output folder is named after the product followed by the current time in the
            // pattern dd-MM-yy HH-mm-ss-tt, read once so that every path below names the same
            // folder; runs started in different seconds get different folders.
            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + System.Windows.Forms.Application.ProductName + timeStamp))
            {
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + System.Windows.Forms.Application.ProductName + timeStamp + "\\");
            }
            // finalPath ends with a backslash, so file names are appended to it directly.
            // reportFolder points to the same folder, so the text report lies next to the PST
            // files.
            string finalPath = globalVarRM.destPath + "\\" + System.Windows.Forms.Application.ProductName + timeStamp + "\\";

            string reportFolder = globalVarRM.destPath + "\\" + System.Windows.Forms.Application.ProductName + timeStamp + "\\";
            String fileName = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;

            // subFolder is the per-source-file folder in the shared PST. It stays null in
            // separatePst mode, where folder chains are built from the root of each new PST
            // instead.
            FolderInfo subFolder = null;
            String folderName = null;
            
            // pstStorage is the current target and ostStorage the current source. Each is disposed
            // before a new file entry replaces it, and the last of each after the loop.
            PersonalStorage pstStorage = null, ostStorage = null;
            // In single-PST mode the target is created once, before any source is read. It gets a
            // time-stamped file name, Unicode format and the product name as its display name.
            if (!globalVarRM.separatePst)
            {
                fileName = "RalvoNix PST_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                pstStorage = PersonalStorage.Create((finalPath + fileName + ".pst"), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
                pstStorage.Store.ChangeDisplayName(System.Windows.Forms.Application.ProductName);
            }
            // Entries are handled strictly in order, so each folder entry applies to the source
            // opened by the nearest file entry before it.
            foreach (String path in globalVarRM.folderlist)
            {
                // A stop request ends the whole run. The loop is left, but disposal, splitting and
                // the closing report lines still run below.
                if (globalVarRM.boolStop)
                    break;
                // While boolPause is set, this loop keeps calling Application.DoEvents to pump
                // Windows messages. That keeps the form responsive, so the user can clear the
                // pause or request a stop. Every loop in this class repeats the same check.
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                // An entry containing a backslash is a file system path to a source file. Folder
                // entries use forward slashes only, so they take the else branch.
                if (path.Contains("\\"))
                {
                    globalVarRM.currentFile = path;
                    // The source file name without its extension labels the report section. It
                    // also names the separate PST or the per-file folder in the shared PST.
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    // The report is opened in append mode for every source file. A non-empty
                    // report means a previous file was handled, so that file's totals and end time
                    // are written first. The new file's name, always shown with an .ost extension,
                    // and its start time follow.
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Mails :\t" + totalMail);
                        // The time of day is cut at its last dot to drop fractional seconds; for
                        // example 14:05:09.1234567 becomes 14:05:09.
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();

                    // Resetting the totals only after the previous section has been closed keeps
                    // each file's counts separate in the report.
                    totalFolder = 0; totalMail = 0;
                    // In separatePst mode a new Unicode PST named after the source file is
                    // created, and the same name is used as its display name. This object replaces
                    // the previous target, disposed first, for all following folder entries.
                    if (globalVarRM.separatePst)
                    {
                        fileName = sourceName;
                        folderName = sourceName;
                        pstStorage?.Dispose();
                        pstStorage = PersonalStorage.Create((finalPath + fileName + ".pst"), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
                        pstStorage.Store.ChangeDisplayName(sourceName);
                    }
                    else
                    {
                        folderName = sourceName;
                        // An existing folder with the same name is reused, so two source files
                        // with the same base name fill one folder in the shared PST.
                        subFolder = pstStorage.RootFolder.GetSubFolder(sourceName);
                        if (subFolder == null)
                        {
                            subFolder = pstStorage.RootFolder.AddSubFolder(sourceName);
                        }
                    }
                    // The source is opened after its report lines are written. All following
                    // folder entries read from this storage until the next file entry replaces it.
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);
                }
                else
                {
                    // Any exception while copying one folder path is caught here, and the run
                    // continues with the next entry.
                    try
                    {
                        // get all sub folders of the current Outlook file

                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();

                        // Here, when skipFolder is set, paths containing /NON_IPM_SUBTREE are not
                        // copied; when it is clear, every path is copied. The test is a plain
                        // substring match on the entry text.
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntoOutlook(folderInfoColl, path, subFolder, ostStorage, pstStorage, finalPath, fileName, folderName);
                        }
                        else
                        {
                            subsaveIntoOutlook(folderInfoColl, path, subFolder, ostStorage, pstStorage, finalPath, fileName, folderName);
                        }
                    }
                    catch { }
                }
            }
            // Closes the last source and target before the split step reopens PST files from disk.
            ostStorage.Dispose(); pstStorage.Dispose();
            // The split step looks at every PST in the output folder, so files created for earlier
            // source files are included.
            if (globalVarRM.splitPst)
            {
                DirectoryInfo d = new DirectoryInfo(finalPath);
                FileInfo[] fi = d.GetFiles("*.pst");
                long splitBytes = 0;
                foreach (FileInfo fr in fi)
                {
                    // The size text is a number followed by " MB" or " GB". For example, "500 MB"
                    // gives 500*1024*1024 = 524288000 bytes. "2 GB" gives 2*1024*1024*1024 =
                    // 2147483648 bytes, which the GB branch computes in 64-bit arithmetic.
                    if (globalVarRM.splitSize.Contains("MB"))
                    {
                        splitBytes = Convert.ToInt32(globalVarRM.splitSize.Replace(" MB", "")) * 1024 * 1024;
                    }
                    else if (globalVarRM.splitSize.Contains("GB"))
                    {
                        splitBytes = Convert.ToInt64(globalVarRM.splitSize.Replace(" GB", "")) * 1024 * 1024 * 1024;
                    }
                    // Only files at least as large as the limit are split. SplitInto writes the
                    // parts into finalPath and the original is then deleted, so only the parts
                    // remain. Smaller files are left unchanged.
                    if (fr.Length >= splitBytes)
                    {
                        using (PersonalStorage storage = PersonalStorage.FromFile(fr.FullName))
                        {
                            storage.SplitInto(splitBytes, finalPath);
                        }
                        File.Delete(fr.FullName);
                    }
                }
            }
            // Closes the report's last section with the totals and end time of the final source
            // file.
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Mails :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath is overwritten with the output folder, so after this call it no longer
            // holds the base folder the user chose.
            globalVarRM.destPath = finalPath;
            // Set last, after the output files and the report are complete.
            globalVarRM.boolClose = true;
        }
        /// <summary>
        /// Searches one level of the source tree for the folder whose path equals msgPath and
        /// copies its items into a matching folder chain in the target PST. A child whose full
        /// path, with backslashes turned into slashes, equals msgPath is copied. A child whose path
        /// occurs inside msgPath is descended into, so only the branch leading to the target is
        /// visited. targetFolder is where the chain starts; savePath, pstFileName and rootFolder are
        /// passed down unchanged.
        /// </summary>
        public static void subsaveIntoOutlook(FolderInfoCollection folderInfoCollection, String msgPath, FolderInfo targetFolder, 
            PersonalStorage ostStorage,PersonalStorage pstStorage, string savePath, string pstFileName, string rootFolder)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                // RetrieveFullPath uses backslashes while folder entries use slashes, so the path
                // is normalised before the exact comparison.
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    // mailCount restarts for each matched folder, so the trial limit below applies
                    // to every folder separately.
                    globalVarRM.mailCount = 0;
                    globalVarRM.currentFolder = childFolder.DisplayName;
                    // The leading slash is removed so that Split does not yield an empty first
                    // segment; for example, /Inbox/Projects becomes the segments Inbox and
                    // Projects.
                    if(msgPath.Substring(0,1) == "/")
                        msgPath = msgPath.Remove(0, 1);
                    string[] segments = msgPath.Split('/');
                    FolderInfo fInfo;
                    // In separatePst mode the first segment is looked up from the PST root, and
                    // each later segment from the folder reached so far. Missing folders are
                    // created with a container class chosen from words in the segment name.
                    if (globalVarRM.separatePst)
                    {
                        foreach (String segment in segments)
                        {

                            if (segment == segments[0])
                            {
                                targetFolder = pstStorage.RootFolder.GetSubFolder(segment);
                                if (targetFolder == null)
                                {
                                    // The container class comes from a substring of the name.
                                    // Contact gives IPF.Contact, Calendar gives IPF.Appointment,
                                    // Task gives IPF.Task, Notes gives IPF.Notes, and any other
                                    // name gives a plain folder. A Journal segment creates nothing
                                    // and leaves targetFolder where it was.
                                    if (segment.Contains("Contact"))
                                        targetFolder = pstStorage.RootFolder.AddSubFolder(segment, "IPF.Contact");
                                    else if (segment.Contains("Calendar"))
                                        targetFolder = pstStorage.RootFolder.AddSubFolder(segment, "IPF.Appointment");
                                    else if (segment.Contains("Task"))
                                        targetFolder = pstStorage.RootFolder.AddSubFolder(segment, "IPF.Task");
                                    else if (segment.Contains("Notes"))
                                        targetFolder = pstStorage.RootFolder.AddSubFolder(segment, "IPF.Notes");
                                    else if (segment.Contains("Journal"))
                                    { }
                                    else
                                        targetFolder = pstStorage.RootFolder.AddSubFolder(segment);

                                }
                            }
                            else
                            {
                                // Existing folders are reused and descended into. Paths that share
                                // a prefix, or the same path given twice, therefore fill the same
                                // target folders.
                                fInfo = targetFolder.GetSubFolder(segment);
                                if (fInfo == null)
                                {
                                    if (segment.Contains("Contact"))
                                        targetFolder = targetFolder.AddSubFolder(segment, "IPF.Contact");
                                    else if (segment.Contains("Calendar"))
                                        targetFolder = targetFolder.AddSubFolder(segment, "IPF.Appointment");
                                    else if (segment.Contains("Task"))
                                        targetFolder = targetFolder.AddSubFolder(segment, "IPF.Task");
                                    else if (segment.Contains("Notes"))
                                        targetFolder = targetFolder.AddSubFolder(segment, "IPF.Notes");
                                    else if (segment.Contains("Journal"))
                                    { }
                                    else
                                        targetFolder = targetFolder.AddSubFolder(segment);
                                }
                                else
                                {
                                    targetFolder = fInfo;
                                }  
                            }
                        }
                    }
                    else
                    {
                        // In shared-PST mode the chain starts at the per-source-file folder passed
                        // in. Here segments containing Notes or Journal are not created, so the
                        // items of such a folder land in the folder reached just before that
                        // segment.
                        foreach (string segment in segments)
                        {
                            fInfo = targetFolder.GetSubFolder(segment);
                            if (fInfo == null)
                            {
                                if (segment.Contains("Contact"))
                                    targetFolder = targetFolder.AddSubFolder(segment, "IPF.Contact");
                                else if (segment.Contains("Calendar"))
                                    targetFolder = targetFolder.AddSubFolder(segment, "IPF.Appointment");
                                else if (segment.Contains("Task"))
                                    targetFolder = targetFolder.AddSubFolder(segment, "IPF.Task");
                                else if (segment.Contains("Notes"))
                                { }
                                else if (segment.Contains("Journal"))
                                { }
                                else
                                    targetFolder = targetFolder.AddSubFolder(segment);
                            }
                            else
                                targetFolder = fInfo;
                        }
                    }
                    // With the date filter, the folder is queried by sent date between the two
                    // chosen days, with their time parts dropped by .Date, and all matches are
                    // fetched at once. globalVarRM.totalMail receives the match count for progress
                    // display.
                    if (globalVarRM.dateFilter)
                    {
                        try
                        {
                            queryBuilder.SentDate.Since(globalVarRM.dateFrom.Date);
                            queryBuilder.SentDate.Before(globalVarRM.dateTo.Date);
                            messageInfoColl = childFolder.GetContents(queryBuilder.GetQuery());
                            globalVarRM.totalMail = messageInfoColl.Count;
                        }
                        catch { }

                        if (messageInfoColl != null)
                        {
                            foreach (MessageInfo messageInfo in messageInfoColl)
                            {
                                if (globalVarRM.boolStop)
                                    break;
                                while (globalVarRM.boolPause)
                                {
                                    Application.DoEvents();
                                }
                                // In Demo mode at most 30 items per folder are copied. The check
                                // runs before extraction, so the 31st item is never read.
                                if (globalVarRM.licenseType == "Demo")
                                {
                                    if (globalVarRM.mailCount >= 30)
                                        break;
                                }
                                // Each item is extracted as a MapiMessage and added to the target
                                // folder. A failing add is caught; the item then counts towards the
                                // trial limit but not in the report's total.
                                mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                try
                                {
                                    targetFolder.AddMessage(mapiMessage);
                                    totalMail++;
                                }
                                catch { }
                                globalVarRM.mailCount++;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // Without the date filter the folder is read in pages of 2000 entries.
                            // For 4500 items, 4500/2000 truncates to 2 and 4500 > 4000 adds a
                            // third page. The pages start at 0, 2000 and 4000, and the last one
                            // asks for 4500 - 4000 = 500 items.
                            totalMessages = childFolder.ContentCount;
                            globalVarRM.totalMail = totalMessages;
                            messagesPerPage = 2000;
                            // The division truncates, so an exact multiple such as 4000 gives 2 pages
                            // and the check below adds none. An empty folder gives 0 pages and no
                            // content is requested.
                            totalPages = totalMessages / messagesPerPage;

                            if (totalMessages > (totalPages * messagesPerPage))
                            {
                                totalPages++;
                            }
                            msgCount = 0;
                            for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                            {
                                if (globalVarRM.boolStop)
                                    break;
                                if (globalVarRM.licenseType == "Demo")
                                {
                                    if (globalVarRM.mailCount >= 30)
                                        break;
                                }
                                // The last page asks for exactly what remains after the msgCount
                                // items already handled. When earlier pages were read in full,
                                // this equals totalMessages minus the page's start index.
                                if (pageCount == totalPages)
                                {
                                    messagesPerPage = totalMessages - msgCount;
                                }
                                // The start index uses the literal page size rather than
                                // messagesPerPage, because messagesPerPage may already have been
                                // shrunk for the last page.
                                startIndex = (pageCount - 1) * 2000;

                                messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                foreach (MessageInfo messageInfo in messageInfoColl)
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    while (globalVarRM.boolPause)
                                    {
                                        Application.DoEvents();
                                    }
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                    try
                                    {
                                        targetFolder.AddMessage(mapiMessage);
                                        totalMail++;
                                    }
                                    catch { }
                                    globalVarRM.mailCount++;
                                    msgCount++;
                                }
                            }
                        }
                        catch { }
                    }
                    // Counted once per matched folder, whether or not any of its items were
                    // copied.
                    totalFolder++;

                }
                else
                {
                    // A child whose normalised path occurs inside msgPath lies on the way to the
                    // target, so its subfolders are searched next. Other children are skipped
                    // without reading their contents.
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntoOutlook(childFolder.GetSubFolders(), msgPath, targetFolder, ostStorage,pstStorage,savePath,pstFileName, rootFolder);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
}

////////////////////////////////// save intoEml Code Start ////////////////////////////////////////////////////////////
        public static void saveIntoEml()
        {
            // Writes each selected mail folder as one EML file per message, under the output
            // folder, then a format subfolder, then one directory per source file and the folder
            // path. The outer loop works like the PST export. File entries open a source and start
            // a report section, and folder entries go to subsaveIntoEml together with that
            // source's directory.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense("Aspose.Email.lic");
            
            totalFolder = 0; totalMail = 0;
            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + System.Windows.Forms.Application.ProductName + timeStamp))
            {
                // The created folder has an extra level named after globalVarRM.outputFormat.
                // finalPath and reportFolder both point into it, so the report sits inside the
                // format folder.
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\");
            }

            string finalPath = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            string reportFolder = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";

            String folderPath = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;

            PersonalStorage ostStorage = null;

            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Mails :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();

                    totalFolder = 0; totalMail = 0;
                    globalVarRM.currentFile = sourceName + ".ost";
                    // Each source file gets its own directory named after it. folderPath is where
                    // that source's folder tree is rebuilt on disk.
                    Directory.CreateDirectory(finalPath + sourceName);
                    folderPath = finalPath + sourceName + "\\";
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);

                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file
                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        // As in the PST export, paths containing /NON_IPM_SUBTREE are skipped
                        // when skipFolder is set, and every path is exported when it is clear.
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntoEml(folderInfoColl, path, folderPath, ostStorage);
                        }
                        else
                        {
                            subsaveIntoEml(folderInfoColl, path, folderPath, ostStorage);
                        }
                    }
                    catch { }
                }
            }
            // The last opened source is disposed here. The report section and the destPath
            // update follow, as in the PST export.
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Mails :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath becomes the format subfolder that holds the per-source directories.
            globalVarRM.destPath = finalPath;
            globalVarRM.boolClose = true;
        }

        /// <summary>
        /// Finds the folder matching msgPath the same way subsaveIntoOutlook does, and saves every
        /// message in it as an EML file named by createFileName. Folders whose container class is
        /// IPF.Contact or IPF.Appointment are matched but produce no files and are not counted.
        /// </summary>
        public static void subsaveIntoEml(FolderInfoCollection folderInfoCollection, String msgPath, string savePath,PersonalStorage ostStorage)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    if (childFolder.ContainerClass != "IPF.Contact" && childFolder.ContainerClass != "IPF.Appointment")
                    {
                        // globalVarRM.totalMail and mailCount restart for each folder and drive
                        // per-folder progress. This class's totalMail keeps growing for the report
                        // section.
                        globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
                        globalVarRM.currentFolder = childFolder.DisplayName;
                        // Colons are removed because Windows allows none after the drive letter.
                        // The slash-separated path is then appended to savePath as is, since
                        // Windows also accepts forward slashes as separators.
                        String outputPath = msgPath.Replace(":", "");
                        // If the resolved folder would lie outside savePath, for example because a
                        // folder name is .., the folder is skipped without creating anything or
                        // counting it.
                        if (!isInsideFolder(savePath, savePath + outputPath))
                            continue;
                        Directory.CreateDirectory(savePath + outputPath);
                        string fileName;
                        if (globalVarRM.dateFilter)
                        {
                            // The filtered query returns all matching entries at once. The stop
                            // flag, the pause and the 30-item trial limit are then checked per
                            // item.
                            queryBuilder.SentDate.Since(globalVarRM.dateFrom.Date);
                            queryBuilder.SentDate.Before(globalVarRM.dateTo.Date);
                            messageInfoColl = childFolder.GetContents(queryBuilder.GetQuery());
                            globalVarRM.totalMail = messageInfoColl.Count;
                            foreach (MessageInfo messageInfo in messageInfoColl)
                            {
                                try
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    while (globalVarRM.boolPause)
                                    {
                                        Application.DoEvents();
                                    }
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                    // The date is the text of DeliveryTime up to its first space,
                                    // that is the short date printed by the current culture; a
                                    // value printed as dd/MM/yyyy HH:mm:ss gives dd/MM/yyyy.
                                    mailDate = mapiMessage.DeliveryTime.ToString().Substring(0, mapiMessage.DeliveryTime.ToString().IndexOf(" "));
                                    mailFrom = mapiMessage.SenderName;
                                    // The subject is reduced to safe ASCII characters and
                                    // lowercased before createFileName combines it with the date
                                    // and sender.
                                    mailSubject = StringExtention.clean(mapiMessage.Subject);
                                    fileName = createFileName(mailDate, mailSubject, mailFrom);
                                    try
                                    {
                                        // If the name is taken, numbered names are tried from (1)
                                        // upward and the first free one is used. For example, with
                                        // report.eml and report(1).eml present, the message is
                                        // saved as report(2).eml.
                                        if (File.Exists(savePath + outputPath + "\\" + fileName + ".eml"))
                                        {
                                            int nnum = 1;
                                            while (File.Exists(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".eml"))
                                                nnum++;
                                            mapiMessage.Save(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                        }
                                        else
                                        {
                                            mapiMessage.Save(savePath + outputPath + "\\" + fileName + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                        }

                                    }
                                    catch
                                    {

                                    }
                                    // The counters advance even when the save above failed,
                                    // because that failure was swallowed.
                                    globalVarRM.mailCount++; totalMail++; 
                                }
                                catch { }
                            }

                        }
                        else
                        {
                            // Paged export like the PST copy, with 2000-entry pages and a last
                            // page of totalMessages minus msgCount. Any exception here ends this
                            // folder but still counts it.
                            try
                            {
                                totalMessages = childFolder.ContentCount;
                                globalVarRM.totalMail = totalMessages;
                                messagesPerPage = 2000;
                                totalPages = totalMessages / messagesPerPage;

                                if (totalMessages > (totalPages * messagesPerPage))
                                {
                                    totalPages++;
                                }
                                msgCount = 0;
                                for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }

                                    if (pageCount == totalPages)
                                    {
                                        messagesPerPage = totalMessages - msgCount;
                                    }
                                    startIndex = (pageCount - 1) * 2000;

                                    messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                    foreach (MessageInfo messageInfo in messageInfoColl)
                                    {
                                        try
                                        {
                                            if (globalVarRM.boolStop)
                                                break;
                                            while (globalVarRM.boolPause)
                                            {
                                                Application.DoEvents();
                                            }
                                            if (globalVarRM.licenseType == "Demo")
                                            {
                                                if (globalVarRM.mailCount >= 30)
                                                    break;
                                            }
                                            mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                            mailDate = mapiMessage.DeliveryTime.ToString().Substring(0, mapiMessage.DeliveryTime.ToString().IndexOf(" "));
                                            mailFrom = mapiMessage.SenderName;
                                            mailSubject = StringExtention.clean(mapiMessage.Subject);
                                            fileName = createFileName(mailDate, mailSubject, mailFrom);
                                            try
                                            {
                                                if (File.Exists(savePath + outputPath + "\\" + fileName + ".eml"))
                                                {
                                                    int nnum = 1;
                                                    while (File.Exists(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".eml"))
                                                        nnum++;
                                                    mapiMessage.Save(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                                }
                                                else
                                                {
                                                    mapiMessage.Save(savePath + outputPath + "\\" + fileName + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                                }

                                            }
                                            catch
                                            {

                                            }
                                            // As in the filtered branch, globalVarRM.totalMail
                                            // is not raised: it already holds the folder's count.
                                            globalVarRM.mailCount++; totalMail++; msgCount++;
                                        }
                                        catch { }
                                    }
                                }
                            }
                            catch { }
                        }
                        // Counted for every mail folder that passed the path check, even when some
                        // or all saves failed.
                        totalFolder++;
                    }

                }
                else
                {
                    // Folders on the way to the target are descended into with the same source and
                    // output directory, so the folder path keeps deciding where files go.
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntoEml(childFolder.GetSubFolders(), msgPath, savePath,ostStorage);
                                
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
////////////////////////////////// save intoEml Code End //////////////////////////////////////////////////////////////

        ////////////////////////////////// save intoMsg Code Start ////////////////////////////////////////////////////////////
        public static void saveIntoMsg()
        {
            // Same flow as the EML export, but the files are MSG files produced by subsaveIntoMsg.
            // The output folder has a format subfolder and one directory per source file.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense("Aspose.Email.lic");
            totalFolder = 0; totalMail = 0;
            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp))
            {
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\");
            }
            // The output and report paths are built exactly as for EML, so the format subfolder
            // holds both the per-source directories and the text report.
            string finalPath = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            string reportFolder = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";

            

            PersonalStorage ostStorage = null;
            String folderPath = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;

            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Mails :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();

                    totalFolder = 0; totalMail = 0;
                    // currentFile always shows the source name with an .ost extension, whatever
                    // the real extension of the source was.
                    globalVarRM.currentFile = sourceName + ".ost";
                    Directory.CreateDirectory(finalPath + sourceName);
                    folderPath = finalPath + sourceName + "\\";
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);


                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file
                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        // The skipFolder test is the same as in the EML export. Paths under
                        // /NON_IPM_SUBTREE are exported only when skipFolder is clear.
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntoMsg(folderInfoColl, path, folderPath, ostStorage);
                        }
                        else
                        {
                            subsaveIntoMsg(folderInfoColl, path, folderPath, ostStorage);
                        }
                    }
                    catch { }
                }
            }
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Mails :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath becomes the MSG format folder once the report has been written.
            globalVarRM.destPath = finalPath;
            globalVarRM.boolClose = true;
        }

        /// <summary>
        /// Builds a base file name from the date parts, the sender and the already cleaned subject,
        /// according to globalVarRM.nameformat. Parts are joined with no separator between them.
        /// For example, in the "Date(YYYY - MM - DD) + Subject" format, parts d, m and y with
        /// subject report give y-m-dreport. The callers add the extension and any numbered suffix.
        /// </summary>
        public static string createFileName(string mailDate, string mailSubject, string mailFrom)
        {
            // Characters that Windows forbids in file names are removed from the sender. A null
            // sender stays null and adds nothing when it is concatenated below.
            if (mailFrom != null)
            {
                foreach (char c in Path.GetInvalidFileNameChars())
                    mailFrom = mailFrom.Replace(c.ToString(), "");
            }
            String[] naming;
            // Dash-separated dates are split on '-', and all others on '/'. Three parts are
            // indexed below, so the date text must contain three.
            if (mailDate.Contains("-"))
            {
                naming = mailDate.Split('-');
            }
            else
            {
                naming = mailDate.Split('/');
            }
            //// for mail naming format: "MailSubject + Date (DD - MM - YYYY)"
            if (globalVarRM.nameformat == "Subject + Date(DD - MM - YYYY)")
            {
                // The parts are used in the order the current culture prints them. The DD-MM-YYYY
                // formats keep that order, the YYYY-MM-DD formats reverse it, and the MM-DD-YYYY
                // format swaps the first two.
                mailDate = naming[0] + "-" + naming[1] + "-" + naming[2];
                mailSubject = mailSubject + mailDate;
            }
            //// for mail naming format: "From + MailSubject + Date (YYYY - MM - DD)"
            else if (globalVarRM.nameformat == "From + Subject + Date(YYYY - MM - DD)")
            {
                mailDate = naming[2] + "-" + naming[1] + "-" + naming[0];
                mailSubject = mailFrom + mailSubject + mailDate;
            }
            //// for mail naming format: "Date (DD - MM - YYYY) + From + MailSubject"
            else if (globalVarRM.nameformat == "Date(DD - MM - YYYY) + From + Subject")
            {
                mailDate = naming[0] + "-" + naming[1] + "-" + naming[2];
                mailSubject = mailDate + mailFrom + mailSubject;
            }
            //// for mail naming format: "Date (YYYY - MM - DD) + From + MailSubject"
            else if (globalVarRM.nameformat == "Date(YYYY - MM - DD) + From + Subject")
            {
                mailDate = naming[2] + "-" + naming[1] + "-" + naming[0];
                mailSubject = mailDate + mailFrom + mailSubject;
            }
            //// for mail naming format: "Date (MM - DD - YYYY) + From + MailSubject"
            else if (globalVarRM.nameformat == "Date(MM - DD - YYYY) + From + Subject")
            {
                mailDate = naming[1] + "-" + naming[0] + "-" + naming[2];
                mailSubject = mailDate + mailFrom + mailSubject;
            }
            //// for mail naming format: "Date (YYYY - MM - DD)+ MailSubject"
            else if (globalVarRM.nameformat == "Date(YYYY - MM - DD) + Subject")
            {
                mailDate = naming[2] + "-" + naming[1] + "-" + naming[0];
                mailSubject = mailDate + mailSubject;
            }

            // If nameformat matches none of the listed texts, the cleaned subject alone is
            // returned.
            return mailSubject;
        }

        /// <summary>
        /// Reports whether targetPath lies within basePath once Path.GetFullPath has resolved '.'
        /// and '..' segments. A separator is appended to the root, so a sibling such as C:\out2
        /// does not count as inside C:\out. The comparison ignores case, as Windows paths do.
        /// </summary>
        private static bool isInsideFolder(string basePath, string targetPath)
        {
            string root = Path.GetFullPath(basePath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(targetPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Holds the character filter that all exports use to turn subjects and display names into
        /// file names.
        /// </summary>
        public static class StringExtention
        {
            /// <summary>
            /// Removes all special char from a string
            /// </summary>
            /// <param name="s"></param>
            /// <returns></returns>
            public static string clean(string s)
            {
                // Null or empty input is replaced by a fixed placeholder word, which comes out
                // lowercased as subjerct. Untitled items therefore still get a non-empty name.
                if (s == "" || s == null)
                {
                    s = "Subjerct";
                }
                StringBuilder builder = new StringBuilder();
                foreach (char c in s)
                {
                    // Keeps only ASCII digits and letters, dot, underscore, space and dash, and
                    // drops every other character, including non-ASCII letters. For example, "Re:
                    // Q3 Report!" becomes "re q3 report", while a subject made only of non-ASCII
                    // letters becomes an empty string.
                    if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' || c == ' ' || c == '-')
                    {
                        builder.Append(c);
                    }
                }

                // Lowercasing makes names that differ only in case identical. The callers'
                // numbered suffixes then keep such files apart.
                return builder.ToString().ToLower();
            }
        }
        /// <summary>
        /// The MSG counterpart of subsaveIntoEml. Path matching, the containment check, folder
        /// creation, naming and duplicate numbering are the same, but items are saved with
        /// DefaultMsg options. Contact and appointment folders are passed over.
        /// </summary>
        public static void subsaveIntoMsg(FolderInfoCollection folderInfoCollection, String msgPath, string savePath, PersonalStorage ostStorage)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    if (childFolder.ContainerClass != "IPF.Contact" && childFolder.ContainerClass != "IPF.Appointment")
                    {
                        globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
                        globalVarRM.currentFolder = childFolder.DisplayName;
                        // Colons are stripped from the folder path before it becomes a directory
                        // under savePath; for example, a segment named A:B becomes AB.
                        String outputPath = msgPath.Replace(":", "");
                        if (!isInsideFolder(savePath, savePath + outputPath))
                            continue;
                        Directory.CreateDirectory(savePath + outputPath);
                        string fileName;
                        if (globalVarRM.dateFilter)
                        {
                            queryBuilder.SentDate.Since(globalVarRM.dateFrom.Date);
                            queryBuilder.SentDate.Before(globalVarRM.dateTo.Date);
                            // The filtered query fetches every matching entry of the folder in one
                            // call, and its count is shown as the folder total.
                            messageInfoColl = childFolder.GetContents(queryBuilder.GetQuery());
                            globalVarRM.totalMail = messageInfoColl.Count;
                            foreach (MessageInfo messageInfo in messageInfoColl)
                            {
                                try
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    while (globalVarRM.boolPause)
                                    {
                                        Application.DoEvents();
                                    }
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                    mailDate = mapiMessage.DeliveryTime.ToString().Substring(0, mapiMessage.DeliveryTime.ToString().IndexOf(" "));
                                    mailFrom = mapiMessage.SenderName;
                                    mailSubject = StringExtention.clean(mapiMessage.Subject);
                                    fileName = createFileName(mailDate, mailSubject, mailFrom);
                                    try
                                    {
                                        // Duplicate names get (1), (2) and so on, as in the EML
                                        // export, so a second report.msg becomes report(1).msg.
                                        if (File.Exists(savePath + outputPath + "\\" + fileName + ".msg"))
                                        {
                                            int nnum = 1;
                                            while (File.Exists(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".msg"))
                                                nnum++;
                                            mapiMessage.Save(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".msg", Aspose.Email.SaveOptions.DefaultMsg);
                                        }
                                        else
                                        {
                                            mapiMessage.Save(savePath + outputPath + "\\" + fileName + ".msg", Aspose.Email.SaveOptions.DefaultMsg);
                                        }

                                    }
                                    catch
                                    {

                                    }
                                   
                                    // globalVarRM.totalMail already holds the match count. The
                                    // report uses this class's totalMail instead.
                                    globalVarRM.mailCount++; totalMail++;
                                }
                                catch { }
                            }

                        }
                        else
                        {
                            try
                            {
                                totalMessages = childFolder.ContentCount;
                                globalVarRM.totalMail = totalMessages;
                                messagesPerPage = 2000;
                                // Page count as elsewhere: for example, 2000 items give exactly 1
                                // page of 2000, and 2001 items give 2 pages, the second asking for
                                // 1 item.
                                totalPages = totalMessages / messagesPerPage;

                                if (totalMessages > (totalPages * messagesPerPage))
                                {
                                    totalPages++;
                                }
                                msgCount = 0;
                                for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    if (pageCount == totalPages)
                                    {
                                        messagesPerPage = totalMessages - msgCount;
                                    }
                                    startIndex = (pageCount - 1) * 2000;

                                    // Each call fetches one page, starting at startIndex and
                                    // holding messagesPerPage entries.
                                    messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                    foreach (MessageInfo messageInfo in messageInfoColl)
                                    {
                                        try
                                        {
                                            if (globalVarRM.boolStop)
                                                break;
                                            while (globalVarRM.boolPause)
                                            {
                                                Application.DoEvents();
                                            }
                                            if (globalVarRM.licenseType == "Demo")
                                            {
                                                if (globalVarRM.mailCount >= 30)
                                                    break;
                                            }
                                            mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                            mailDate = mapiMessage.DeliveryTime.ToString().Substring(0, mapiMessage.DeliveryTime.ToString().IndexOf(" "));
                                            mailFrom = mapiMessage.SenderName;
                                            mailSubject = StringExtention.clean(mapiMessage.Subject);
                                            fileName = createFileName(mailDate, mailSubject, mailFrom);
                                            try
                                            {
                                                if (File.Exists(savePath + outputPath + "\\" + fileName + ".msg"))
                                                {
                                                    int nnum = 1;
                                                    while (File.Exists(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".msg"))
                                                        nnum++;
                                                    mapiMessage.Save(savePath + outputPath + "\\" + fileName + "(" + nnum + ")" + ".msg", Aspose.Email.SaveOptions.DefaultMsg);
                                                }
                                                else
                                                {
                                                    mapiMessage.Save(savePath + outputPath + "\\" + fileName + ".msg", Aspose.Email.SaveOptions.DefaultMsg);
                                                }

                                            }
                                            catch
                                            {

                                            }
                                            globalVarRM.mailCount++; totalMail++; msgCount++;
                                        }
                                        catch { }
                                    }
                                }
                            }
                            catch { }
                        }
                        // Each MSG folder that passed the path check adds one to the report's
                        // folder total.
                        totalFolder++;
                    }

                }
                else
                {
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntoMsg(childFolder.GetSubFolders(), msgPath, savePath, ostStorage);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
        
        ////////////////////////////////// save intoMsg Code End //////////////////////////////////////////////////////////////

//////////////////////////saveIntoMbox Code Starts//////////////////////////////////////
        public static void saveIntoMbox()
        {
            // Writes each selected mail folder as a single MBOX file. Messages pass through
            // temporary EML files under tempPath and are loaded back as MailMessage objects for
            // the mbox writer. The outer loop, report sections and skipFolder test match the EML
            // export.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense("Aspose.Email.lic");

            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp))
            {
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\");
            }
            string finalPath = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            string reportFolder = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            // Prepares the folder that holds the temporary EML files. An existing ostHtml folder is
            // deleted with its contents and recreated, which clears leftovers of an earlier run.
            tempPath = System.IO.Path.GetTempPath();
            if (!Directory.Exists(tempPath + "ostHtml"))
            {
                Directory.CreateDirectory(tempPath + "ostHtml");
                tempPath = tempPath + "ostHtml\\";
            }
            else
            {
                Directory.Delete(tempPath + "ostHtml", true);
                Directory.CreateDirectory(tempPath + "ostHtml");
                tempPath = tempPath + "ostHtml\\";
            }

            String folderPath = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
            PersonalStorage ostStorage = null;
            // Totals are zeroed here, after the temp folder is ready, so the first report section
            // starts from nothing.
            totalFolder = 0; totalMail = 0;
            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Mails :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();
                    totalFolder = 0; totalMail = 0;

                    globalVarRM.currentFile = sourceName + ".ost";
                    Directory.CreateDirectory(finalPath + sourceName);
                    folderPath = finalPath + sourceName + "\\";
                    // Folder entries that follow use this source and this per-file output
                    // directory until the next file entry.
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);


                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file
                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntoMbox(folderInfoColl, path, folderPath, ostStorage, tempPath);
                        }
                        else
                        {
                            subsaveIntoMbox(folderInfoColl, path, folderPath, ostStorage, tempPath);
                        }
                    }
                    catch { }
                }
            }
            // The last source is disposed. The temporary folder is left in place; each
            // temporary file was deleted right after use.
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Mails :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            globalVarRM.destPath = finalPath;
            globalVarRM.boolClose = true;
        }

        /// <summary>
        /// Writes one .mbox file per matched mail folder, named after the folder's display name and
        /// placed in the directory of its parent path. For example, msgPath /Top/Inbox/Projects is
        /// written to Projects.mbox inside savePath plus /Top/Inbox. Contact and appointment
        /// folders are matched but skipped.
        /// </summary>
        public static void subsaveIntoMbox(FolderInfoCollection folderInfoCollection, String msgPath, string savePath, PersonalStorage ostStorage, string tempPath)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    if (childFolder.ContainerClass != "IPF.Contact" && childFolder.ContainerClass != "IPF.Appointment")
                    {
                        globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
                        globalVarRM.currentFolder = childFolder.DisplayName;
                        // The part of the path before the last slash is the parent path, because
                        // the folder itself becomes the file rather than a directory.
                        String outputPath = msgPath.Substring(0, msgPath.LastIndexOf("/"));
                        if (!isInsideFolder(savePath, savePath + outputPath))
                            continue;
                        Directory.CreateDirectory(savePath + outputPath);
                        try
                        {
                            // The display name can hold path characters, so the full file path is
                            // also checked against its parent directory. A file that would resolve
                            // elsewhere makes the folder be skipped.
                            if (!isInsideFolder(savePath + outputPath, savePath + outputPath + "\\" + childFolder.DisplayName + ".mbox"))
                                continue;
                            // FileMode.Create truncates an existing file with the same name, so
                            // two folders with equal display names under one parent end up sharing
                            // a single mbox file, and the later one overwrites the earlier.
                            using (System.IO.Stream stream = new FileStream((savePath + outputPath + "\\" + childFolder.DisplayName + ".mbox"), FileMode.Create))
                            {
                                using (Aspose.Email.Storage.Mbox.MboxrdStorageWriter writer = new MboxrdStorageWriter(stream, true))
                                {
                                    // Both branches write through the same writer, so a folder's
                                    // items appear in the file in the order they were fetched.
                                    if (globalVarRM.dateFilter)
                                    {
                                        queryBuilder.SentDate.Since(globalVarRM.dateFrom.Date);
                                        queryBuilder.SentDate.Before(globalVarRM.dateTo.Date);
                                        messageInfoColl = childFolder.GetContents(queryBuilder.GetQuery());
                                        globalVarRM.totalMail = messageInfoColl.Count;
                                        foreach (MessageInfo messageInfo in messageInfoColl)
                                        {
                                            if (globalVarRM.boolStop)
                                                break;
                                            while (globalVarRM.boolPause)
                                            {
                                                Application.DoEvents();
                                            }
                                            if (globalVarRM.licenseType == "Demo")
                                            {
                                                if (globalVarRM.mailCount >= 30)
                                                    break;
                                            }
                                            mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                            try
                                            {
                                                // The temporary file is named by the cleaned
                                                // subject, so items with the same subject reuse one
                                                // temp file. Each file is deleted right after it is
                                                // written, before the next item is handled.
                                                string cleanName = StringExtention.clean(mapiMessage.Subject);
                                                mapiMessage.Save((tempPath + cleanName + ".eml"), Aspose.Email.SaveOptions.DefaultEml);
                                                mailMessage = Aspose.Email.MailMessage.Load(tempPath + cleanName + ".eml");
                                                // The loaded message is appended to the mbox in
                                                // mboxrd form through the writer that wraps the open
                                                // file stream.
                                                writer.WriteMessage(mailMessage);
                                                mailMessage.Dispose();
                                                File.Delete(tempPath + cleanName + ".eml");
                                            }
                                            catch
                                            {

                                            }
                                            // The counters advance even when the conversion
                                            // failed, because the failure was swallowed above.
                                            globalVarRM.mailCount++; totalMail++; 
                                        }

                                    }
                                    else
                                    {
                                        try
                                        {
                                            totalMessages = childFolder.ContentCount;
                                            globalVarRM.totalMail = totalMessages;
                                            messagesPerPage = 2000;
                                            // Pages are 2000 entries as in the other exports. The
                                            // last page takes totalMessages minus msgCount, for
                                            // example 2500 - 2000 = 500.
                                            totalPages = totalMessages / messagesPerPage;

                                            if (totalMessages > (totalPages * messagesPerPage))
                                            {
                                                totalPages++;
                                            }
                                            msgCount = 0;
                                            for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                                            {
                                                if (globalVarRM.boolStop)
                                                    break;
                                                if (globalVarRM.licenseType == "Demo")
                                                {
                                                    if (globalVarRM.mailCount >= 30)
                                                        break;
                                                }
                                                if (pageCount == totalPages)
                                                {
                                                    messagesPerPage = totalMessages - msgCount;
                                                }
                                                startIndex = (pageCount - 1) * 2000;

                                                messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                                foreach (MessageInfo messageInfo in messageInfoColl)
                                                {
                                                    if (globalVarRM.boolStop)
                                                        break;
                                                    while (globalVarRM.boolPause)
                                                    {
                                                        Application.DoEvents();
                                                    }
                                                    if (globalVarRM.licenseType == "Demo")
                                                    {
                                                        if (globalVarRM.mailCount >= 30)
                                                            break;
                                                    }
                                                    mapiMessage = ostStorage.ExtractMessage(messageInfo);
                                                    try
                                                    {
                                                        string cleanName = StringExtention.clean(mapiMessage.Subject);
                                                        mapiMessage.Save((tempPath + cleanName + ".eml"), Aspose.Email.SaveOptions.DefaultEml);
                                                        // Here a local variable holds the loaded message,
                                                        // which is disposed before its temporary file is
                                                        // removed.
                                                        Aspose.Email.MailMessage loadedMessage = Aspose.Email.MailMessage.Load(tempPath + cleanName + ".eml");
                                                        writer.WriteMessage(loadedMessage);
                                                        loadedMessage.Dispose();
                                                        File.Delete(tempPath + cleanName + ".eml");
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    globalVarRM.mailCount++; totalMail++; msgCount++;
                                                }
                                            }
                                        }
                                        catch { }
                                       
                                    }
                                }
                                stream.Flush();
                            }
                            // Counted only when the folder's file was opened and the writing
                            // completed without reaching the outer catch.
                            totalFolder++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // Ancestors of the target are searched further with the same source, output
                    // root and temp folder.
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntoMbox(childFolder.GetSubFolders(), msgPath, savePath, ostStorage, tempPath);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
////////////////////////////////// office365 Code Start ////////////////////////////////////////////        
        public static void officeRestore()
        {
            // Uploads the selected folders to the mailbox reached through globalVarRM.iewClient.
            // Each source file gets a top-level mailbox folder named after it, and
            // subOfficeRestore recreates each folder path under it and sends the items. The report
            // goes to a new time-stamped folder on the desktop, because this mode writes no other
            // local output.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense("Aspose.Email.lic");
            totalFolder = 0; totalMail = 0;
            String fileName = null;
            // The report folder is made from a fixed prefix and the current time down to the
            // second, under the user's desktop.
            string reportFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\RalvoNix" + DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt") + "\\";
            Directory.CreateDirectory(reportFolder);
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;

            PersonalStorage ostStorage = null;

            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    // fileName must stay the source's base name, because every folder entry that
                    // follows finds its mailbox folder by comparing display names with it.
                    fileName = System.IO.Path.GetFileNameWithoutExtension(path);
                    globalVarRM.currentFile = fileName + ".ost";
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Mails :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    }
                    reportWriter.WriteLine("File Name :\t" + fileName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();
                    totalFolder = 0; totalMail = 0;
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);
                    try
                    {
                        // Creates the per-file folder under the mailbox root. Any exception is
                        // ignored, and later folder entries look the folder up by display name.
                        globalVarRM.iewClient.CreateFolder(globalVarRM.iewClient.MailboxInfo.RootUri, fileName);
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file

                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        // Lists the root subfolders on every folder entry. The path goes to
                        // subOfficeRestore only with the folder whose display name equals the
                        // current source file name.
                        Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection folders = globalVarRM.iewClient.ListSubFolders(globalVarRM.iewClient.MailboxInfo.RootUri);
                        foreach (Aspose.Email.Clients.Exchange.ExchangeFolderInfo rootFolder in folders)
                        {
                            if (rootFolder.DisplayName == fileName)
                            {
                                // As in the file exports, paths containing /NON_IPM_SUBTREE are
                                // uploaded only when skipFolder is clear.
                                if (globalVarRM.skipFolder)
                                {
                                    if (!path.Contains("/NON_IPM_SUBTREE"))
                                        subOfficeRestore(folderInfoColl, path, rootFolder, ostStorage);
                                }
                                else
                                {
                                    subOfficeRestore(folderInfoColl, path, rootFolder, ostStorage);
                                }

                            }
                        }
                    }
                    catch { }
                }
            }
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Mails :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath becomes the desktop report folder, which is the only local output of this
            // mode.
            globalVarRM.destPath = reportFolder;
            globalVarRM.boolClose = true;
        }

        /// <summary>
        /// Finds the source folder matching msgPath as the other sub methods do, then recreates its
        /// path under rootFolder with createSubFolder and uploads each item. Contacts go through
        /// CreateContact with no folder argument. Appointments, tasks and mail go to newfolderInfo,
        /// the folder that createSubFolder set for the last segment.
        /// </summary>
        public static void subOfficeRestore(FolderInfoCollection folderInfoCollection, String msgPath, Aspose.Email.Clients.Exchange.ExchangeFolderInfo rootFolder, PersonalStorage ostStorage)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    // createSubFolder starts at segment 0 of the path. Contact folders are not
                    // recreated, because contacts are created without a target folder.
                    if(childFolder.ContainerClass != "IPF.Contact")
                        createSubFolder(msgPath, rootFolder, 0, childFolder);
                    globalVarRM.mailCount = 0;
                    globalVarRM.currentFolder = childFolder.DisplayName;
                    if (globalVarRM.dateFilter)
                    {
                        queryBuilder.SentDate.Since(globalVarRM.dateFrom.Date);
                        queryBuilder.SentDate.Before(globalVarRM.dateTo.Date);
                        messageInfoColl = childFolder.GetContents(queryBuilder.GetQuery());
                        globalVarRM.totalMail = messageInfoColl.Count;
                        foreach (MessageInfo messageInfo in messageInfoColl)
                        {
                            if (globalVarRM.boolStop)
                                break;
                            while (globalVarRM.boolPause)
                            {
                                Application.DoEvents();
                            }
                            if (globalVarRM.licenseType == "Demo")
                            {
                                if (globalVarRM.mailCount >= 30)
                                    break;
                            }

                            mapiMessage = ostStorage.ExtractMessage(messageInfo);
                            try
                            {
                                // In the filtered branch the item kind comes from the folder's
                                // container class. Each item is converted to the matching MAPI
                                // item and created, and all other items are appended as mail to
                                // the folder.
                                if (childFolder.ContainerClass == "IPF.Contact")
                                {
                                    mapiContact = (MapiContact)mapiMessage.ToMapiMessageItem();
                                    newContact = (Aspose.Email.PersonalInfo.Contact)mapiContact;
                                    globalVarRM.iewClient.CreateContact(newContact);
                                }
                                else if (childFolder.ContainerClass == "IPF.Appointment")
                                {
                                    mapiCalendar = (MapiCalendar)mapiMessage.ToMapiMessageItem();
                                    globalVarRM.iewClient.CreateAppointment(mapiCalendar, newfolderInfo.Uri);
                                }
                                else if (childFolder.ContainerClass == "IPF.Task")
                                {
                                    mapiTask = (MapiTask)mapiMessage.ToMapiMessageItem();
                                    globalVarRM.iewClient.CreateTask(newfolderInfo.Uri, mapiTask);
                                }
                                else
                                {
                                    globalVarRM.iewClient.AppendMessage(newfolderInfo.Uri, mapiMessage, true);
                                }


                                // The message is disposed only after a successful send. A failed
                                // send is swallowed, and the item still counts.
                                mapiMessage.Dispose();
                            }
                            catch { }
                            globalVarRM.mailCount++; totalMail++;
                        }

                    }
                    else
                    {
                        try
                        {
                            totalMessages = childFolder.ContentCount;
                            globalVarRM.totalMail = totalMessages;
                            messagesPerPage = 2000;
                            // Page arithmetic matches the file exports: 2000 entries per page,
                            // with the last page sized to what remains after msgCount items.
                            totalPages = totalMessages / messagesPerPage;

                            if (totalMessages > (totalPages * messagesPerPage))
                            {
                                totalPages++;
                            }
                            msgCount = 0;
                            for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                            {
                                if (globalVarRM.boolStop)
                                    break;
                                if (globalVarRM.licenseType == "Demo")
                                {
                                    if (globalVarRM.mailCount >= 30)
                                        break;
                                }
                                if (pageCount == totalPages)
                                {
                                    messagesPerPage = totalMessages - msgCount;
                                }
                                startIndex = (pageCount - 1) * 2000;
                                // Each page has its own try, so a page whose fetch or loop throws
                                // is abandoned and the next page is tried.
                                try
                                {
                                    messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                    foreach (MessageInfo messageInfo in messageInfoColl)
                                    {
                                        if (globalVarRM.boolStop)
                                            break;
                                        while (globalVarRM.boolPause)
                                        {
                                            Application.DoEvents();
                                        }
                                        if (globalVarRM.licenseType == "Demo")
                                        {
                                            if (globalVarRM.mailCount >= 30)
                                                break;
                                        }
                                        Aspose.Email.Mapi.MapiMessage mailItem = ostStorage.ExtractMessage(messageInfo);
                                        try
                                        {
                                            // As in the filtered branch, the item kind comes from
                                            // the folder's container class. All other folders are
                                            // uploaded as mail.
                                            if (childFolder.ContainerClass == "IPF.Contact")
                                            {
                                                mapiContact = (MapiContact)mailItem.ToMapiMessageItem();
                                                newContact = (Aspose.Email.PersonalInfo.Contact)mapiContact;
                                                globalVarRM.iewClient.CreateContact(newContact);
                                            }
                                            else if (childFolder.ContainerClass == "IPF.Appointment")
                                            {
                                                mapiCalendar = (MapiCalendar)mailItem.ToMapiMessageItem();
                                                globalVarRM.iewClient.CreateAppointment(mapiCalendar, newfolderInfo.Uri);
                                            }
                                            else if (childFolder.ContainerClass == "IPF.Task")
                                            {
                                                mapiTask = (MapiTask)mailItem.ToMapiMessageItem();
                                                globalVarRM.iewClient.CreateTask(newfolderInfo.Uri, mapiTask);
                                            }
                                            else
                                            {
                                                globalVarRM.iewClient.AppendMessage(newfolderInfo.Uri, mailItem, true);
                                            }
                                            mailItem.Dispose();
                                        }
                                        catch { }
                                        globalVarRM.mailCount++; totalMail++; msgCount++;
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // Counted once per matched folder, whether or not any items reached the
                    // mailbox.
                    totalFolder++;
                }
                else
                {
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subOfficeRestore(childFolder.GetSubFolders(), msgPath, rootFolder, ostStorage);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Recreates the segments of msgPath one level at a time under rootFolder and stores the
        /// folder reached for the last segment in newfolderInfo. folderPos selects the segment for
        /// this call. For /A/B/C, the call with 0 creates A under rootFolder and finds it by name,
        /// the call with 1 creates B under A, and the call with 2 creates C and sets newfolderInfo
        /// to it. The folder type follows the source folder's container class at every level.
        /// </summary>
        public static void createSubFolder(string msgPath, Aspose.Email.Clients.Exchange.ExchangeFolderInfo rootFolder, int folderPos, FolderInfo ostFolderInfo)
        {
            if (msgPath.Substring(0, 1) == "/")
                msgPath = msgPath.Remove(0, 1);
            string[] folderStr = msgPath.Split('/');
            
                // Creation errors are ignored. The lookup below then finds the folder by name if
                // it already exists.
                try
                {
                    if (ostFolderInfo.ContainerClass == "IPF.Appointment")
                    globalVarRM.iewClient.CreateFolder(rootFolder.Uri, folderStr[folderPos], Aspose.Email.Clients.Exchange.ExchangeFolderType.Appointment);
                    else if (ostFolderInfo.ContainerClass == "IPF.Contact")
                        globalVarRM.iewClient.CreateFolder(rootFolder.Uri, folderStr[folderPos], Aspose.Email.Clients.Exchange.ExchangeFolderType.Contact);
                    else if (ostFolderInfo.ContainerClass == "IPF.Task")
                        globalVarRM.iewClient.CreateFolder(rootFolder.Uri, folderStr[folderPos], Aspose.Email.Clients.Exchange.ExchangeFolderType.Task);
                    else
                        globalVarRM.iewClient.CreateFolder(rootFolder.Uri, folderStr[folderPos]);
                }
                catch { }
            
            // Lists the children of the folder just handled, so that the segment created or reused
            // above can be found and used as the parent for the next level.
            Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection folders = globalVarRM.iewClient.ListSubFolders(rootFolder.Uri);
            foreach (Aspose.Email.Clients.Exchange.ExchangeFolderInfo mailboxFolder in folders)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                // Matching is by exact display name. If no child has that name, the recursion
                // stops here and newfolderInfo keeps the value from an earlier folder.
                if (mailboxFolder.DisplayName == folderStr[folderPos])
                {
                    if (folderPos < (folderStr.Length - 1))
                    {
                        folderPos++;
                        createSubFolder(msgPath, mailboxFolder, folderPos, ostFolderInfo);
                    }
                    else
                    {
                        newfolderInfo = mailboxFolder;
                    }
                }
            }


        }
////////////////////////////////// office365 Code End ////////////////////////////////////////////             
/// save in to vCard code/////
        public static void saveIntovCard()
        {
            // Exports contact folders as one vCard file per contact. The layout is the output
            // folder, then a format subfolder, then one directory per source file and the folder
            // path. The report labels the item count as contacts, and skipFolder works as in the
            // EML export.
            Aspose.Email.License license = new Aspose.Email.License();

            license.SetLicense("Aspose.Email.lic");
            totalFolder = 0; totalMail = 0;
            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp))
            {
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\");
            }
            string finalPath = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            string reportFolder = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";

            String folderPath = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
            PersonalStorage ostStorage = null;

            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Contacts :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();

                    totalFolder = 0; totalMail = 0;
                    globalVarRM.currentFile = sourceName + ".ost";
                    Directory.CreateDirectory(finalPath + sourceName);
                    // folderPath ends with a backslash, and the slash-separated folder path is
                    // appended to it in subsaveIntoVcf.
                    folderPath = finalPath + sourceName + "\\";
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);


                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file

                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntoVcf(folderInfoColl, path, folderPath, ostStorage);
                        }
                        else
                        {
                            subsaveIntoVcf(folderInfoColl, path, folderPath, ostStorage);
                        }
                    }
                    catch { }
                }
            }
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Contacts :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath becomes the format subfolder holding the vCard tree.
            globalVarRM.destPath = finalPath;
            globalVarRM.boolClose = true;
        }
        /// <summary>
        /// Finds the folder matching msgPath as the other sub methods do. Only folders whose
        /// container class is IPF.Contact are exported; others are matched but ignored and not
        /// counted. Items are always read in 2000-entry pages, and the date filter does not apply
        /// here.
        /// </summary>
        public static void subsaveIntoVcf(FolderInfoCollection folderInfoCollection, String msgPath, string savePath, PersonalStorage ostStorage)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    if (childFolder.ContainerClass == "IPF.Contact")
                    {
                        try
                        {
                            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
                            globalVarRM.currentFolder = childFolder.DisplayName;
                            // Unlike the mail exports, the folder path is used with its colons
                            // kept, both in this check and in the directory below.
                            if (!isInsideFolder(savePath, savePath + msgPath))
                                continue;
                            Directory.CreateDirectory(savePath + msgPath);
                            totalMessages = childFolder.ContentCount;
                            globalVarRM.totalMail = totalMessages;
                            messagesPerPage = 2000;
                            totalPages = totalMessages / messagesPerPage;

                            if (totalMessages > (totalPages * messagesPerPage))
                            {
                                totalPages++;
                            }
                            msgCount = 0;
                            for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                            {
                                if (globalVarRM.boolStop)
                                    break;
                                if (pageCount == totalPages)
                                {
                                    messagesPerPage = totalMessages - msgCount;
                                }
                                startIndex = (pageCount - 1) * 2000;

                                messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                // Here the trial limit is also checked after each page has been
                                // fetched, before its entries are walked, and again for every
                                // item.
                                if (globalVarRM.licenseType == "Demo")
                                {
                                    if (globalVarRM.mailCount >= 30)
                                        break;
                                }
                                foreach (MessageInfo messageInfo in messageInfoColl)
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    while (globalVarRM.boolPause)
                                    {
                                        Application.DoEvents();
                                    }
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    // Each entry is converted to a MapiContact, and the file is
                                    // named by the cleaned display name of the contact. An item that
                                    // is no contact, such as a distribution list, is passed over.
                                    mapiContact = ostStorage.ExtractMessage(messageInfo).ToMapiMessageItem() as MapiContact;
                                    if (mapiContact == null)
                                        continue;
                                    string cleanName = StringExtention.clean(mapiContact.NameInfo.DisplayName);
                                    try
                                    {
                                        // A contact whose name already exists gets a numbered
                                        // name; for example, a second smith becomes smith(1).vcf.
                                        if (File.Exists(savePath + msgPath + "\\" + cleanName + ".vcf"))
                                        {
                                            int nnum = 1;
                                            while (File.Exists(savePath + msgPath + "\\" + cleanName + "(" + nnum + ")" + ".vcf"))
                                                nnum++;
                                            mapiContact.Save(savePath + msgPath + "\\" + cleanName + "(" + nnum + ")" + ".vcf", Aspose.Email.Mapi.ContactSaveFormat.VCard);
                                        }
                                        else
                                        {
                                            mapiContact.Save(savePath + msgPath + "\\" + cleanName + ".vcf", Aspose.Email.Mapi.ContactSaveFormat.VCard);
                                        }

                                    }
                                    catch
                                    {

                                    }
                                    globalVarRM.mailCount++; totalMail++; msgCount++;
                                }
                            }
                        }
                        catch { }
                        // Counted for every matched contact folder, including one left early
                        // through the catch.
                        totalFolder++;
                    }

                }
                else
                {
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntoVcf(childFolder.GetSubFolders(), msgPath, savePath, ostStorage);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
        /// end Save in to vCard code/////

        /// save in to vCal code/////
        public static void saveIntovCal()
        {
            // Exports appointment folders as one ICS file per item, with the same directory
            // layout and skipFolder handling as the vCard export; the report counts appointments.
            Aspose.Email.License license = new Aspose.Email.License();

            license.SetLicense("Aspose.Email.lic");
            totalFolder = 0; totalMail = 0;
            string timeStamp = DateTime.Now.ToString("dd-MM-yy HH-mm-ss-tt");
            if (!Directory.Exists(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp))
            {
                Directory.CreateDirectory(globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\");
            }
            string finalPath = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";
            string reportFolder = globalVarRM.destPath + "\\" + Application.ProductName + timeStamp + "\\" + globalVarRM.outputFormat + "\\";

            String folderPath = null;
            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
            PersonalStorage ostStorage = null;

            foreach (String path in globalVarRM.folderlist)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (path.Contains("\\"))
                {
                    string sourceName = System.IO.Path.GetFileNameWithoutExtension(path);
                    StreamWriter reportWriter = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
                    if (new FileInfo(reportFolder + "\\" + Application.ProductName + ".txt").Length != 0)
                    {
                        reportWriter.WriteLine("Total Folders :\t" + totalFolder);
                        reportWriter.WriteLine("Total Appointments :\t" + totalMail);
                        reportWriter.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));

                    }
                    reportWriter.WriteLine("File Name :\t" + sourceName + ".ost");
                    reportWriter.WriteLine("Starting Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
                    reportWriter.Close();

                    totalFolder = 0; totalMail = 0;
                    globalVarRM.currentFile = sourceName + ".ost";
                    Directory.CreateDirectory(finalPath + sourceName);
                    // The per-source directory is created above, and folderPath points into it for
                    // the folders of this source.
                    folderPath = finalPath + sourceName + "\\";
                    ostStorage?.Dispose();
                    ostStorage = PersonalStorage.FromFile(path);


                }
                else
                {
                    try
                    {
                        // get all sub folders of the current Outlook file

                        Aspose.Email.Storage.Pst.FolderInfoCollection folderInfoColl = ostStorage.RootFolder.GetSubFolders();
                        if (globalVarRM.skipFolder)
                        {
                            if (!path.Contains("/NON_IPM_SUBTREE"))
                                subsaveIntovCal(folderInfoColl, path, folderPath, ostStorage);
                        }
                        else
                        {
                            subsaveIntovCal(folderInfoColl, path, folderPath, ostStorage);
                        }
                    }
                    catch { }
                }
            }
            ostStorage.Dispose();
            StreamWriter sw = new StreamWriter(File.Open((reportFolder + "\\" + Application.ProductName + ".txt"), FileMode.Append));
            sw.WriteLine("Total Folders :\t" + totalFolder);
            sw.WriteLine("Total Appointments :\t" + totalMail);
            sw.WriteLine("Ending Time :\t" + DateTime.Now.TimeOfDay.ToString().Substring(0, DateTime.Now.TimeOfDay.ToString().LastIndexOf(".")));
            sw.Close();
            // destPath becomes the format subfolder holding the calendar tree.
            globalVarRM.destPath = finalPath;
            globalVarRM.boolClose = true;
        }
        /// <summary>
        /// Finds the folder matching msgPath in the usual way and exports it only when its
        /// container class is IPF.Appointment. Items are read in 2000-entry pages without the date
        /// filter. Each item is converted to a MapiCalendar, named by its cleaned subject and saved
        /// in ICS format.
        /// </summary>
        public static void subsaveIntovCal(FolderInfoCollection folderInfoCollection, String msgPath, string savePath, PersonalStorage ostStorage)
        {
            foreach (FolderInfo childFolder in folderInfoCollection)
            {
                if (globalVarRM.boolStop)
                    break;
                while (globalVarRM.boolPause)
                {
                    Application.DoEvents();
                }
                if (msgPath == childFolder.RetrieveFullPath().Replace("\\", "/"))
                {
                    if (childFolder.ContainerClass == "IPF.Appointment")
                    {
                        try
                        {
                            globalVarRM.totalMail = 0; globalVarRM.mailCount = 0;
                            globalVarRM.currentFolder = childFolder.DisplayName;
                            if (!isInsideFolder(savePath, savePath + msgPath))
                                continue;
                            Directory.CreateDirectory(savePath + msgPath);
                            totalMessages = childFolder.ContentCount;
                            globalVarRM.totalMail = totalMessages;
                            messagesPerPage = 2000;
                            totalPages = totalMessages / messagesPerPage;

                            if (totalMessages > (totalPages * messagesPerPage))
                            {
                                totalPages++;
                            }
                            msgCount = 0;
                            for (int pageCount = 1; pageCount <= totalPages; pageCount++)
                            {
                                if (globalVarRM.boolStop)
                                    break;
                                if (pageCount == totalPages)
                                {
                                    messagesPerPage = totalMessages - msgCount;
                                }
                                startIndex = (pageCount - 1) * 2000;

                                messageInfoColl = childFolder.GetContents(startIndex, messagesPerPage);
                                // As in the vCard export, the 30-item trial limit is tested once
                                // per fetched page and again for each item.
                                if (globalVarRM.licenseType == "Demo")
                                {
                                    if (globalVarRM.mailCount >= 30)
                                        break;
                                }
                                foreach (MessageInfo messageInfo in messageInfoColl)
                                {
                                    if (globalVarRM.boolStop)
                                        break;
                                    while (globalVarRM.boolPause)
                                    {
                                        Application.DoEvents();
                                    }
                                    if (globalVarRM.licenseType == "Demo")
                                    {
                                        if (globalVarRM.mailCount >= 30)
                                            break;
                                    }
                                    mapiCalendar = (MapiCalendar)ostStorage.ExtractMessage(messageInfo).ToMapiMessageItem();
                                    string cleanName = StringExtention.clean(mapiCalendar.Subject);
                                    try
                                    {
                                        // Duplicate subjects get numbered names, starting at (1),
                                        // so that earlier files are never overwritten.
                                        if (File.Exists(savePath + msgPath + "\\" + cleanName + ".ics"))
                                        {
                                            int nnum = 1;
                                            while (File.Exists(savePath + msgPath + "\\" + cleanName + "(" + nnum + ")" + ".ics"))
                                                nnum++;
                                            mapiCalendar.Save(savePath + msgPath + "\\" + cleanName + "(" + nnum + ")" + ".ics", Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                        }
                                        else
                                        {
                                            mapiCalendar.Save(savePath + msgPath + "\\" + cleanName + ".ics", Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                            // The appointment is disposed only after a save under
                                            // the plain name; items saved under a numbered name
                                            // are not disposed here.
                                            mapiCalendar.Dispose();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    globalVarRM.mailCount++; totalMail++; msgCount++;
                                }
                            }
                        }
                        catch { }
                        // Counted for every matched appointment folder, even when the outer catch
                        // ended it early.
                        totalFolder++;
                    }

                }
                else
                {
                    // Ancestors of the target are searched further with the same save path and
                    // source.
                    if (msgPath.Contains(childFolder.RetrieveFullPath().Replace("\\", "/")))
                    {
                        if (childFolder.HasSubFolders)
                        {
                            try
                            {
                                // if so, then do the same for the subfolder
                                subsaveIntovCal(childFolder.GetSubFolders(), msgPath, savePath, ostStorage);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

    }
}
