/*
 * Drives the real main window: each test shows a new FormMain and opens two sample files. It then
 * works the tree and grids through their controls and through private event handlers invoked by
 * reflection, checking what the window shows. Selecting a tree node fills the grids, and clicking
 * a row fills the preview labels and details box, so tests select before they click. Dispose
 * closes and disposes the form after every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelneVio.Tests
{
    /// <summary>The main window's jobs, through FormMain as the program joins it.</summary>
    public class FormMainTests : IDisposable
    {
        private readonly string directory = Sample.NewDirectory();
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own form and its own
        /// sample files.
        /// </summary>
        private readonly FormMain form = new FormMain();
        private readonly string alpha, beta;

        public FormMainTests()
        {
            alpha = Sample.Write(directory, "alpha.pst");
            beta = Sample.Write(directory, "beta.ost");
            // The licence check that Load starts finds no server there.
            globalVarRM.selectData = "http://localhost:9/select?query=";
            // Load, and with it the licence check, runs on Show, before the files are opened.
            form.Show();
            form.openFiles(new[] { alpha, beta });
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        private void select(string fileName, string folder)
        {
            // File nodes are found by their Text, the file name; their Name holds the full path.
            TreeNode fileNode = form.treeList.Nodes.Cast<TreeNode>().First(n => n.Text == fileName);
            // Setting SelectedNode makes the form fill its grids for that folder; the depth-first
            // search also finds nested folders such as Projects.
            form.treeList.SelectedNode = Sample.All(fileNode.Nodes).First(n => n.Text == folder);
        }

        private void click(DataGridView grid, int row, string handler)
        {
            // The row is chosen through CurrentCell before the click handler runs.
            grid.CurrentCell = grid.Rows[row].Cells[2];
            // A single left click at a fixed point; the handler receives a null sender.
            Sample.Raise(form, handler, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void OpenFiles_ShowEachFileWithItsFoldersByKind()
        {
            Assert.Equal(new[] { "alpha.pst", "beta.ost" }, form.treeList.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode file = form.treeList.Nodes[0];
            Assert.Equal(alpha, file.Name);
            // Folder nodes are named by their path inside the file, nested ones included.
            Assert.Equal("/Inbox/Projects", Sample.Node(form.treeList, "Projects").Name);
            // The icon index follows the folder kind: 9 Calendar, 10 Contacts, 22 Journal, 23
            // Tasks, 24 Notes.
            Assert.Equal(new[] { 9, 10, 22, 23, 24 }, new[] { "Calendar", "Contacts", "Journal", "Tasks", "Notes" }
                .Select(name => file.Nodes.Cast<TreeNode>().First(n => n.Text == name).ImageIndex));
        }

        [Fact]
        public void FilterButtons_KeepOnlyFoldersOfTheirKind()
        {
            // Filter buttons rebuild the tree, keeping only folders of one kind in each file.
            Sample.Raise(form, "btnContacts_Click");
            Assert.Equal(new[] { "Contacts" }, form.treeList.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Sample.Raise(form, "btnMails_Click");
            // Projects and Sync Issues come back through the nested walk; NON_IPM_SUBTREE, whose
            // container class is empty, is not among them.
            Assert.Equal(new[] { "Inbox", "Projects", "Empty", "Sync Issues" }, Sample.All(form.treeList.Nodes[0].Nodes).Select(n => n.Text));
            Sample.Raise(form, "btnNotes_Click");
            Assert.Equal(new[] { "Notes" }, form.treeList.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Notes are listed in dgvOthers, which this filter shows and btnFolder hides again.
            Assert.True(form.dgvOthers.Visible);
            Sample.Raise(form, "btnFolder_Click");
            // btnFolder restores all ten of alpha's folders: eight top-level ones plus Projects
            // and Sync Issues.
            Assert.Equal(10, Sample.All(form.treeList.Nodes[0].Nodes).Count());
            Assert.False(form.dgvOthers.Visible);
        }

        [Fact]
        public void SelectFolder_ListsItsItemsForItsKind()
        {
            select("alpha.pst", "Inbox");
            // Rows keep file order, so row 1 is mail 1, dated 2 March 09:30 by Sample.Mails.
            Assert.Equal(3, form.dgvMailDetails.Rows.Count);
            Assert.Equal("alpha.pst mail 1", form.dgvMailDetails.Rows[1].Cells[3].Value);
            Assert.Equal(new DateTime(2024, 3, 2, 9, 30, 0), form.dgvMailDetails.Rows[1].Cells[6].Value);
            // The label shows the full path of the file the folder belongs to.
            Assert.Equal(alpha, form.lblFileName.Text);

            select("beta.ost", "Contacts");
            // Contacts use the same grid with a Display Name column, and the distribution list
            // Team gets no row.
            Assert.Equal(new[] { "Bob Smith", "Carol Jones" }, form.dgvMailDetails.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            Assert.Equal("Display Name", form.dgvMailDetails.Columns[2].HeaderText);

            select("alpha.pst", "Calendar");
            Assert.Equal("Room 1", form.dgvMailDetails.Rows[0].Cells[3].Value);

            select("alpha.pst", "Journal");
            // Journal entries go to dgvOthers and dgvMailDetails is left empty; 90.0 is the span
            // from 10:00 to 11:30 in minutes.
            Assert.Equal(0, form.dgvMailDetails.Rows.Count);
            Assert.Equal(90.0, form.dgvOthers.Rows[0].Cells[4].Value);

            select("alpha.pst", "Tasks");
            Assert.Equal("Write report", form.dgvOthers.Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);

            select("alpha.pst", "Empty");
            // An empty folder leaves both grids without rows, clearing what the previous selection
            // showed.
            Assert.Equal(0, form.dgvMailDetails.Rows.Count + form.dgvOthers.Rows.Count);
        }

        [Fact]
        public void ClickRow_PreviewsTheItem()
        {
            select("alpha.pst", "Inbox");
            // Row 2 is mail 2, whose attachment is notes2.txt.
            click(form.dgvMailDetails, 2, "dgvMailDetails_MouseClick");
            Assert.Equal("ann@example.com", form.lblFrom.Text);
            Assert.Equal("alpha.pst mail 2", form.lblSubject.Text);
            Assert.Equal("notes2.txt", form.lblAttach.Text);
            // In the Demo licence the attachments of the previewed mail cannot be saved.
            Assert.False(form.btnAttach.Enabled);

            select("alpha.pst", "Contacts");
            click(form.dgvMailDetails, 0, "dgvMailDetails_MouseClick");
            Assert.Contains("Company Name : Acme", form.txtbDetails.Text);
            // The birthday appears as a DateTime in the current culture's default format, so the
            // expected text is built the same way.
            Assert.Contains("Date of Birth : " + new DateTime(1980, 4, 1), form.txtbDetails.Text);

            select("alpha.pst", "Calendar");
            click(form.dgvMailDetails, 0, "dgvMailDetails_MouseClick");
            Assert.Contains("Location : Room 1", form.txtbDetails.Text);

            select("alpha.pst", "Tasks");
            // Tasks and journal entries are previewed from dgvOthers through its own handler.
            click(form.dgvOthers, 0, "dgvOthers_MouseClick");
            Assert.Contains("Percent Complete : 50", form.txtbDetails.Text);

            select("alpha.pst", "Journal");
            click(form.dgvOthers, 0, "dgvOthers_MouseClick");
            // The duration is the span from StartTime to EndTime, 10:00 to 11:30.
            Assert.Contains("Duration : 01:30:00", form.txtbDetails.Text);
        }

        [Fact]
        public void CloseAllFiles_ReleasesFilesAndClearsTheWindow()
        {
            select("alpha.pst", "Inbox");
            // The menu item closes every open file and clears the tree, the grid and the file
            // label.
            form.closeFilesToolStripMenuItem1.PerformClick();
            Assert.Empty(form.treeList.Nodes);
            Assert.Equal(0, form.dgvMailDetails.Rows.Count);
            Assert.Equal("", form.lblFileName.Text);
            // Opening one file again afterwards gives a single file node.
            form.openFiles(new[] { beta });
            Assert.Single(form.treeList.Nodes);
        }

        [Fact]
        public void Export_ListsEachFileThenItsCheckedFolders()
        {
            // Checks one nested folder in alpha and one top-level folder in beta.
            Sample.Node(form.treeList, "Projects").Checked = true;
            form.treeList.Nodes[1].Nodes.Cast<TreeNode>().First(n => n.Text == "Contacts").Checked = true;
            Assert.True(form.fillFolderList());
            // The list alternates a file path, slashes turned to backslashes, with the Name of
            // each checked folder in it, the same shape export() builds in ExportTests.
            Assert.Equal(new[] { alpha.Replace("/", "\\"), "/Inbox/Projects", beta.Replace("/", "\\"), "/Contacts" }, globalVarRM.folderlist);
        }
    }
}
