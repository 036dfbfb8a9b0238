namespace SelneVio
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle colMailTypeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle colMailAttachStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle colOtherTypeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle colOtherAttachStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToOffice365ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeFilesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeList = new System.Windows.Forms.TreeView();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnMails = new System.Windows.Forms.Button();
            this.btnContacts = new System.Windows.Forms.Button();
            this.btnCalendars = new System.Windows.Forms.Button();
            this.btnTasks = new System.Windows.Forms.Button();
            this.btnNotes = new System.Windows.Forms.Button();
            this.btnJournal = new System.Windows.Forms.Button();
            this.dgvMailDetails = new System.Windows.Forms.DataGridView();
            this.colMailType = new System.Windows.Forms.DataGridViewImageColumn();
            this.colMailAttach = new System.Windows.Forms.DataGridViewImageColumn();
            this.colMailFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailCc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailEntryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOthers = new System.Windows.Forms.DataGridView();
            this.colOtherType = new System.Windows.Forms.DataGridViewImageColumn();
            this.colOtherAttach = new System.Windows.Forms.DataGridViewImageColumn();
            this.colOtherSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtherCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtherCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtherCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOtherEntryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picbFile = new System.Windows.Forms.PictureBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCc = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBcc = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblDte = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAttach = new System.Windows.Forms.Label();
            this.picbAttach = new System.Windows.Forms.PictureBox();
            this.btnAttach = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panelCalendar = new System.Windows.Forms.Panel();
            this.txtbDetails = new System.Windows.Forms.TextBox();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAttach)).BeginInit();
            this.panelCalendar.SuspendLayout();
            this.SuspendLayout();
            colMailTypeStyle.NullValue = null;
            colMailAttachStyle.NullValue = null;
            colOtherTypeStyle.NullValue = null;
            colOtherAttachStyle.NullValue = null;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.exportToOffice365ToolStripMenuItem,
            this.closeAllFilesToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open OST / PST Files...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportToOffice365ToolStripMenuItem
            // 
            this.exportToOffice365ToolStripMenuItem.Name = "exportToOffice365ToolStripMenuItem";
            this.exportToOffice365ToolStripMenuItem.Text = "Export to Office 365...";
            this.exportToOffice365ToolStripMenuItem.Click += new System.EventHandler(this.exportToOffice365ToolStripMenuItem_Click);
            // 
            // closeAllFilesToolStripMenuItem
            // 
            this.closeAllFilesToolStripMenuItem.Name = "closeAllFilesToolStripMenuItem";
            this.closeAllFilesToolStripMenuItem.Text = "Close All Files";
            this.closeAllFilesToolStripMenuItem.Click += new System.EventHandler(this.closeAllFilesToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeFilesToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 26);
            // 
            // closeFilesToolStripMenuItem1
            // 
            this.closeFilesToolStripMenuItem1.Name = "closeFilesToolStripMenuItem1";
            this.closeFilesToolStripMenuItem1.Text = "Close Files";
            this.closeFilesToolStripMenuItem1.Click += new System.EventHandler(this.closeFilesToolStripMenuItem1_Click);
            // 
            // treeList
            // 
            this.treeList.CheckBoxes = true;
            this.treeList.ContextMenuStrip = this.contextMenuStrip1;
            this.treeList.Font = new System.Drawing.Font("Candara", 9.75F);
            this.treeList.ImageIndex = 1;
            this.treeList.ImageList = this.imageList1;
            this.treeList.Location = new System.Drawing.Point(0, 27);
            this.treeList.Name = "treeList";
            this.treeList.SelectedImageIndex = 1;
            this.treeList.Size = new System.Drawing.Size(250, 480);
            this.treeList.TabIndex = 1;
            this.treeList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeList_AfterSelect);
            // 
            // btnFolder
            // 
            this.btnFolder.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolder.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnFolder.Location = new System.Drawing.Point(0, 510);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(250, 30);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "Folders";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnMails
            // 
            this.btnMails.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnMails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMails.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnMails.Location = new System.Drawing.Point(0, 541);
            this.btnMails.Name = "btnMails";
            this.btnMails.Size = new System.Drawing.Size(250, 30);
            this.btnMails.TabIndex = 3;
            this.btnMails.Text = "Mails";
            this.btnMails.UseVisualStyleBackColor = true;
            this.btnMails.Click += new System.EventHandler(this.btnMails_Click);
            // 
            // btnContacts
            // 
            this.btnContacts.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnContacts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContacts.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnContacts.Location = new System.Drawing.Point(0, 572);
            this.btnContacts.Name = "btnContacts";
            this.btnContacts.Size = new System.Drawing.Size(250, 30);
            this.btnContacts.TabIndex = 4;
            this.btnContacts.Text = "Contacts";
            this.btnContacts.UseVisualStyleBackColor = true;
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // btnCalendars
            // 
            this.btnCalendars.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnCalendars.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCalendars.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalendars.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnCalendars.Location = new System.Drawing.Point(0, 603);
            this.btnCalendars.Name = "btnCalendars";
            this.btnCalendars.Size = new System.Drawing.Size(250, 30);
            this.btnCalendars.TabIndex = 5;
            this.btnCalendars.Text = "Calendars";
            this.btnCalendars.UseVisualStyleBackColor = true;
            this.btnCalendars.Click += new System.EventHandler(this.btnCalendars_Click);
            // 
            // btnTasks
            // 
            this.btnTasks.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnTasks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTasks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTasks.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnTasks.Location = new System.Drawing.Point(0, 634);
            this.btnTasks.Name = "btnTasks";
            this.btnTasks.Size = new System.Drawing.Size(250, 30);
            this.btnTasks.TabIndex = 6;
            this.btnTasks.Text = "Tasks";
            this.btnTasks.UseVisualStyleBackColor = true;
            this.btnTasks.Click += new System.EventHandler(this.btnTasks_Click);
            this.btnTasks.MouseEnter += new System.EventHandler(this.btnTasks_MouseEnter);
            this.btnTasks.MouseLeave += new System.EventHandler(this.btnTasks_MouseLeave);
            // 
            // btnNotes
            // 
            this.btnNotes.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnNotes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotes.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnNotes.Location = new System.Drawing.Point(0, 665);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Size = new System.Drawing.Size(250, 30);
            this.btnNotes.TabIndex = 7;
            this.btnNotes.Text = "Notes";
            this.btnNotes.UseVisualStyleBackColor = true;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            this.btnNotes.MouseEnter += new System.EventHandler(this.btnNotes_MouseEnter);
            this.btnNotes.MouseLeave += new System.EventHandler(this.btnNotes_MouseLeave);
            // 
            // btnJournal
            // 
            this.btnJournal.BackgroundImage = global::SelneVio.Properties.Resources.MouseLeave;
            this.btnJournal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJournal.Font = new System.Drawing.Font("Candara", 11.25F);
            this.btnJournal.Location = new System.Drawing.Point(0, 696);
            this.btnJournal.Name = "btnJournal";
            this.btnJournal.Size = new System.Drawing.Size(250, 30);
            this.btnJournal.TabIndex = 8;
            this.btnJournal.Text = "Journal";
            this.btnJournal.UseVisualStyleBackColor = true;
            this.btnJournal.Click += new System.EventHandler(this.btnJournal_Click);
            this.btnJournal.MouseEnter += new System.EventHandler(this.btnJournal_MouseEnter);
            this.btnJournal.MouseLeave += new System.EventHandler(this.btnJournal_MouseLeave);
            // 
            // dgvMailDetails
            // 
            this.dgvMailDetails.AllowUserToAddRows = false;
            this.dgvMailDetails.AllowUserToDeleteRows = false;
            this.dgvMailDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMailDetails.BackgroundColor = System.Drawing.Color.White;
            this.dgvMailDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMailType,
            this.colMailAttach,
            this.colMailFrom,
            this.colMailSubject,
            this.colMailTo,
            this.colMailCc,
            this.colMailDate,
            this.colMailOther,
            this.colMailEntryId});
            this.dgvMailDetails.Location = new System.Drawing.Point(255, 27);
            this.dgvMailDetails.Name = "dgvMailDetails";
            this.dgvMailDetails.MultiSelect = false;
            this.dgvMailDetails.ReadOnly = true;
            this.dgvMailDetails.RowHeadersVisible = false;
            this.dgvMailDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailDetails.Size = new System.Drawing.Size(1020, 300);
            this.dgvMailDetails.TabIndex = 10;
            this.dgvMailDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvMailDetails_MouseClick);
            // 
            // colMailType
            // 
            this.colMailType.HeaderText = "";
            this.colMailType.DefaultCellStyle = colMailTypeStyle;
            this.colMailType.FillWeight = 10F;
            this.colMailType.ReadOnly = true;
            this.colMailType.Name = "colMailType";
            // 
            // colMailAttach
            // 
            this.colMailAttach.HeaderText = "";
            this.colMailAttach.DefaultCellStyle = colMailAttachStyle;
            this.colMailAttach.FillWeight = 10F;
            this.colMailAttach.ReadOnly = true;
            this.colMailAttach.Name = "colMailAttach";
            // 
            // colMailFrom
            // 
            this.colMailFrom.HeaderText = "From";
            this.colMailFrom.ReadOnly = true;
            this.colMailFrom.Name = "colMailFrom";
            // 
            // colMailSubject
            // 
            this.colMailSubject.HeaderText = "Subject";
            this.colMailSubject.ReadOnly = true;
            this.colMailSubject.Name = "colMailSubject";
            // 
            // colMailTo
            // 
            this.colMailTo.HeaderText = "To";
            this.colMailTo.ReadOnly = true;
            this.colMailTo.Name = "colMailTo";
            // 
            // colMailCc
            // 
            this.colMailCc.HeaderText = "Cc";
            this.colMailCc.ReadOnly = true;
            this.colMailCc.Name = "colMailCc";
            // 
            // colMailDate
            // 
            this.colMailDate.HeaderText = "Received";
            this.colMailDate.ReadOnly = true;
            this.colMailDate.Name = "colMailDate";
            // 
            // colMailOther
            // 
            this.colMailOther.HeaderText = "";
            this.colMailOther.Visible = false;
            this.colMailOther.ReadOnly = true;
            this.colMailOther.Name = "colMailOther";
            // 
            // colMailEntryId
            // 
            this.colMailEntryId.HeaderText = "EntryId";
            this.colMailEntryId.Visible = false;
            this.colMailEntryId.ReadOnly = true;
            this.colMailEntryId.Name = "colMailEntryId";
            // 
            // dgvOthers
            // 
            this.dgvOthers.AllowUserToAddRows = false;
            this.dgvOthers.AllowUserToDeleteRows = false;
            this.dgvOthers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOthers.BackgroundColor = System.Drawing.Color.White;
            this.dgvOthers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOthers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOtherType,
            this.colOtherAttach,
            this.colOtherSubject,
            this.colOtherCol3,
            this.colOtherCol4,
            this.colOtherCol5,
            this.colOtherEntryId});
            this.dgvOthers.Location = new System.Drawing.Point(255, 27);
            this.dgvOthers.Name = "dgvOthers";
            this.dgvOthers.MultiSelect = false;
            this.dgvOthers.ReadOnly = true;
            this.dgvOthers.RowHeadersVisible = false;
            this.dgvOthers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOthers.Size = new System.Drawing.Size(1020, 300);
            this.dgvOthers.TabIndex = 11;
            this.dgvOthers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvOthers_MouseClick);
            // 
            // colOtherType
            // 
            this.colOtherType.HeaderText = "";
            this.colOtherType.DefaultCellStyle = colOtherTypeStyle;
            this.colOtherType.FillWeight = 10F;
            this.colOtherType.ReadOnly = true;
            this.colOtherType.Name = "colOtherType";
            // 
            // colOtherAttach
            // 
            this.colOtherAttach.HeaderText = "";
            this.colOtherAttach.DefaultCellStyle = colOtherAttachStyle;
            this.colOtherAttach.FillWeight = 10F;
            this.colOtherAttach.ReadOnly = true;
            this.colOtherAttach.Name = "colOtherAttach";
            // 
            // colOtherSubject
            // 
            this.colOtherSubject.HeaderText = "Subject";
            this.colOtherSubject.ReadOnly = true;
            this.colOtherSubject.Name = "colOtherSubject";
            // 
            // colOtherCol3
            // 
            this.colOtherCol3.HeaderText = "";
            this.colOtherCol3.ReadOnly = true;
            this.colOtherCol3.Name = "colOtherCol3";
            // 
            // colOtherCol4
            // 
            this.colOtherCol4.HeaderText = "";
            this.colOtherCol4.ReadOnly = true;
            this.colOtherCol4.Name = "colOtherCol4";
            // 
            // colOtherCol5
            // 
            this.colOtherCol5.HeaderText = "";
            this.colOtherCol5.ReadOnly = true;
            this.colOtherCol5.Name = "colOtherCol5";
            // 
            // colOtherEntryId
            // 
            this.colOtherEntryId.HeaderText = "EntryId";
            this.colOtherEntryId.Visible = false;
            this.colOtherEntryId.ReadOnly = true;
            this.colOtherEntryId.Name = "colOtherEntryId";
            // 
            // picbFile
            // 
            this.picbFile.Location = new System.Drawing.Point(255, 333);
            this.picbFile.Name = "picbFile";
            this.picbFile.Size = new System.Drawing.Size(16, 16);
            this.picbFile.Image = global::SelneVio.Properties.Resources.MouseLeave;
            this.picbFile.TabStop = false;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFileName.Location = new System.Drawing.Point(275, 333);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(0, 15);
            this.lblFileName.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(255, 358);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "From :";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoEllipsis = true;
            this.lblFrom.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblFrom.Location = new System.Drawing.Point(360, 358);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(700, 18);
            this.lblFrom.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(255, 380);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "To :";
            // 
            // lblTo
            // 
            this.lblTo.AutoEllipsis = true;
            this.lblTo.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblTo.Location = new System.Drawing.Point(360, 380);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(700, 18);
            this.lblTo.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(255, 402);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 15);
            this.label3.TabIndex = 17;
            this.label3.Text = "Cc :";
            // 
            // lblCc
            // 
            this.lblCc.AutoEllipsis = true;
            this.lblCc.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblCc.Location = new System.Drawing.Point(360, 402);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(700, 18);
            this.lblCc.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(255, 424);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "Bcc :";
            // 
            // lblBcc
            // 
            this.lblBcc.AutoEllipsis = true;
            this.lblBcc.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblBcc.Location = new System.Drawing.Point(360, 424);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new System.Drawing.Size(700, 18);
            this.lblBcc.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(255, 446);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 15);
            this.label5.TabIndex = 21;
            this.label5.Text = "Subject :";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoEllipsis = true;
            this.lblSubject.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblSubject.Location = new System.Drawing.Point(360, 446);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(700, 18);
            this.lblSubject.TabIndex = 22;
            // 
            // lblDte
            // 
            this.lblDte.AutoSize = true;
            this.lblDte.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDte.Location = new System.Drawing.Point(255, 468);
            this.lblDte.Name = "lblDte";
            this.lblDte.Size = new System.Drawing.Size(80, 15);
            this.lblDte.TabIndex = 23;
            this.lblDte.Text = "Date :";
            // 
            // lblDate
            // 
            this.lblDate.AutoEllipsis = true;
            this.lblDate.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(360, 468);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(700, 18);
            this.lblDate.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(255, 490);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 15);
            this.label6.TabIndex = 25;
            this.label6.Text = "Attachments :";
            // 
            // lblAttach
            // 
            this.lblAttach.AutoEllipsis = true;
            this.lblAttach.Font = new System.Drawing.Font("Candara", 9.75F);
            this.lblAttach.Location = new System.Drawing.Point(360, 490);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(700, 18);
            this.lblAttach.TabIndex = 26;
            // 
            // picbAttach
            // 
            this.picbAttach.Location = new System.Drawing.Point(340, 491);
            this.picbAttach.Name = "picbAttach";
            this.picbAttach.Size = new System.Drawing.Size(16, 16);
            this.picbAttach.Image = global::SelneVio.Properties.Resources.MouseLeave;
            this.picbAttach.TabStop = false;
            // 
            // btnAttach
            // 
            this.btnAttach.Enabled = false;
            this.btnAttach.Font = new System.Drawing.Font("Candara", 9.75F);
            this.btnAttach.Location = new System.Drawing.Point(1095, 484);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(175, 28);
            this.btnAttach.TabIndex = 27;
            this.btnAttach.Text = "Save Attachments";
            this.btnAttach.UseVisualStyleBackColor = true;
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(255, 518);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Size = new System.Drawing.Size(1020, 232);
            this.webBrowser1.TabIndex = 28;
            // 
            // panelCalendar
            // 
            this.panelCalendar.Controls.Add(this.webBrowser2);
            this.panelCalendar.Controls.Add(this.txtbDetails);
            this.panelCalendar.Location = new System.Drawing.Point(255, 518);
            this.panelCalendar.Name = "panelCalendar";
            this.panelCalendar.Size = new System.Drawing.Size(1020, 232);
            this.panelCalendar.TabIndex = 29;
            this.panelCalendar.Visible = false;
            // 
            // txtbDetails
            // 
            this.txtbDetails.BackColor = System.Drawing.Color.White;
            this.txtbDetails.Font = new System.Drawing.Font("Candara", 9.75F);
            this.txtbDetails.Location = new System.Drawing.Point(0, 0);
            this.txtbDetails.Name = "txtbDetails";
            this.txtbDetails.Multiline = true;
            this.txtbDetails.ReadOnly = true;
            this.txtbDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbDetails.Size = new System.Drawing.Size(420, 232);
            this.txtbDetails.TabIndex = 0;
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new System.Drawing.Point(425, 0);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Size = new System.Drawing.Size(595, 232);
            this.webBrowser2.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 755);
            this.Controls.Add(this.panelCalendar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.btnMails);
            this.Controls.Add(this.btnContacts);
            this.Controls.Add(this.btnCalendars);
            this.Controls.Add(this.btnTasks);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.btnJournal);
            this.Controls.Add(this.dgvOthers);
            this.Controls.Add(this.dgvMailDetails);
            this.Controls.Add(this.picbFile);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBcc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblDte);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblAttach);
            this.Controls.Add(this.picbAttach);
            this.Controls.Add(this.btnAttach);
            this.Controls.Add(this.webBrowser1);
            this.Font = new System.Drawing.Font("Candara", 9.75F);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelneVio";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAttach)).EndInit();
            this.panelCalendar.ResumeLayout(false);
            this.panelCalendar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportToOffice365ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem closeAllFilesToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem closeFilesToolStripMenuItem1;
        internal System.Windows.Forms.TreeView treeList;
        internal System.Windows.Forms.Button btnFolder;
        internal System.Windows.Forms.Button btnMails;
        internal System.Windows.Forms.Button btnContacts;
        internal System.Windows.Forms.Button btnCalendars;
        internal System.Windows.Forms.Button btnTasks;
        internal System.Windows.Forms.Button btnNotes;
        internal System.Windows.Forms.Button btnJournal;
        internal System.Windows.Forms.DataGridView dgvMailDetails;
        internal System.Windows.Forms.DataGridViewImageColumn colMailType;
        internal System.Windows.Forms.DataGridViewImageColumn colMailAttach;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailFrom;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailSubject;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailTo;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailCc;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailDate;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailOther;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colMailEntryId;
        internal System.Windows.Forms.DataGridView dgvOthers;
        internal System.Windows.Forms.DataGridViewImageColumn colOtherType;
        internal System.Windows.Forms.DataGridViewImageColumn colOtherAttach;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colOtherSubject;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colOtherCol3;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colOtherCol4;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colOtherCol5;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colOtherEntryId;
        internal System.Windows.Forms.PictureBox picbFile;
        internal System.Windows.Forms.Label lblFileName;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblFrom;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblTo;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblCc;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblBcc;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblSubject;
        internal System.Windows.Forms.Label lblDte;
        internal System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblAttach;
        internal System.Windows.Forms.PictureBox picbAttach;
        internal System.Windows.Forms.Button btnAttach;
        internal System.Windows.Forms.WebBrowser webBrowser1;
        internal System.Windows.Forms.Panel panelCalendar;
        internal System.Windows.Forms.TextBox txtbDetails;
        internal System.Windows.Forms.WebBrowser webBrowser2;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.Timer timer1;
        internal System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
