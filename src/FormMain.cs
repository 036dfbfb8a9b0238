/*
 * Fills grids from the selected folder of an opened mail store, previews the chosen item, saves
 * attachments, styles the filter buttons and checks the license in the background. The listOf
 * methods walk selectedFolderInfo, extract each message through ostStorage and add one row per
 * item whose last cell holds the entry ID string. The preview methods later read that ID back from
 * the row at selectedIndex and extract the message again. The shared fields mapiMessage, attchName
 * and selectedIndex are overwritten by each listing or preview, so selectedIndex must be set
 * before a preview runs. Each listing stops on globalVarRM.stopLoad or msgNotFound and sets
 * stopLoad to true when done, so stopLoad must be false again before another listing gets past its
 * first checks.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.IO;
using System.Net;
using System.Security;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using Microsoft.Win32;
using System.Net.NetworkInformation;

using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

using SelneVio.Properties;

namespace SelneVio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Adds one dgvMailDetails row per calendar item while a progress form counts the items
        /// visited. Cell 8 of each row holds the entry ID that previewCalendar and btnAttach_Click
        /// read back, and cell 1 gets the image at index 0 only when the message has attachments.
        /// </summary>
        public void listOfCalendar()
        {
            // Created before the try so that the steps after the catch can stop and dispose it.
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                // The progress form appears only when the folder reports content. For an empty
                // folder it stays hidden, the loop does nothing, and the form is still disposed at
                // the end.
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }

                int counter = 0;

                // Returning here skips the closing steps after the catch, so this call does not
                // set stopLoad.
                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                if (msgNotFound == true)
                {
                    return;
                }

                // Value is set to counter for each item. If the enumeration yields more messages
                // than ContentCount, Value passes Maximum, the setter throws, and the outer catch
                // ends the listing with the rows added so far.
                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

                foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                {
                    try
                    {
                        // Checked for each item because the DoEvents call below lets UI handlers
                        // change these flags between items.
                        if (globalVarRM.stopLoad == true)
                        {
                            break;
                        }

                        if (msgNotFound == true)
                        {
                            break;
                        }

                        mapiMessage = ostStorage.ExtractMessage(info);

                        // The cast throws for items that are not calendar items. The inner catch
                        // then skips the row, but the item is still counted below.
                        mapiCalendar = (MapiCalendar)mapiMessage.ToMapiMessageItem();

                        // Whether there are attachments is decided from the raw message, not from
                        // the calendar object.
                        if (mapiMessage.Attachments.Count != 0)
                        {
                            this.dgvMailDetails.Rows.Add(new object[] {imageList1.Images[9], imageList1.Images[0],
                                mapiCalendar.Subject, mapiCalendar.Location, mapiCalendar.StartDate, mapiCalendar.EndDate,
                                mapiCalendar.Categories, "", info.EntryIdString});
                        }
                        else
                        {
                            this.dgvMailDetails.Rows.Add(new object[] {imageList1.Images[9], null,
                                mapiCalendar.Subject, mapiCalendar.Location, mapiCalendar.StartDate, mapiCalendar.EndDate,
                                mapiCalendar.Categories, "", info.EntryIdString});
                        }
                    }
                    catch
                    {
                    }

                    // Counts every visited message, including failed ones. For example, 10
                    // messages with 2 failures show 10 found but add only 8 rows.
                    counter++;

                    formLoad.lblItemFound.Text = counter.ToString();
                    formLoad.progressBar1.Value = counter;
                    // Processes pending window messages so the progress form repaints and click
                    // handlers can run in the middle of the loop.
                    Application.DoEvents();
                }
            }
            catch
            {
            }
            
            // Set after normal completion or a break, so a later listing returns at its first
            // check until stopLoad is false again.
            globalVarRM.stopLoad = true;

            // The timer is stopped before the form is disposed.
            formLoad.timer1.Stop();
            formLoad.Dispose();
            return;
        }

        /// <summary>
        /// Adds one dgvOthers row per note, with seven cells: icon, null in cell 1 (notes get no
        /// attachment image), subject, creation date, categories, an empty cell 5, and the entry ID
        /// in cell 6. This layout matches the columns btnNotes_Click sets up, and
        /// dgvOthers_MouseClick reads the ID from cell 6.
        /// </summary>
        public void listOfNotes()
        {
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;
            
            try
            {
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }

                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                if (msgNotFound == true)
                {
                    return;
                }

                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

                int counter = 0;

                foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                {
                    try
                    {
                        if (globalVarRM.stopLoad == true)
                        {
                            break;
                        }

                        if (msgNotFound == true)
                        {
                            break;
                        }

                        mapiMessage = ostStorage.ExtractMessage(info);

                        // A non-note item makes this cast throw; the inner catch skips it and the
                        // item is still counted.
                        mapiNotes = (MapiNote)mapiMessage.ToMapiMessageItem();

                        this.dgvOthers.Rows.Add(new object[] {imageList1.Images[24], null ,
                                mapiNotes.Subject, mapiNotes.CreationDate, mapiNotes.Categories, "", info.EntryIdString});
                       
                    }
                    catch
                    {
                    }

                    

                    // Counter advances for failed items too, so the label shows items visited
                    // rather than rows added.
                    counter++;

                    formLoad.lblItemFound.Text = counter.ToString();
                    formLoad.progressBar1.Value = counter;
                    Application.DoEvents();
                }
            }
            catch
            {
            }

            

            // Same closing rule as the other listings: stopLoad ends true, so later listings
            // return early until it is reset.
            globalVarRM.stopLoad = true;

            formLoad.timer1.Stop();
            formLoad.Dispose();
            return;
        }

        /// <summary>
        /// Adds one dgvOthers row per task: icon, optional attachment image, subject, status, due
        /// date, categories, and the entry ID in cell 6, where dgvOthers_MouseClick reads it.
        /// </summary>
        public void listOfTasks()
        {
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }

                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                if (msgNotFound == true)
                {
                    return;
                }

                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

                int counter = 0;

                foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                {
                    try
                    {
                        if (globalVarRM.stopLoad == true)
                        {
                            break;
                        }

                        if (msgNotFound == true)
                        {
                            break;
                        }

                        mapiMessage = ostStorage.ExtractMessage(info);

                        mapiTasks = (MapiTask)mapiMessage.ToMapiMessageItem();

                        // Unlike the calendar listing, this checks attachments on the converted
                        // task object.
                        if (mapiTasks.Attachments.Count != 0)
                        {
                            this.dgvOthers.Rows.Add(new object[] {imageList1.Images[23], imageList1.Images[0],
                                mapiTasks.Subject, mapiTasks.Status, mapiTasks.DueDate, mapiTasks.Categories, info.EntryIdString});
                        }
                        else
                        {
                            this.dgvOthers.Rows.Add(new object[] {imageList1.Images[23], null,
                                mapiTasks.Subject, mapiTasks.Status, mapiTasks.DueDate, mapiTasks.Categories, info.EntryIdString});
                        }
                    }
                    catch
                    {
                    }

                    counter++;

                    formLoad.lblItemFound.Text = counter.ToString();
                    formLoad.progressBar1.Value = counter;
                    Application.DoEvents();
                }
            }
            catch
            {
            }

            

            globalVarRM.stopLoad = true;

            formLoad.timer1.Stop();
            formLoad.Dispose();
            return;
        }

        /// <summary>
        /// Adds one dgvOthers row per journal entry: subject, start time, duration in minutes, an
        /// empty cell 5, and the entry ID in cell 6. It uses image 23, the same image as the task
        /// rows.
        /// </summary>
        public void listOfJournal()
        {
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }
                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                if (msgNotFound == true)
                {
                    return;
                }

                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

                int counter = 0;

                foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                {
                    try
                    {
                        if (globalVarRM.stopLoad == true)
                        {
                            break;
                        }

                        if (msgNotFound == true)
                        {
                            break;
                        }

                        mapiMessage = ostStorage.ExtractMessage(info);

                        mapiJournal = (MapiJournal)mapiMessage.ToMapiMessageItem();

                        if (mapiJournal.Attachments.Count != 0)
                        {
                            // TotalMinutes is a double, so a 90-second entry shows as 1.5.
                            this.dgvOthers.Rows.Add(new object[] {imageList1.Images[23], imageList1.Images[0],
                                mapiJournal.Subject, mapiJournal.StartTime, mapiJournal.Duration.TotalMinutes, "",info.EntryIdString});
                        }
                        else
                        {
                            this.dgvOthers.Rows.Add(new object[] {imageList1.Images[23], null,
                                mapiJournal.Subject, mapiJournal.StartTime, mapiJournal.Duration.TotalMinutes, "", info.EntryIdString});
                        }
                    }
                    catch
                    {
                    }

                    counter++;

                    formLoad.lblItemFound.Text = counter.ToString();
                    formLoad.progressBar1.Value = counter;
                    Application.DoEvents();
                }
            }
            catch
            {
            }

            
            globalVarRM.stopLoad = true;

            formLoad.timer1.Stop();
            formLoad.Dispose();
            return;
        }

        #region Preview Mails

        /// <summary>
        /// Saves the attachments of the mail row at selectedIndex into a folder the user picks,
        /// then disables the button and reports whether anything was written.
        /// </summary>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.Description = Application.ProductName + " - Select Folder";
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                // The trailing backslash makes basePath end with a separator. With base "D:\out\",
                // a file resolving to "D:\out2\a.txt" fails the prefix test below.
                string path = folderDlg.SelectedPath + "\\";
                string basePath = Path.GetFullPath(path);

                // selectedIndex is set by dgvMailDetails_MouseClick; cell 8 holds the entry ID
                // added by the listing.
                mapiMessage = ostStorage.ExtractMessage(dgvMailDetails.Rows[selectedIndex].Cells[8].Value.ToString());
                int savedCount = 0;

                if (mapiMessage.Attachments.Count != 0)
                {
                    foreach (MapiAttachment attch in mapiMessage.Attachments)
                    {
                        if (!string.IsNullOrEmpty(attch.LongFileName))
                        {
                            // Any name containing ".msg" anywhere is skipped, "a.msg.txt"
                            // included, and the match is case-sensitive.
                            if (attch.LongFileName.Contains(".msg") == false)
                            {
                                // Colons are removed first, then GetFileName drops any directory
                                // part, so "..\..\x.txt" becomes "x.txt". A name that ends in a
                                // separator yields an empty string and is skipped.
                                string fileName = Path.GetFileName(attch.LongFileName.Replace(":", ""));
                                if (string.IsNullOrEmpty(fileName))
                                {
                                    continue;
                                }

                                string fullPath = Path.GetFullPath(path + fileName);
                                // The length test rejects a path equal to the folder itself. The
                                // prefix test ignores case, as Windows paths do.
                                if (fullPath.Length > basePath.Length &&
                                    fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                                {
                                    attch.Save(fullPath);
                                    savedCount++;
                                }
                            }
                        }
                    }
                }

                // Disabled after every attempt; the message depends on whether savedCount is above
                // zero.
                btnAttach.Enabled = false;
                MessageBox.Show(savedCount > 0 ? "Attachment save successfully" : "No attachment was saved", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Routes a click by the image index of the selected tree node: 10 goes to previewContact,
        /// 9 to previewCalendar, and anything else to previewMessage. selectedIndex is assigned
        /// first because each preview reads its row through it. Nothing happens unless exactly one
        /// row is selected.
        /// </summary>
        private void dgvMailDetails_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgvMailDetails.Rows.Count > 0)
            {
                if (dgvMailDetails.SelectedRows.Count == 1)
                {
                    if (treeList.SelectedNode.ImageIndex == 10)
                    {
                        selectedIndex = dgvMailDetails.CurrentRow.Index;
                        previewContact();
                        return;
                    }
                    else if (treeList.SelectedNode.ImageIndex == 9)
                    {
                        selectedIndex = dgvMailDetails.CurrentRow.Index;
                        previewCalendar();
                        return;
                    }
                    else
                    {
                        selectedIndex = dgvMailDetails.CurrentRow.Index;
                        previewMessage();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the mail row at selectedIndex: sanitized HTML body in webBrowser1, header labels,
        /// and a comma-joined list of attachment names. If any step fails, the catch scans the
        /// whole folder for a message whose delivery time text equals cell 6 of the row.
        /// </summary>
        public void previewMessage()
        {
            try
            {
                mapiMessage = ostStorage.ExtractMessage(dgvMailDetails.Rows[selectedIndex].Cells[8].Value.ToString());

                webBrowser1.ScriptErrorsSuppressed = true;

                // The body goes through htmlSanitizer before being set as the browser document.
                webBrowser1.DocumentText = htmlSanitizer.SanitizeDocument(mapiMessage.BodyHtml);

                // Reset so that names from the previous preview do not carry over.
                attchName = "";

                if (mapiMessage.Attachments.Count != 0)
                {
                    foreach (MapiAttachment attch in mapiMessage.Attachments)
                    {
                        if (!string.IsNullOrEmpty(attch.LongFileName))
                        {
                            if (attch.LongFileName.Contains(".msg") == false)
                            {
                                // Builds the list as "a.pdf, b.doc"; colons are stripped, as in
                                // btnAttach_Click.
                                if (attchName == null || attchName == "")
                                {
                                    attchName = attch.LongFileName.Replace(":", "");
                                }
                                else
                                {
                                    attchName = attchName + ", " + attch.LongFileName.Replace(":", "");
                                }
                            }
                        }
                    }

                    // licenseType is written by backgroundWorker1_DoWork. Under "Demo" the save
                    // button stays disabled even when attachments exist.
                    if (globalVarRM.licenseType == "Demo")
                    {
                        btnAttach.Enabled = false;
                    }
                    else
                    {
                        btnAttach.Enabled = true;
                    }
                }
                else
                {
                    btnAttach.Enabled = false;
                }

                Application.DoEvents();

                lblFrom.Text = mapiMessage.SenderEmailAddress;
                lblTo.Text = mapiMessage.DisplayTo;
                lblCc.Text = mapiMessage.DisplayCc;
                lblBcc.Text = mapiMessage.DisplayBcc;
                lblSubject.Text = mapiMessage.Subject;
                lblDate.Text = mapiMessage.DeliveryTime.ToString();
                lblAttach.Text = attchName;
            }
            catch
            {
                // Linear fallback that extracts every message in the folder until a formatted
                // DeliveryTime equals the text in cell 6. The first match fills the preview and
                // breaks, and messages that fail to extract are skipped.
                try
                {
                    foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                    {
                        try
                        {
                            mapiMessage = ostStorage.ExtractMessage(info);
                            if (mapiMessage.DeliveryTime.ToString() == dgvMailDetails.Rows[selectedIndex].Cells[6].Value.ToString())
                            {
                                webBrowser1.ScriptErrorsSuppressed = true;

                                webBrowser1.DocumentText = htmlSanitizer.SanitizeDocument(mapiMessage.BodyHtml);

                                attchName = "";

                                if (mapiMessage.Attachments.Count != 0)
                                {

                                    // Deletes the files directly inside tempPath + "Attachments",
                                    // but not subfolders, or creates the folder if it is missing.
                                    if (Directory.Exists(tempPath + @"Attachments"))
                                    {
                                        DirectoryInfo d = new DirectoryInfo(tempPath + @"Attachments\");
                                        FileInfo[] Files = d.GetFiles("*");
                                        foreach (FileInfo file in Files)
                                        {
                                            file.Delete();
                                        }
                                    }
                                    else
                                    {
                                        DirectoryInfo di = Directory.CreateDirectory(tempPath + @"Attachments");
                                    }

                                    foreach (MapiAttachment attch in mapiMessage.Attachments)
                                    {
                                        if (!string.IsNullOrEmpty(attch.LongFileName))
                                        {
                                            if (attch.LongFileName.Contains(".msg") == false)
                                            {
                                                if (attchName == null || attchName == "")
                                                {
                                                    attchName = attch.LongFileName.Replace(":", "");
                                                }
                                                else
                                                {
                                                    attchName = attchName + ", " + attch.LongFileName.Replace(":", "");
                                                }
                                            }
                                        }
                                    }
                                    btnAttach.Enabled = true;
                                }
                                else
                                {
                                    btnAttach.Enabled = false;
                                }

                                Application.DoEvents();

                                lblFrom.Text = mapiMessage.SenderEmailAddress;
                                lblTo.Text = mapiMessage.DisplayTo;
                                lblCc.Text = mapiMessage.DisplayCc;
                                lblBcc.Text = mapiMessage.DisplayBcc;
                                lblSubject.Text = mapiMessage.Subject;
                                lblDate.Text = mapiMessage.DeliveryTime.ToString();
                                lblAttach.Text = attchName;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the contact at selectedIndex: header labels, a multi-line field list in
        /// txtbDetails, and the sanitized body in webBrowser2. If any property chain throws, the
        /// catch keeps whatever was already set.
        /// </summary>
        public void previewContact()
        {
            try
            {
                mapiMessage = ostStorage.ExtractMessage(dgvMailDetails.Rows[selectedIndex].Cells[8].Value.ToString());
                mapiContact = (MapiContact)mapiMessage.ToMapiMessageItem();

                lblFrom.Text = mapiMessage.SenderEmailAddress;
                // lblTo shows the message display name for contacts.
                lblTo.Text = mapiMessage.DisplayName;
                lblCc.Text = mapiMessage.DisplayCc;
                lblBcc.Text = mapiMessage.DisplayBcc;
                lblSubject.Text = mapiMessage.Subject;
                txtbDetails.Text = "Display Name : " + mapiContact.NameInfo.DisplayName + Environment.NewLine +
                    "Company Name : " + mapiContact.ProfessionalInfo.CompanyName + Environment.NewLine +
                    "Department Name : " + mapiContact.ProfessionalInfo.DepartmentName + Environment.NewLine +
                    "Office Location : " + mapiContact.ProfessionalInfo.OfficeLocation + Environment.NewLine +
                    "Job Title : " + mapiContact.ProfessionalInfo.Title + Environment.NewLine +
                    "Home Address : " + mapiContact.PhysicalAddresses.HomeAddress.Address + Environment.NewLine +
                    "Work Address : " + mapiContact.PhysicalAddresses.WorkAddress.Address + Environment.NewLine +
                    "Work Address City : " + mapiContact.PhysicalAddresses.WorkAddress.City + Environment.NewLine +
                    "Work Address PostalCode : " + mapiContact.PhysicalAddresses.WorkAddress.PostalCode + Environment.NewLine +
                    "Work Address State Or Province : " + mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince + Environment.NewLine +
                    "Work Address Street : " + mapiContact.PhysicalAddresses.WorkAddress.Street + Environment.NewLine +
                    "Other Address Address : " + mapiContact.PhysicalAddresses.OtherAddress.Address + Environment.NewLine +
                    "Email1 DisplayName : " + mapiContact.ElectronicAddresses.Email1.DisplayName + Environment.NewLine +
                    "Email1 EmailAddress : " + mapiContact.ElectronicAddresses.Email1.EmailAddress + Environment.NewLine +
                    "Business Telephone Number : " + mapiContact.Telephones.BusinessTelephoneNumber + Environment.NewLine +
                    "BusinessFax Fax Number :" + mapiContact.ElectronicAddresses.BusinessFax.FaxNumber + Environment.NewLine +
                    "Mobile TelephoneNumber : " + mapiContact.Telephones.MobileTelephoneNumber + Environment.NewLine;

                // When the birthday and the anniversary print as the same date text, neither line
                // is added; otherwise both are appended.
                if (mapiContact.Events.Birthday.Date.ToString() == mapiContact.Events.WeddingAnniversary.Date.ToString())
                {
                }
                else
                {
                    txtbDetails.Text = txtbDetails.Text + Environment.NewLine +
                    "Date of Birth : " + mapiContact.Events.Birthday.Date.ToString() +
                    Environment.NewLine + "Anniversary : " + mapiContact.Events.WeddingAnniversary.Date.ToString();
                }


                webBrowser2.ScriptErrorsSuppressed = true;

                // Contacts use webBrowser2, while mails use webBrowser1.
                webBrowser2.DocumentText = htmlSanitizer.SanitizeDocument(mapiContact.BodyHtml);

                Application.DoEvents();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Shows the calendar item at selectedIndex: header labels, start, end, location,
        /// recurrence start and subject in txtbDetails, and the sanitized body in webBrowser2.
        /// </summary>
        public void previewCalendar()
        {
            try
            {
                mapiMessage = ostStorage.ExtractMessage(dgvMailDetails.Rows[selectedIndex].Cells[8].Value.ToString());
                mapiCalendar = (MapiCalendar)mapiMessage.ToMapiMessageItem();
                // Starts as null because the loop below tests only for null before joining names
                // with ", ".
                attchName = null;

                if (mapiMessage.Attachments.Count != 0)
                {
                    foreach (MapiAttachment attch in mapiMessage.Attachments)
                    {
                        if (!string.IsNullOrEmpty(attch.LongFileName))
                        {
                            if (attch.LongFileName.Contains(".msg") == false)
                            {
                                if (attchName == null)
                                {
                                    attchName = attch.LongFileName.Replace(":", "");
                                }
                                else
                                {
                                    attchName = attchName + ", " + attch.LongFileName.Replace(":", "");
                                }
                            }
                        }
                    }
                }

                // The save button is always disabled for calendar items, though their attachment
                // names still appear in lblAttach.
                btnAttach.Enabled = false;
                lblFrom.Text = mapiMessage.SenderEmailAddress;
                lblTo.Text = mapiMessage.DisplayTo;
                lblCc.Text = mapiMessage.DisplayCc;
                lblBcc.Text = mapiMessage.DisplayBcc;
                lblDate.Text = mapiMessage.DeliveryTime.ToString();
                lblSubject.Text = mapiCalendar.Subject;
              
                txtbDetails.Text = "Start Date : " + mapiCalendar.StartDate.ToString() + Environment.NewLine +
                    "End Date : " + mapiCalendar.EndDate.ToString() + Environment.NewLine +
                    "Location : " + mapiCalendar.Location + Environment.NewLine +
                    "Recurrence : " + mapiCalendar.Recurrence?.ClipStart.Date.ToString() + Environment.NewLine +
                    "Subject : " + mapiCalendar.Subject;

                lblAttach.Text = attchName;
                webBrowser2.ScriptErrorsSuppressed = true;

                webBrowser2.DocumentText = htmlSanitizer.SanitizeDocument(mapiCalendar.BodyHtml);

                Application.DoEvents();
            }
            catch
            {
            }
        }

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the stored serial key against a remote service and updates globalVarRM, and in
        /// some branches the saved Settings. Without a connection, or on failure, it only compares
        /// today with the stored expiry date, in memory.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null setting becomes an empty string when the query is built.
            string serialNumber = Settings.Default.serialKey;

            if (checkNetConnection() == true)
            {
                try
                {
                    string strSelect;
                    // Single quotes are doubled, so O'K becomes O''K. The query text is appended
                    // to the globalVarRM.selectData URL.
                    strSelect = "SELECT reg_date, valid_month,licence_type,status,mac FROM serial_key WHERE serial_key = '" + (serialNumber ?? "").Replace("'", "''") + "'";
                    WebRequest req = WebRequest.Create(globalVarRM.selectData + strSelect);
                    // Timeout is in milliseconds: 600000 is ten minutes.
                    req.Timeout = 600000;

                    WebResponse responsenew = req.GetResponse();
                    Stream dataStream = responsenew.GetResponseStream();
                    StreamReader rdr = new StreamReader(dataStream);

                    // Only the first response line is used; an empty response falls back to the
                    // stored expiry date.
                    string line = rdr.ReadLine();

                    if (line == null)
                    {
                        DateTime now = System.DateTime.Now.Date;
                        // expiryDate must be yyyy-MM-dd or ParseExact throws.
                        DateTime expy = DateTime.ParseExact(globalVarRM.expiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                        // The comparison is strict, so the product stays active on the expiry day
                        // itself. This branch changes only memory, not Settings.
                        if (now > expy)
                        {
                            globalVarRM.productActivated = false;
                            globalVarRM.licenseType = "Demo";
                        }
                    }
                    else
                    {
                        string macAddress = GetMACAddress();

                        // The MAC address may appear anywhere in the line as a substring.
                        if (line.Contains(macAddress) == true)
                        {
                            // Fields are separated by '$': 0 is the registration date, 1 the month
                            // count, 2 the license type, 3 the status, and 5 the date compared
                            // with the expiry.
                            string[] licenseInfo = line.Split('$');

                            // A non-numeric value or one above 32767 throws, which ends in the
                            // catch and its stored-date check.
                            int validMonth = Convert.ToInt16(licenseInfo[1]);
                            string licenseType = licenseInfo[2];
                            bool productBlocked = true;

                            // Only the status "a" unblocks; any other value leaves the product
                            // blocked.
                            if (licenseInfo[3] == "a")
                            {
                                productBlocked = false;
                            }

                            DateTime curDate = DateTime.ParseExact(licenseInfo[5], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                            DateTime actDate = DateTime.ParseExact(licenseInfo[0], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                            // AddMonths clamps the day, so an activation on day 31 plus one month
                            // lands on the last day of the next month.
                            DateTime expryDate = actDate.AddMonths(validMonth);

                            if (productBlocked == false)
                            {
                                if (curDate > expryDate)
                                {
                                    globalVarRM.productActivated = false;
                                    globalVarRM.licenseType = "Demo";

                                    Settings.Default["productActivated"] = false;
                                    Settings.Default["licenseType"] = "Demo";
                                    Settings.Default.Save();
                                }
                                else
                                {
                                    Settings.Default["productActivated"] = true;
                                    Settings.Default["productBlocked"] = productBlocked;
                                    // "00" pads month and day to two digits while the year prints
                                    // in full, giving the yyyy-MM-dd form that the stored-date
                                    // checks parse.
                                    Settings.Default["expiryDate"] = expryDate.Year.ToString("00") + "-" + expryDate.Month.ToString("00") + "-" + expryDate.Day.ToString("00");
                                    Settings.Default["licenseType"] = licenseType;
                                    Settings.Default.Save();

                                    globalVarRM.productActivated = true;
                                    globalVarRM.productBlocked = productBlocked;
                                    globalVarRM.expiryDate = expryDate.Year.ToString("00") + "-" + expryDate.Month.ToString("00") + "-" + expryDate.Day.ToString("00");
                                    globalVarRM.licenseType = licenseType;
                                }
                            }
                            else
                            {
                                // A blocked status changes only productBlocked; activation and
                                // license type keep their previous values.
                                globalVarRM.productBlocked = true;

                                Settings.Default["productBlocked"] = true;
                                Settings.Default.Save();
                            }

                        }
                        else
                        {
                            // A MAC that is not found downgrades to Demo and saves that to
                            // Settings.
                            globalVarRM.productActivated = false;
                            globalVarRM.licenseType = "Demo";

                            Settings.Default["productActivated"] = false;
                            Settings.Default["licenseType"] = "Demo";
                            Settings.Default.Save();
                        }
                    }
                }
                catch
                {
                    // Reached on any request or parse failure. ParseExact can throw here too, and
                    // BackgroundWorker then reports that exception as the Error of its completion
                    // event.
                    DateTime now = System.DateTime.Now.Date;
                    DateTime expy = DateTime.ParseExact(globalVarRM.expiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                    if (now > expy)
                    {
                        globalVarRM.productActivated = false;
                        globalVarRM.licenseType = "Demo";
                    }
                }
            }
            else
            {
                // No connection: the same stored-date check as above.
                DateTime now = System.DateTime.Now.Date;
                DateTime expy = DateTime.ParseExact(globalVarRM.expiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                if (now > expy)
                {
                    globalVarRM.productActivated = false;
                    globalVarRM.licenseType = "Demo";
                }
            }
        }

        private void closeFilesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Passes null for both sender and event args.
            closeAllFilesToolStripMenuItem_Click(null, null);
        }

        private void btnNotes_MouseEnter(object sender, EventArgs e)
        {
            btnNotes.BackgroundImage = Resources.MouseEnter;
        }

        /// <summary>
        /// Keeps the clicked look while the Notes filter is active; otherwise restores the normal
        /// image.
        /// </summary>
        private void btnNotes_MouseLeave(object sender, EventArgs e)
        {
            if (filterType == "Notes")
            {
                btnNotes.BackgroundImage = Resources.MouseClick;
            }
            else
            {
                btnNotes.BackgroundImage = Resources.MouseLeave;
            }
        }

        private void btnTasks_MouseEnter(object sender, EventArgs e)
        {
            btnTasks.BackgroundImage = Resources.MouseEnter;
        }

        /// <summary>
        /// Same rule as btnNotes_MouseLeave, for the Tasks filter.
        /// </summary>
        private void btnTasks_MouseLeave(object sender, EventArgs e)
        {
            if (filterType == "Tasks")
            {
                btnTasks.BackgroundImage = Resources.MouseClick;
            }
            else
            {
                btnTasks.BackgroundImage = Resources.MouseLeave;
            }
        }

        private void btnJournal_MouseEnter(object sender, EventArgs e)
        {
            btnJournal.BackgroundImage = Resources.MouseEnter;
        }

        /// <summary>
        /// Same rule, for the Journal filter.
        /// </summary>
        private void btnJournal_MouseLeave(object sender, EventArgs e)
        {
            if (filterType == "Journal")
            {
                btnJournal.BackgroundImage = Resources.MouseClick;
            }
            else
            {
                btnJournal.BackgroundImage = Resources.MouseLeave;
            }
        }

        /// <summary>
        /// Switches to the Notes view: highlights only this button, clears and refilters the tree,
        /// and sets the dgvOthers columns for the note rows that listOfNotes adds.
        /// </summary>
        private void btnNotes_Click(object sender, EventArgs e)
        {
            btnNotes.BackgroundImage = Resources.MouseClick;
            btnFolder.BackgroundImage = Resources.MouseLeave;
            btnContacts.BackgroundImage = Resources.MouseLeave;
            btnCalendars.BackgroundImage = Resources.MouseLeave;
            btnMails.BackgroundImage = Resources.MouseLeave;
            btnTasks.BackgroundImage = Resources.MouseLeave;
            btnJournal.BackgroundImage = Resources.MouseLeave;

            treeList.Nodes.Clear();

            // filterType is assigned before filterTreeNodes runs; the MouseLeave handlers also
            // read it.
            filterType = "Notes";
            filterTreeNodes();

            dgvOthers.Visible = true;

            picbAttach.Visible = false;
            picbFile.Visible = true;

            // Column 1 is hidden because note rows put null there, and column 5 because they put
            // an empty string there; the entry ID stays in column 6.
            dgvOthers.Columns[1].Visible = false;
            dgvOthers.Columns[2].HeaderText = "Subject";
            dgvOthers.Columns[3].HeaderText = "Created";
            dgvOthers.Columns[4].HeaderText = "Categories";
            dgvOthers.Columns[5].Visible = false;

            panelCalendar.Visible = false;
            lblDte.Visible = true;
            lblDate.Visible = true;
            btnAttach.Visible = false;

            clearData();            
        }

        /// <summary>
        /// Routes a dgvOthers click by tree image index: 24 shows the note body inline, 23 calls
        /// previewTasks, 22 calls previewJournal, and other indexes do nothing. The entry ID is
        /// always read from cell 6.
        /// </summary>
        private void dgvOthers_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgvOthers.Rows.Count > 0)
            {
                if (dgvOthers.SelectedRows.Count == 1)
                {
                    if (treeList.SelectedNode.ImageIndex == 24)
                    {
                        mapiMessage = ostStorage.ExtractMessage(dgvOthers.CurrentRow.Cells[6].Value.ToString());
                        mapiNotes = (MapiNote)mapiMessage.ToMapiMessageItem();

                        webBrowser1.ScriptErrorsSuppressed = true;
                        // Notes pass their plain Body, not BodyHtml, through the sanitizer into
                        // webBrowser1.
                        webBrowser1.DocumentText = htmlSanitizer.SanitizeDocument(mapiNotes.Body);

                        Application.DoEvents();
                    }
                    else if (treeList.SelectedNode.ImageIndex == 23)
                    {
                        selectedIndex = dgvOthers.CurrentRow.Index;
                        previewTasks();
                    }
                    else if (treeList.SelectedNode.ImageIndex == 22)
                    {
                        selectedIndex = dgvOthers.CurrentRow.Index;
                        previewJournal();
                    }
                }
            }
        }

        
    }
}
