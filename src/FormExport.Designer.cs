namespace SelneVio
{
    partial class FormExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbVcal = new System.Windows.Forms.RadioButton();
            this.rdbEml = new System.Windows.Forms.RadioButton();
            this.rdbMbox = new System.Windows.Forms.RadioButton();
            this.rdbVcf = new System.Windows.Forms.RadioButton();
            this.rdbMsg = new System.Windows.Forms.RadioButton();
            this.rdbPst = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lnklblSystmFlder = new System.Windows.Forms.LinkLabel();
            this.chkbSystm = new System.Windows.Forms.CheckBox();
            this.pnlPstOption = new System.Windows.Forms.Panel();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.lblSplit = new System.Windows.Forms.Label();
            this.chkbSplit = new System.Windows.Forms.CheckBox();
            this.pnlName = new System.Windows.Forms.Panel();
            this.chkbNaming = new System.Windows.Forms.CheckBox();
            this.cmbNameFormat = new System.Windows.Forms.ComboBox();
            this.pnlDateFilters = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkbDateFilters = new System.Windows.Forms.CheckBox();
            this.chkbSeparate = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblDestinatnPath = new System.Windows.Forms.Label();
            this.txtbDestPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlPstOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            this.pnlName.SuspendLayout();
            this.pnlDateFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(708, 33);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 80;
            this.pictureBox4.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbVcal);
            this.groupBox1.Controls.Add(this.rdbEml);
            this.groupBox1.Controls.Add(this.rdbMbox);
            this.groupBox1.Controls.Add(this.rdbVcf);
            this.groupBox1.Controls.Add(this.rdbMsg);
            this.groupBox1.Controls.Add(this.rdbPst);
            this.groupBox1.Font = new System.Drawing.Font("Candara", 12F);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(114)))), ((int)(((byte)(158)))));
            this.groupBox1.Location = new System.Drawing.Point(9, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(696, 144);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export As";
            // 
            // rdbVcal
            // 
            this.rdbVcal.AutoSize = true;
            this.rdbVcal.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbVcal.ForeColor = System.Drawing.Color.Black;
            this.rdbVcal.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbVcal.Location = new System.Drawing.Point(399, 103);
            this.rdbVcal.Name = "rdbVcal";
            this.rdbVcal.Size = new System.Drawing.Size(147, 22);
            this.rdbVcal.TabIndex = 5;
            this.rdbVcal.TabStop = true;
            this.rdbVcal.Text = "vCal (For Calendars)";
            this.rdbVcal.UseVisualStyleBackColor = true;
            this.rdbVcal.CheckedChanged += new System.EventHandler(this.rdbVcal_CheckedChanged);
            // 
            // rdbEml
            // 
            this.rdbEml.AutoSize = true;
            this.rdbEml.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbEml.ForeColor = System.Drawing.Color.Black;
            this.rdbEml.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbEml.Location = new System.Drawing.Point(399, 67);
            this.rdbEml.Name = "rdbEml";
            this.rdbEml.Size = new System.Drawing.Size(204, 22);
            this.rdbEml.TabIndex = 4;
            this.rdbEml.TabStop = true;
            this.rdbEml.Text = "EML (RFC822 single .eml file)";
            this.rdbEml.UseVisualStyleBackColor = true;
            this.rdbEml.CheckedChanged += new System.EventHandler(this.rdbEml_CheckedChanged);
            // 
            // rdbMbox
            // 
            this.rdbMbox.AutoSize = true;
            this.rdbMbox.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbMbox.ForeColor = System.Drawing.Color.Black;
            this.rdbMbox.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbMbox.Location = new System.Drawing.Point(399, 30);
            this.rdbMbox.Name = "rdbMbox";
            this.rdbMbox.Size = new System.Drawing.Size(256, 22);
            this.rdbMbox.TabIndex = 3;
            this.rdbMbox.TabStop = true;
            this.rdbMbox.Text = "MBOX (ThunderBird, Apple Mail, etc)";
            this.rdbMbox.UseVisualStyleBackColor = true;
            this.rdbMbox.CheckedChanged += new System.EventHandler(this.rdbMbox_CheckedChanged);
            // 
            // rdbVcf
            // 
            this.rdbVcf.AutoSize = true;
            this.rdbVcf.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbVcf.ForeColor = System.Drawing.Color.Black;
            this.rdbVcf.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbVcf.Location = new System.Drawing.Point(19, 103);
            this.rdbVcf.Name = "rdbVcf";
            this.rdbVcf.Size = new System.Drawing.Size(197, 22);
            this.rdbVcf.TabIndex = 2;
            this.rdbVcf.TabStop = true;
            this.rdbVcf.Text = "VCF (vCard file for Contacts)";
            this.rdbVcf.UseVisualStyleBackColor = true;
            this.rdbVcf.CheckedChanged += new System.EventHandler(this.rdbVcf_CheckedChanged);
            // 
            // rdbMsg
            // 
            this.rdbMsg.AutoSize = true;
            this.rdbMsg.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbMsg.ForeColor = System.Drawing.Color.Black;
            this.rdbMsg.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbMsg.Location = new System.Drawing.Point(19, 67);
            this.rdbMsg.Name = "rdbMsg";
            this.rdbMsg.Size = new System.Drawing.Size(321, 22);
            this.rdbMsg.TabIndex = 1;
            this.rdbMsg.TabStop = true;
            this.rdbMsg.Text = "MSG (Single Message .msg file for MS Outlook )";
            this.rdbMsg.UseVisualStyleBackColor = true;
            this.rdbMsg.CheckedChanged += new System.EventHandler(this.rdbMsg_CheckedChanged);
            // 
            // rdbPst
            // 
            this.rdbPst.AutoSize = true;
            this.rdbPst.Font = new System.Drawing.Font("Candara", 11.25F);
            this.rdbPst.ForeColor = System.Drawing.Color.Black;
            this.rdbPst.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rdbPst.Location = new System.Drawing.Point(19, 30);
            this.rdbPst.Name = "rdbPst";
            this.rdbPst.Size = new System.Drawing.Size(243, 22);
            this.rdbPst.TabIndex = 0;
            this.rdbPst.TabStop = true;
            this.rdbPst.Text = "PST (Export as MS outlook .pst file)";
            this.rdbPst.UseVisualStyleBackColor = true;
            this.rdbPst.CheckedChanged += new System.EventHandler(this.rdbPst_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lnklblSystmFlder);
            this.groupBox2.Controls.Add(this.chkbSystm);
            this.groupBox2.Controls.Add(this.pnlPstOption);
            this.groupBox2.Controls.Add(this.pnlName);
            this.groupBox2.Controls.Add(this.pnlDateFilters);
            this.groupBox2.Controls.Add(this.chkbSeparate);
            this.groupBox2.Font = new System.Drawing.Font("Candara", 12F);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(114)))), ((int)(((byte)(158)))));
            this.groupBox2.Location = new System.Drawing.Point(9, 195);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(696, 231);
            this.groupBox2.TabIndex = 82;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advance Settings";
            // 
            // lnklblSystmFlder
            // 
            this.lnklblSystmFlder.AutoSize = true;
            this.lnklblSystmFlder.Font = new System.Drawing.Font("Candara", 11.25F);
            this.lnklblSystmFlder.Location = new System.Drawing.Point(218, 197);
            this.lnklblSystmFlder.Name = "lnklblSystmFlder";
            this.lnklblSystmFlder.Size = new System.Drawing.Size(151, 18);
            this.lnklblSystmFlder.TabIndex = 75;
            this.lnklblSystmFlder.TabStop = true;
            this.lnklblSystmFlder.Text = "About System Folders ?";
            this.lnklblSystmFlder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblSystmFlder_LinkClicked);
            // 
            // chkbSystm
            // 
            this.chkbSystm.AutoSize = true;
            this.chkbSystm.Font = new System.Drawing.Font("Candara", 11.25F);
            this.chkbSystm.ForeColor = System.Drawing.Color.Black;
            this.chkbSystm.Location = new System.Drawing.Point(26, 196);
            this.chkbSystm.Name = "chkbSystm";
            this.chkbSystm.Size = new System.Drawing.Size(165, 22);
            this.chkbSystm.TabIndex = 74;
            this.chkbSystm.Text = "Ignore System Folders";
            this.chkbSystm.UseVisualStyleBackColor = true;
            // 
            // pnlPstOption
            // 
            this.pnlPstOption.Controls.Add(this.numSize);
            this.pnlPstOption.Controls.Add(this.cmbSize);
            this.pnlPstOption.Controls.Add(this.lblSplit);
            this.pnlPstOption.Controls.Add(this.chkbSplit);
            this.pnlPstOption.Location = new System.Drawing.Point(16, 25);
            this.pnlPstOption.Name = "pnlPstOption";
            this.pnlPstOption.Size = new System.Drawing.Size(354, 60);
            this.pnlPstOption.TabIndex = 75;
            // 
            // numSize
            // 
            this.numSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSize.Font = new System.Drawing.Font("Candara", 11.25F);
            this.numSize.Location = new System.Drawing.Point(131, 29);
            this.numSize.Name = "numSize";
            this.numSize.Size = new System.Drawing.Size(76, 26);
            this.numSize.TabIndex = 56;
            this.numSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // cmbSize
            // 
            this.cmbSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSize.Font = new System.Drawing.Font("Candara", 11.25F);
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.ItemHeight = 18;
            this.cmbSize.Items.AddRange(new object[] {
            "MB",
            "GB"});
            this.cmbSize.Location = new System.Drawing.Point(224, 29);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(61, 26);
            this.cmbSize.TabIndex = 55;
            this.cmbSize.Text = "MB";
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblSplit.Font = new System.Drawing.Font("Candara", 11.25F);
            this.lblSplit.ForeColor = System.Drawing.Color.Black;
            this.lblSplit.Location = new System.Drawing.Point(19, 33);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(94, 18);
            this.lblSplit.TabIndex = 31;
            this.lblSplit.Text = "Split file after:";
            // 
            // chkbSplit
            // 
            this.chkbSplit.AutoSize = true;
            this.chkbSplit.Font = new System.Drawing.Font("Candara", 11.25F);
            this.chkbSplit.ForeColor = System.Drawing.Color.Black;
            this.chkbSplit.Location = new System.Drawing.Point(6, 3);
            this.chkbSplit.Name = "chkbSplit";
            this.chkbSplit.Size = new System.Drawing.Size(167, 22);
            this.chkbSplit.TabIndex = 28;
            this.chkbSplit.Text = "Split option for PST file";
            this.chkbSplit.UseVisualStyleBackColor = true;
            this.chkbSplit.CheckedChanged += new System.EventHandler(this.chkbSplit_CheckedChanged);
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.chkbNaming);
            this.pnlName.Controls.Add(this.cmbNameFormat);
            this.pnlName.Location = new System.Drawing.Point(16, 25);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(534, 36);
            this.pnlName.TabIndex = 76;
            // 
            // chkbNaming
            // 
            this.chkbNaming.AutoSize = true;
            this.chkbNaming.Font = new System.Drawing.Font("Candara", 11.25F);
            this.chkbNaming.ForeColor = System.Drawing.Color.Black;
            this.chkbNaming.Location = new System.Drawing.Point(9, 7);
            this.chkbNaming.Name = "chkbNaming";
            this.chkbNaming.Size = new System.Drawing.Size(159, 22);
            this.chkbNaming.TabIndex = 77;
            this.chkbNaming.Text = "Naming Conventions:";
            this.chkbNaming.UseVisualStyleBackColor = true;
            this.chkbNaming.CheckedChanged += new System.EventHandler(this.chkbNaming_CheckedChanged);
            // 
            // cmbNameFormat
            // 
            this.cmbNameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNameFormat.Font = new System.Drawing.Font("Candara", 11.25F);
            this.cmbNameFormat.FormattingEnabled = true;
            this.cmbNameFormat.Location = new System.Drawing.Point(202, 6);
            this.cmbNameFormat.Name = "cmbNameFormat";
            this.cmbNameFormat.Size = new System.Drawing.Size(329, 26);
            this.cmbNameFormat.TabIndex = 48;
            // 
            // pnlDateFilters
            // 
            this.pnlDateFilters.Controls.Add(this.label9);
            this.pnlDateFilters.Controls.Add(this.label11);
            this.pnlDateFilters.Controls.Add(this.dtpFrom);
            this.pnlDateFilters.Controls.Add(this.dtpTo);
            this.pnlDateFilters.Controls.Add(this.chkbDateFilters);
            this.pnlDateFilters.Location = new System.Drawing.Point(22, 86);
            this.pnlDateFilters.Name = "pnlDateFilters";
            this.pnlDateFilters.Size = new System.Drawing.Size(464, 59);
            this.pnlDateFilters.TabIndex = 74;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Candara", 11.25F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(266, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 18);
            this.label9.TabIndex = 124;
            this.label9.Text = "       To -";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Candara", 11.25F);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
            this.label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Location = new System.Drawing.Point(30, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 18);
            this.label11.TabIndex = 123;
            this.label11.Text = "        From -";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CalendarFont = new System.Drawing.Font("Sitka Small", 11.25F);
            this.dtpFrom.Font = new System.Drawing.Font("Candara", 11.25F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(106, 31);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(125, 26);
            this.dtpFrom.TabIndex = 121;
            // 
            // dtpTo
            // 
            this.dtpTo.CalendarFont = new System.Drawing.Font("Sitka Small", 12F);
            this.dtpTo.Font = new System.Drawing.Font("Candara", 11.25F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(324, 30);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(125, 26);
            this.dtpTo.TabIndex = 122;
            // 
            // chkbDateFilters
            // 
            this.chkbDateFilters.AutoSize = true;
            this.chkbDateFilters.Font = new System.Drawing.Font("Candara", 11.25F);
            this.chkbDateFilters.ForeColor = System.Drawing.Color.Black;
            this.chkbDateFilters.Location = new System.Drawing.Point(3, 3);
            this.chkbDateFilters.Name = "chkbDateFilters";
            this.chkbDateFilters.Size = new System.Drawing.Size(135, 22);
            this.chkbDateFilters.TabIndex = 46;
            this.chkbDateFilters.Text = "Apply Date Filters";
            this.chkbDateFilters.UseVisualStyleBackColor = true;
            this.chkbDateFilters.CheckedChanged += new System.EventHandler(this.chkbDateFilters_CheckedChanged);
            // 
            // chkbSeparate
            // 
            this.chkbSeparate.AutoSize = true;
            this.chkbSeparate.Font = new System.Drawing.Font("Candara", 11.25F);
            this.chkbSeparate.ForeColor = System.Drawing.Color.Black;
            this.chkbSeparate.Location = new System.Drawing.Point(25, 155);
            this.chkbSeparate.Name = "chkbSeparate";
            this.chkbSeparate.Size = new System.Drawing.Size(281, 22);
            this.chkbSeparate.TabIndex = 27;
            this.chkbSeparate.Text = "Create Separate PST file for each OST file";
            this.chkbSeparate.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(81)))), ((int)(((byte)(114)))));
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Candara", 12F);
            this.btnExport.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExport.Location = new System.Drawing.Point(294, 484);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(127, 36);
            this.btnExport.TabIndex = 86;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblDestinatnPath
            // 
            this.lblDestinatnPath.AutoSize = true;
            this.lblDestinatnPath.Font = new System.Drawing.Font("Candara", 12F, System.Drawing.FontStyle.Bold);
            this.lblDestinatnPath.ForeColor = System.Drawing.Color.DimGray;
            this.lblDestinatnPath.Location = new System.Drawing.Point(12, 449);
            this.lblDestinatnPath.Name = "lblDestinatnPath";
            this.lblDestinatnPath.Size = new System.Drawing.Size(131, 19);
            this.lblDestinatnPath.TabIndex = 83;
            this.lblDestinatnPath.Text = "Destination Path :";
            // 
            // txtbDestPath
            // 
            this.txtbDestPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtbDestPath.Enabled = false;
            this.txtbDestPath.Font = new System.Drawing.Font("Candara", 11.25F);
            this.txtbDestPath.ForeColor = System.Drawing.Color.DarkGray;
            this.txtbDestPath.Location = new System.Drawing.Point(160, 447);
            this.txtbDestPath.Multiline = true;
            this.txtbDestPath.Name = "txtbDestPath";
            this.txtbDestPath.Size = new System.Drawing.Size(454, 25);
            this.txtbDestPath.TabIndex = 84;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(81)))), ((int)(((byte)(114)))));
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Candara", 12F);
            this.btnBrowse.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBrowse.Location = new System.Drawing.Point(620, 445);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(82, 27);
            this.btnBrowse.TabIndex = 85;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 536);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblDestinatnPath);
            this.Controls.Add(this.txtbDestPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox4);
            this.Font = new System.Drawing.Font("Candara", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Option";
            this.Load += new System.EventHandler(this.FormExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlPstOption.ResumeLayout(false);
            this.pnlPstOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlDateFilters.ResumeLayout(false);
            this.pnlDateFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbVcal;
        private System.Windows.Forms.RadioButton rdbEml;
        private System.Windows.Forms.RadioButton rdbMbox;
        private System.Windows.Forms.RadioButton rdbVcf;
        private System.Windows.Forms.RadioButton rdbMsg;
        private System.Windows.Forms.RadioButton rdbPst;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlPstOption;
        private System.Windows.Forms.NumericUpDown numSize;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.CheckBox chkbSplit;
        private System.Windows.Forms.CheckBox chkbSeparate;
        private System.Windows.Forms.Panel pnlDateFilters;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox chkbDateFilters;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.CheckBox chkbNaming;
        private System.Windows.Forms.ComboBox cmbNameFormat;
        private System.Windows.Forms.CheckBox chkbSystm;
        private System.Windows.Forms.LinkLabel lnklblSystmFlder;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblDestinatnPath;
        private System.Windows.Forms.TextBox txtbDestPath;
        private System.Windows.Forms.Button btnBrowse;
    }
}
