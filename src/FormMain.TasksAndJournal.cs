/*
 * Shows the details of a selected task or journal item, sets up the tree and grid for the Tasks
 * and Journal filters, and provides the folder lookup, view reset and connection check that the
 * other FormMain parts call. The previews take the entry id from cell 6 of the dgvOthers row at
 * selectedIndex and extract the item from ostStorage. They convert it to its typed form and fill
 * the subject, attachment, detail and sanitized HTML views. checkFolder turns a tree node's path
 * back into a FolderInfo by walking the file's whole folder tree.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Tools.Search;

namespace SelneVio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Any failure, such as a missing row, an empty cell or an item that is not a task, ends
        /// the preview silently, and whatever was filled before the failure stays shown.
        /// </summary>
        public void previewTasks()
        {
            try
            {
                mapiMessage = ostStorage.ExtractMessage(dgvOthers.Rows[selectedIndex].Cells[6].Value.ToString());
                mapiTasks = (MapiTask)mapiMessage.ToMapiMessageItem();
                attchName = null;

                if (mapiMessage.Attachments.Count != 0)
                {
                    foreach (MapiAttachment attachment in mapiMessage.Attachments)
                    {
                        // Names that are empty or that contain .msg anywhere are left out, and
                        // colons are removed: attachments a.txt and b:c.pdf give "a.txt, bc.pdf".
                        if (!string.IsNullOrEmpty(attachment.LongFileName))
                        {
                            if (attachment.LongFileName.Contains(".msg"))
                            {
                                continue;
                            }

                            if (attchName == null)
                            {
                                attchName = attachment.LongFileName.Replace(":", "");
                            }
                            else
                            {
                                attchName = attchName + ", " + attachment.LongFileName.Replace(":", "");
                            }
                        }
                    }
                }

                lblSubject.Text = mapiTasks.Subject;

                // Null here when no attachment qualified.
                lblAttach.Text = attchName;

                txtbDetails.Text = "Start Date : " + mapiTasks.StartDate + Environment.NewLine +
                                  "Due Date : " + mapiTasks.DueDate + Environment.NewLine +
                                  "Status : " + mapiTasks.Status + Environment.NewLine +
                                  "State : " + mapiTasks.State + Environment.NewLine +
                                  "Percent Complete : " + mapiTasks.PercentComplete + Environment.NewLine +
                                  "Reminder : " + mapiTasks.ReminderTime + Environment.NewLine +
                                  "Owner : " + mapiTasks.Users.Owner + Environment.NewLine +
                                  "Recurrence : " + mapiTasks.Recurrence + Environment.NewLine +
                                  "History : " + mapiTasks.History;

                webBrowser2.ScriptErrorsSuppressed = true;

                // The HTML is sanitized before the browser control receives it.
                webBrowser2.DocumentText = htmlSanitizer.SanitizeDocument(mapiTasks.BodyHtml);

               Application.DoEvents();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same steps as previewTasks for a journal item, with its own detail lines; the detail
        /// text ends with a line break.
        /// </summary>
        public void previewJournal()
        {
            try
            {
                mapiMessage = ostStorage.ExtractMessage(dgvOthers.Rows[selectedIndex].Cells[6].Value.ToString());
                mapiJournal = (MapiJournal)mapiMessage.ToMapiMessageItem();
                attchName = null;

                if (mapiMessage.Attachments.Count != 0)
                {
                    foreach (MapiAttachment attachment in mapiMessage.Attachments)
                    {
                        if (!string.IsNullOrEmpty(attachment.LongFileName))
                        {
                            if (attachment.LongFileName.Contains(".msg"))
                            {
                                continue;
                            }

                            if (attchName == null)
                            {
                                attchName = attachment.LongFileName.Replace(":", "");
                            }
                            else
                            {
                                attchName = attchName + ", " + attachment.LongFileName.Replace(":", "");
                            }
                        }
                    }
                }

                lblSubject.Text = mapiJournal.Subject;

                lblAttach.Text = attchName;
                txtbDetails.Text = "Category : " + mapiJournal.Categories + Environment.NewLine +
                                   "Start Time : " + mapiJournal.StartTime + Environment.NewLine +
                                   "End Time : " + mapiJournal.EndTime + Environment.NewLine +
                                   "Company : " + mapiJournal.Companies + Environment.NewLine +
                                   "Duration : " + mapiJournal.Duration + Environment.NewLine;

                webBrowser2.ScriptErrorsSuppressed = true;
                webBrowser2.DocumentText = htmlSanitizer.SanitizeDocument(mapiJournal.BodyHtml);

                Application.DoEvents();
            }
            catch
            {
             
            }
        }
        /// <summary>
        /// Sets up the Tasks filter by hand: it highlights the button, rebuilds the tree and lays
        /// out columns 1 to 5 of dgvOthers as showGrid does for kind 23. It also shows picbFile,
        /// which showGrid leaves alone.
        /// </summary>
        private void btnTasks_Click(object sender, EventArgs e)
        {
            btnTasks.BackgroundImage = global::SelneVio.Properties.Resources.MouseClick;
            btnFolder.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnContacts.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnCalendars.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnMails.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnNotes.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnJournal.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;

            treeList.Nodes.Clear();

            filterType = "Tasks";

            filterTreeNodes();

            
            dgvOthers.Visible = true;
            picbAttach.Visible = true;
            picbFile.Visible = true;

            dgvOthers.Columns[1].Visible = true;
            dgvOthers.Columns[2].HeaderText = "Task Subject";
            dgvOthers.Columns[3].HeaderText = "Status";
            dgvOthers.Columns[4].HeaderText = "Due Date";
            dgvOthers.Columns[5].Visible = true;
            dgvOthers.Columns[5].HeaderText = "Categories";

            panelCalendar.Visible = true;
            lblDte.Visible = false;
            lblDate.Visible = false;
            btnAttach.Visible = false;

            clearData();
        }
        /// <summary>
        /// Journal counterpart: headers on columns 2 to 4 and column 5 hidden, as showGrid sets for
        /// kind 22, with picbFile shown as well.
        /// </summary>
        private void btnJournal_Click(object sender, EventArgs e)
        {
            btnJournal.BackgroundImage = global::SelneVio.Properties.Resources.MouseClick;
            btnFolder.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnContacts.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnCalendars.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnMails.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnNotes.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            btnTasks.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;

            treeList.Nodes.Clear();

            filterType = "Journal";

            filterTreeNodes();
            
            dgvOthers.Visible = true;
            picbAttach.Visible = true;
            picbFile.Visible = true;
            dgvOthers.Columns[1].Visible = true;
            dgvOthers.Columns[2].HeaderText = "Subject";
            dgvOthers.Columns[3].HeaderText = "Start";
            dgvOthers.Columns[4].HeaderText = "Duration";
            dgvOthers.Columns[5].Visible = false;

            panelCalendar.Visible = true;
            lblDte.Visible = false;
            lblDate.Visible = false;
            btnAttach.Visible = false;

            clearData();
        }
        /// <summary>
        /// Walks every folder depth-first and does not stop at a match, so when two folders share a
        /// path the last one walked wins. Paths are compared after turning backslashes into forward
        /// slashes, the same form the tree node keys use. msgNotFound is only ever set here, never
        /// cleared, so callers reset it first.
        /// </summary>
        public void checkFolder(FolderInfoCollection folderInfoCollection, string folderPath)
        {
            foreach (FolderInfo folderInfo in folderInfoCollection)
            {
                if (folderPath == folderInfo.RetrieveFullPath().Replace("\\", "/"))
                {
                    selectedFolderInfo = folderInfo;
                    if (selectedFolderInfo.ContentCount == 0)
                    {
                        msgNotFound = true;
                    }
                }

                if (folderInfo.HasSubFolders)
                {
                    // A folder whose subfolders cannot be read is skipped, and the search goes on
                    // with the rest.
                    try
                    {
                        FolderInfoCollection subFolders = folderInfo.GetSubFolders();
                        checkFolder(subFolders, folderPath);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Empties both grids, every preview label including the file name, and the detail text,
        /// and gives both browsers a placeholder page.
        /// </summary>
        public void clearData()
        {
            dgvOthers.Rows.Clear();
            dgvMailDetails.Rows.Clear();
            lblFrom.Text = "";
            lblTo.Text = "";
            lblCc.Text = "";
            lblBcc.Text = "";
            lblDate.Text = "";
            lblAttach.Text = "";
            lblSubject.Text = "";
            webBrowser1.DocumentText = "<html><body><center><h1><font color='#E6E6E6' size='35px'> Preview</font> </h1 ></center></body ></html >";
            lblFileName.Text = "";
            txtbDetails.Clear();
            webBrowser2.DocumentText = "<html><body><center><h1><font color='#E6E6E6' size='35px'> Preview</font> </h1 ></center></body ></html >";
        }
       /// <summary>
       /// The reserved argument is passed as zero; the connection-kind flags are discarded and only
       /// the result is returned.
       /// </summary>
       public static bool checkNetConnection()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
