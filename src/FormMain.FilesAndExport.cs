/*
 * Opens Outlook data files, shows their folders in a tree filtered by folder kind, lists the mails
 * or contacts of a selected folder in a grid, and gathers the checked folders for export. Opened
 * files are kept in storageList, keyed by path. Each root tree node's Name is that path, and each
 * folder node's Name is the folder's full path with forward slashes, so treeList_AfterSelect can
 * find the storage and, through checkFolder, the FolderInfo. A folder node's image index doubles
 * as its kind code: folderImage assigns it, and showGrid and treeList_AfterSelect switch on it.
 * The listing loops pump messages with Application.DoEvents and stop when globalVarRM.stopLoad or
 * msgNotFound is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

using SelneVio.Properties;

namespace SelneVio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Storage of the file whose tree node was last selected; the listing and preview methods
        /// extract items from it.
        /// </summary>
        PersonalStorage ostStorage = null;
        /// <summary>
        /// Folder that checkFolder found for the selected node; it stays null when no folder path
        /// matches.
        /// </summary>
        FolderInfo selectedFolderInfo = null;
        /// <summary>
        /// Set by checkFolder when the selected folder holds no items, so the listing methods
        /// return or stop.
        /// </summary>
        bool msgNotFound = false;
        /// <summary>
        /// Last item extracted by a listing loop or a preview, overwritten on every extraction.
        /// </summary>
        MapiMessage mapiMessage = null;
        MapiContact mapiContact = null;
        MapiCalendar mapiCalendar = null;
        MapiTask mapiTasks = null;
        MapiNote mapiNotes = null;
        MapiJournal mapiJournal = null;
        /// <summary>
        /// Row of dgvOthers whose cell 6 the task and journal previews read as the item's entry id.
        /// </summary>
        int selectedIndex = 0;
        /// <summary>
        /// Comma-separated attachment names built by a preview, or null when no attachment
        /// qualifies.
        /// </summary>
        string attchName = "";
        /// <summary>
        /// Set to the system temp folder when the form loads.
        /// </summary>
        string tempPath = "";
        /// <summary>
        /// Tree filter chosen by the filter buttons; addFolderNodes compares it with Folder, Mails,
        /// Contacts, Calendars, Tasks, Notes and Journal.
        /// </summary>
        string filterType = "Folder";

        /// <summary>
        /// Takes scripts and other active content out of an item's HTML before a preview shows it.
        /// </summary>
        Ganss.Xss.HtmlSanitizer htmlSanitizer = new Ganss.Xss.HtmlSanitizer();

        /// <summary>
        /// The open Outlook files by path, in the order they were opened.
        /// </summary>
        Dictionary<string, PersonalStorage> storageList = new Dictionary<string, PersonalStorage>();

        /// <summary>
        /// Reports whether Windows sees an internet connection; checkNetConnection discards the
        /// flags written to Description.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        public FormMain()
        {
            InitializeComponent();

            // Style sheets and the class names they use stay, with colours kept as hex, which the
            // browser control reads.
            htmlSanitizer.AllowedTags.Add("style");
            htmlSanitizer.AllowedAttributes.Add("class");
            AngleSharp.Css.Values.Color.UseHex = true;

            // Blank placeholders for the folder kind and attachment images.
            for (int i = 0; i < 25; i++)
            {
                // If imageList1 starts empty, these 25 entries give indexes 0 to 24, which covers
                // every image index used in this class, the highest being 24 for sticky-note
                // folders.
                imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            tempPath = Path.GetTempPath();
            // Starts in Folder view with the mail grid and empty previews; the handler does not
            // use its arguments, so nulls are accepted.
            btnFolder_Click(null, null);
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Returns the hardware address of the first adapter that is up and not loopback, as hex
        /// digits with no separators (twelve digits for an Ethernet adapter), or null when no
        /// adapter qualifies.
        /// </summary>
        public static string GetMACAddress()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    return adapter.GetPhysicalAddress().ToString();
                }
            }
            return null;
        }

        #region Files and Folder Tree

        /// <summary>
        /// Lets the user pick one or more files; cancelling the dialog changes nothing.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Title = Application.ProductName + " - Select Files";
            openDlg.Filter = "Outlook Data Files (*.ost;*.pst)|*.ost;*.pst|All Files (*.*)|*.*";
            openDlg.Multiselect = true;
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                openFiles(openDlg.FileNames);
            }
        }

        /// <summary>
        /// Opens each path not yet in storageList, keyed by the exact path string, so the same file
        /// reached through a different spelling opens twice. A file that fails to open is reported
        /// and skipped while the rest still load. The tree is rebuilt once at the end, even when
        /// nothing new opened.
        /// </summary>
        public void openFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                if (storageList.ContainsKey(fileName))
                {
                    continue;
                }

                try
                {
                    storageList.Add(fileName, PersonalStorage.FromFile(fileName));
                }
                catch
                {
                    MessageBox.Show("Unable to open " + fileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            filterTreeNodes();
        }

        /// <summary>
        /// Builds the tree from the open files: a root node for each file (Name = file path) with the
        /// folders of filterType below it (Name = folder path, image index = folder kind).
        /// </summary>
        public void filterTreeNodes()
        {
            treeList.Nodes.Clear();

            foreach (KeyValuePair<string, PersonalStorage> file in storageList)
            {
                // Image 2 marks a file node and matches none of the kind codes, so selecting a
                // file shows the mail grid layout.
                TreeNode fileNode = treeList.Nodes.Add(file.Key, Path.GetFileName(file.Key), 2, 2);
                addFolderNodes(fileNode.Nodes, file.Value.RootFolder.GetSubFolders());
                fileNode.Expand();
            }
        }

        /// <summary>
        /// Recursively adds the folders that pass filterType. A folder that fails the filter gets
        /// no node, but its subfolders are still walked and attached to the same parent, so deeper
        /// matches move up a level. With the Contacts filter, a mail folder Top holding a contact
        /// folder People puts People directly under the file node.
        /// </summary>
        private void addFolderNodes(TreeNodeCollection nodes, FolderInfoCollection folderInfoCollection)
        {
            foreach (FolderInfo folderInfo in folderInfoCollection)
            {
                int imageIndex = folderImage(folderInfo.ContainerClass);
                TreeNodeCollection subNodes = nodes;

                // Mails matches any class starting with IPF.Note, its subclasses included; the
                // other kinds compare the code from folderImage, which matches only exact class
                // names.
                if (filterType == "Folder" || (filterType == "Mails" && folderInfo.ContainerClass.StartsWith("IPF.Note")) ||
                    (filterType == "Contacts" && imageIndex == 10) || (filterType == "Calendars" && imageIndex == 9) ||
                    (filterType == "Tasks" && imageIndex == 23) || (filterType == "Notes" && imageIndex == 24) ||
                    (filterType == "Journal" && imageIndex == 22))
                {
                    // The node key is the full folder path with backslashes turned into forward
                    // slashes, the same form checkFolder compares against.
                    subNodes = nodes.Add(folderInfo.RetrieveFullPath().Replace("\\", "/"), folderInfo.DisplayName, imageIndex, imageIndex).Nodes;
                }

                if (folderInfo.HasSubFolders)
                {
                    addFolderNodes(subNodes, folderInfo.GetSubFolders());
                }
            }
        }

        /// <summary>
        /// Maps a container class to the image index that serves as the folder kind code: 9
        /// calendar, 10 contacts, 22 journal, 23 tasks, 24 sticky notes. Every other class gets 1,
        /// including mail folders and classes that only start with one of these names.
        /// </summary>
        private static int folderImage(string containerClass)
        {
            switch (containerClass)
            {
                case "IPF.Appointment": return 9;
                case "IPF.Contact": return 10;
                case "IPF.Journal": return 22;
                case "IPF.Task": return 23;
                case "IPF.StickyNote": return 24;
                default: return 1;
            }
        }

        private void treeList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Walks up to the root node, whose Name is the file path that keys storageList.
            TreeNode fileNode = e.Node;
            while (fileNode.Parent != null)
            {
                fileNode = fileNode.Parent;
            }

            ostStorage = storageList[fileNode.Name];
            showGrid(e.Node.ImageIndex);
            // clearData blanks lblFileName, so the file name is set after it.
            clearData();
            lblFileName.Text = fileNode.Name;

            // A file node selects that file but lists nothing.
            if (e.Node.Parent == null)
            {
                return;
            }

            // These are reset before checkFolder because it only ever sets them, and with stopLoad
            // still raised the listing would return at once.
            selectedFolderInfo = null;
            msgNotFound = false;
            globalVarRM.stopLoad = false;
            checkFolder(ostStorage.RootFolder.GetSubFolders(), e.Node.Name);

            // Dispatches on the same kind code that showGrid used above.
            switch (e.Node.ImageIndex)
            {
                case 9: listOfCalendar(); break;
                case 10: listOfContacts(); break;
                case 22: listOfJournal(); break;
                case 23: listOfTasks(); break;
                case 24: listOfNotes(); break;
                default: listOfMails(); break;
            }
        }

        /// <summary>
        /// Shows the grid, column headers and preview parts for a folder kind (tree image index).
        /// </summary>
        private void showGrid(int imageIndex)
        {
            string[] headers;
            switch (imageIndex)
            {
                case 9: headers = new string[] { "Subject", "Location", "Start", "End", "Categories" }; break;
                case 10: headers = new string[] { "Display Name", "Company", "E-mail", "Business Phone", "Mobile Phone" }; break;
                case 22: headers = new string[] { "Subject", "Start", "Duration" }; break;
                case 23: headers = new string[] { "Task Subject", "Status", "Due Date", "Categories" }; break;
                case 24: headers = new string[] { "Subject", "Created", "Categories" }; break;
                default: headers = new string[] { "From", "Subject", "To", "Cc", "Received" }; break;
            }

            // The journal, task and note kinds (22 to 24) use dgvOthers; mails, file nodes,
            // calendars and contacts use dgvMailDetails.
            DataGridView grid = imageIndex >= 22 ? dgvOthers : dgvMailDetails;
            dgvOthers.Visible = imageIndex >= 22;
            // Column 1 holds the attachment icon, hidden for notes.
            grid.Columns[1].Visible = imageIndex != 24;
            // Columns 2 up to the one before last get the headers in order, and any columns left
            // over are hidden; the last column is not touched. In a 9-column grid with the five
            // mail headers, columns 2 to 6 show From to Received and column 7 is hidden.
            for (int i = 2; i < grid.Columns.Count - 1; i++)
            {
                grid.Columns[i].Visible = i - 2 < headers.Length;
                grid.Columns[i].HeaderText = i - 2 < headers.Length ? headers[i - 2] : "";
            }

            // True for kinds below 22 other than 9 and 10, that is mails (1) and file nodes (2).
            // For contacts (10), mail is false, so panelCalendar and picbAttach show while the
            // date labels and the attachment button hide.
            bool mail = imageIndex != 9 && imageIndex != 10 && imageIndex < 22;
            panelCalendar.Visible = !mail && imageIndex != 24;
            picbAttach.Visible = imageIndex != 24;
            lblDte.Visible = mail || imageIndex == 9 || imageIndex == 24;
            lblDate.Visible = lblDte.Visible;
            btnAttach.Visible = mail;
        }

        /// <summary>
        /// Marks the pressed filter button and rebuilds the tree for its filter type.
        /// </summary>
        private void selectFilter(Button button, string type)
        {
            foreach (Button filterButton in new Button[] { btnFolder, btnMails, btnContacts, btnCalendars, btnTasks, btnNotes, btnJournal })
            {
                filterButton.BackgroundImage = filterButton == button ? Resources.MouseClick : Resources.MouseLeave;
            }

            treeList.Nodes.Clear();

            filterType = type;
            filterTreeNodes();
        }

        /// <summary>
        /// Each filter button pairs its filter with that kind's grid layout and then empties the
        /// grids and previews; Folder and Mails both use the mail layout (1).
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            selectFilter(btnFolder, "Folder");
            showGrid(1);
            clearData();
        }

        private void btnMails_Click(object sender, EventArgs e)
        {
            selectFilter(btnMails, "Mails");
            showGrid(1);
            clearData();
        }

        private void btnContacts_Click(object sender, EventArgs e)
        {
            selectFilter(btnContacts, "Contacts");
            showGrid(10);
            clearData();
        }

        private void btnCalendars_Click(object sender, EventArgs e)
        {
            selectFilter(btnCalendars, "Calendars");
            showGrid(9);
            clearData();
        }

        private void closeAllFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raised first, so a listing loop that let this handler run through
            // Application.DoEvents breaks at its next item before its storage is disposed.
            globalVarRM.stopLoad = true;

            foreach (PersonalStorage storage in storageList.Values)
            {
                storage.Dispose();
            }

            storageList.Clear();
            ostStorage = null;
            selectedFolderInfo = null;
            treeList.Nodes.Clear();
            clearData();
        }

        #endregion

        #region Mails and Contacts

        /// <summary>
        /// Fills dgvMailDetails with one row per message of selectedFolderInfo and shows a progress
        /// window when the folder has items. If no folder matched, selectedFolderInfo is null, so
        /// the first access throws into the outer catch and the grid stays empty. The method ends
        /// by raising stopLoad, so treeList_AfterSelect clears it before each listing.
        /// </summary>
        public void listOfMails()
        {
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }

                int counter = 0;

                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                // checkFolder sets this for an empty folder, so nothing is listed.
                if (msgNotFound == true)
                {
                    return;
                }

                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

                foreach (Aspose.Email.Storage.Pst.MessageInfo info in selectedFolderInfo.EnumerateMessages())
                {
                    try
                    {
                        // The flags are checked before each item, so a handler that runs during
                        // DoEvents can end the listing between items.
                        if (globalVarRM.stopLoad == true)
                        {
                            break;
                        }

                        if (msgNotFound == true)
                        {
                            break;
                        }

                        mapiMessage = ostStorage.ExtractMessage(info);

                        // Row values: type icon, an attachment icon when the item has any
                        // attachment, sender, subject, To, Cc, delivery time, an empty cell, and
                        // the entry id string used to extract the item again later.
                        this.dgvMailDetails.Rows.Add(new object[] {imageList1.Images[1], mapiMessage.Attachments.Count != 0 ? imageList1.Images[0] : null,
                            mapiMessage.SenderName, mapiMessage.Subject, mapiMessage.DisplayTo, mapiMessage.DisplayCc,
                            mapiMessage.DeliveryTime, "", info.EntryIdString});
                    }
                    catch
                    {
                    }

                    // Counted even when the item failed and was skipped, so the progress bar
                    // follows the enumeration, not the number of rows added.
                    counter++;

                    formLoad.lblItemFound.Text = counter.ToString();
                    formLoad.progressBar1.Value = counter;
                    // Lets the window repaint and other handlers run between items.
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
        /// Same flow as listOfMails, but each item is converted to a MapiContact; an item that is
        /// not a contact fails the cast and is skipped, though it is still counted.
        /// </summary>
        public void listOfContacts()
        {
            FormLoadMessage formLoad = new FormLoadMessage();
            formLoad.StartPosition = FormStartPosition.CenterScreen;

            try
            {
                if (selectedFolderInfo.ContentCount > 0)
                {
                    formLoad.Show();
                }

                int counter = 0;

                if (globalVarRM.stopLoad == true)
                {
                    return;
                }

                if (msgNotFound == true)
                {
                    return;
                }

                formLoad.progressBar1.Maximum = selectedFolderInfo.ContentCount;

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

                        mapiContact = (MapiContact)mapiMessage.ToMapiMessageItem();

                        // Contact rows use image 10 and show display name, company, first e-mail
                        // address, business and mobile phones, then the empty cell and the entry
                        // id.
                        this.dgvMailDetails.Rows.Add(new object[] {imageList1.Images[10], mapiMessage.Attachments.Count != 0 ? imageList1.Images[0] : null,
                            mapiContact.NameInfo.DisplayName, mapiContact.ProfessionalInfo.CompanyName, mapiContact.ElectronicAddresses.Email1.EmailAddress,
                            mapiContact.Telephones.BusinessTelephoneNumber, mapiContact.Telephones.MobileTelephoneNumber, "", info.EntryIdString});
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

        #endregion

        #region Export

        /// <summary>
        /// Fills globalVarRM.folderlist from the checked folders, file by file: the file's path with
        /// backslashes, then each checked folder's path (e.g. /Inbox/Projects).
        /// </summary>
        public bool fillFolderList()
        {
            // Rebuilt from scratch on every call.
            globalVarRM.folderlist.Clear();

            foreach (TreeNode fileNode in treeList.Nodes)
            {
                List<string> folders = new List<string>();
                // Starts below the file node, so checking a file node alone exports nothing from
                // it.
                checkedFolders(fileNode.Nodes, folders);
                // Files with no checked folders are left out. With two open files where only
                // C:\b.pst has /Inbox checked, the list is just C:\b.pst followed by /Inbox.
                if (folders.Count > 0)
                {
                    globalVarRM.folderlist.Add(fileNode.Name.Replace("/", "\\"));
                    globalVarRM.folderlist.AddRange(folders);
                }
            }

            if (globalVarRM.folderlist.Count == 0)
            {
                MessageBox.Show("Please check the folders to export", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Depth-first, with each parent before its children; a checked child is taken even when
        /// its parent is unchecked.
        /// </summary>
        private void checkedFolders(TreeNodeCollection nodes, List<string> folders)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    folders.Add(node.Name);
                }

                checkedFolders(node.Nodes, folders);
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fillFolderList())
            {
                // FormExport opens with the PST panel. It is shown modeless: it hides itself to
                // show FormProgress, and under Mono a hidden modal dialog leaves this window disabled.
                globalVarRM.outputFormat = "PST";
                FormExport formExport = new FormExport();
                formExport.Show(this);
            }
        }

        /// <summary>
        /// The Office 365 login opens modeless with this form as owner, and only once at least one
        /// folder is checked.
        /// </summary>
        private void exportToOffice365ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fillFolderList())
            {
                FormOfficeLogin formLogin = new FormOfficeLogin();
                formLogin.Show(this);
            }
        }

        #endregion
    }
}
