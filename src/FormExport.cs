/*
 * Collects export settings from the user, writes them into globalVarRM fields, then hides itself
 * and opens FormProgress. Each format radio button's handler shows either the PST split panel or
 * the naming panel, which sit at the same spot in the designer layout. It also resets the
 * dependent checkboxes and records a format string. The checkbox handlers only toggle the controls
 * they govern, while btnExport_Click checks the destination and naming choice before copying every
 * option across. The format strings written by the radio handlers must match the literals
 * btnExport_Click compares against exactly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelneVio
{
    public partial class FormExport : Form
    {
        public FormExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with the PST panel shown and every dependent input disabled. Index 0 of the
        /// naming list is a placeholder that btnExport_Click treats as no choice made.
        /// </summary>
        private void FormExport_Load(object sender, EventArgs e)
        {
            pnlName.Visible = false;
            cmbNameFormat.Enabled = false;
            numSize.Enabled = false;
            cmbSize.Enabled = false;
            dtpFrom.Enabled = false;
            dtpTo.Enabled = false;

            cmbNameFormat.Items.Add("Please select File Naming options...");
            cmbNameFormat.Items.Add("Subject");
            cmbNameFormat.Items.Add("Subject + Date(DD - MM - YYYY)");
            cmbNameFormat.Items.Add("From + Subject + Date(YYYY - MM - DD)");
            cmbNameFormat.Items.Add("Date(DD - MM - YYYY) + From + Subject");
            cmbNameFormat.Items.Add("Date(YYYY - MM - DD) + From + Subject");
            cmbNameFormat.Items.Add("Date(MM - DD - YYYY) + From + Subject");
            cmbNameFormat.Items.Add("Date(YYYY - MM - DD) + Subject");
            

            cmbNameFormat.SelectedIndex = 0;
            cmbNameFormat.Enabled = false;
        }

        /// <summary>
        /// Split size and unit can be edited only while splitting is checked. rdbPst unchecks the
        /// box, which runs this handler and disables them again.
        /// </summary>
        private void chkbSplit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbSplit.Checked == true)
            {
                cmbSize.Enabled = true;
                numSize.Enabled = true;
            }
            else
            {
                cmbSize.Enabled = false;
                numSize.Enabled = false;
            }
        }

        private void chkbDateFilters_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbDateFilters.Checked == true)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
            else
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        /// <summary>
        /// Both branches reset the list to the placeholder, so unchecking naming always leaves
        /// index 0 selected, and btnExport_Click then stores that placeholder text as nameformat.
        /// </summary>
        private void chkbNaming_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbNaming.Checked == true)
            {
                cmbNameFormat.SelectedIndex = 0;
                cmbNameFormat.Enabled = true;
            }
            else
            {
                cmbNameFormat.SelectedIndex = 0;
                cmbNameFormat.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires on the button being cleared as well as on the one being set, so the
        /// Checked test lets only the newly chosen format act. Clearing chkbNaming and
        /// chkbDateFilters here runs their handlers, which reset the name list and disable the date
        /// pickers.
        /// </summary>
        private void rdbMsg_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMsg.Checked == true)
            {
                pnlPstOption.Visible = false;
                pnlName.Visible = true;
                chkbNaming.Enabled = true;
                chkbNaming.Checked = false;
                chkbDateFilters.Enabled = true;
                chkbDateFilters.Checked = false;
                chkbSeparate.Checked = false;
                chkbSeparate.Enabled = false;
                globalVarRM.outputFormat = "MSG";
            }
        }

        private void rdbPst_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPst.Checked == true)
            {
                pnlName.Visible = false;
                pnlPstOption.Visible = true;
                chkbSplit.Checked = false;
                chkbDateFilters.Enabled = true;
                chkbDateFilters.Checked = false;
                chkbSeparate.Checked = false;
                chkbSeparate.Enabled = true;
                globalVarRM.outputFormat = "PST";
            }
        }

        private void rdbEml_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbEml.Checked == true)
            {
                pnlPstOption.Visible = false;
                pnlName.Visible = true;
                chkbNaming.Enabled = true;
                chkbNaming.Checked = false;
                chkbDateFilters.Enabled = true;
                chkbDateFilters.Checked = false;
                chkbSeparate.Checked = false;
                chkbSeparate.Enabled = false;
                globalVarRM.outputFormat = "EML";
            }
        }

        /// <summary>
        /// Shows the naming panel but keeps naming disabled, which matches btnExport_Click skipping
        /// the naming check for MBOX.
        /// </summary>
        private void rdbMbox_CheckedChanged(object sender, EventArgs e)
        {
            pnlPstOption.Visible = false;
            pnlName.Visible = true;
            chkbNaming.Enabled = false;
            chkbNaming.Checked = false;
            chkbDateFilters.Enabled = true;
            chkbDateFilters.Checked = false;
            chkbSeparate.Checked = false;
            chkbSeparate.Enabled = false;
            globalVarRM.outputFormat = "MBOX";
        }

        /// <summary>
        /// Contact output turns off both naming and date filtering, and unchecking them runs their
        /// handlers so the combo and pickers end up disabled.
        /// </summary>
        private void rdbVcf_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbVcf.Checked == true)
            {
                pnlPstOption.Visible = false;
                pnlName.Visible = true;
                chkbNaming.Enabled = false;
                chkbNaming.Checked = false;
                chkbDateFilters.Enabled = false;
                chkbDateFilters.Checked = false;
                chkbSeparate.Checked = false;
                chkbSeparate.Enabled = false;
                globalVarRM.outputFormat = "vCard";
            }
        }

        private void rdbVcal_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbVcal.Checked == true)
            {
                pnlPstOption.Visible = false;
                pnlName.Visible = true;
                chkbNaming.Enabled = false;
                chkbNaming.Checked = false;
                chkbDateFilters.Enabled = false;
                chkbDateFilters.Checked = false;
                chkbSeparate.Checked = false;
                chkbSeparate.Enabled = false;
                globalVarRM.outputFormat = "vCal";
            }
        }

        /// <summary>
        /// txtbDestPath is disabled in the designer, so this dialog is the only way to fill it.
        /// Cancelling leaves the previous path unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fldbrws = new FolderBrowserDialog();
            fldbrws.Description = Application.ProductName + " - Select Folder";
            DialogResult result = fldbrws.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtbDestPath.Text = fldbrws.SelectedPath;
            }
            fldbrws.Dispose();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty path stops the export here, with nothing written to globalVarRM.
            if (txtbDestPath.Text == "")
            {
                MessageBox.Show("Please select the Destination Path", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                globalVarRM.destPath = txtbDestPath.Text;

                // Only MSG and EML reach the naming check. If naming is checked and the
                // placeholder is still selected, the user is told and the method returns before
                // any later option is stored, though destPath has already been set.
                if (globalVarRM.outputFormat != "PST")
                {
                    if (globalVarRM.outputFormat != "MBOX" && globalVarRM.outputFormat != "vCard" && globalVarRM.outputFormat != "vCal")
                    {
                        if (chkbNaming.Checked == true)
                        {
                            if (cmbNameFormat.SelectedIndex == 0)
                            {
                                MessageBox.Show("Please select the Nameing Convension", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        globalVarRM.nameformat = cmbNameFormat.Text;
                    }
                }

                // Each flag is set to false first, so an unchecked box always stores false
                // whatever the field held before.
                globalVarRM.splitPst = false;
                if (chkbSplit.Checked == true)
                {
                    globalVarRM.splitPst = true;
                    // Builds the size as value, a space, then the unit text, so the designer
                    // defaults give 100 MB.
                    globalVarRM.splitSize = numSize.Value + " " + cmbSize.Text;
                }

                globalVarRM.separatePst = false;
                if (chkbSeparate.Checked == true)
                {
                    globalVarRM.separatePst = true;
                }

                globalVarRM.dateFilter = false;
                if (chkbDateFilters.Checked == true)
                {
                    globalVarRM.dateFilter = true;
                    globalVarRM.dateFrom = dtpFrom.Value;
                    // The upper bound is one day after the picked value, keeping its time of day:
                    // picking 10 March stores 11 March.
                    globalVarRM.dateTo = dtpTo.Value.AddDays(1);
                }

                globalVarRM.skipFolder = false;
                if (chkbSystm.Checked == true)
                {
                    globalVarRM.skipFolder = true;
                }

                // The dialog is hidden rather than closed, and every setting is assigned before
                // FormProgress is constructed and shown modeless, topmost and off the taskbar.
                this.Hide();
                FormProgress fprog = new FormProgress();
                fprog.TopMost = true;
                fprog.ShowInTaskbar = false;
                fprog.Show();
            }
        }

        /// <summary>
        /// Opens FormSystemFolder modally and leaves chkbSystm untouched.
        /// </summary>
        private void lnklblSystmFlder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormSystemFolder fsys = new FormSystemFolder();
            fsys.ShowDialog();
            fsys.Dispose();
        }
    }
}
