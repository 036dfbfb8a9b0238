/*
 * Load resets the shared flags, then starts a 500 ms timer and the background worker. The worker
 * calls runConversion off the UI thread, while the timer polls globalVarRM and copies the current
 * file, folder and counts into the labels and bar. The two sides meet only through globalVarRM's
 * static fields. The form closes on a worker exception or when the timer sees boolClose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelneVio
{
    /// <summary>
    /// Runs the export chosen in globalVarRM.outputFormat off the UI thread and shows its progress.
    /// Pause and Stop set the flags that RMConversion checks; boolClose ends the form.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }

        private void FormProgress_Load(object sender, EventArgs e)
        {
            // The static flags outlive earlier exports, so a leftover boolClose of true would
            // close this form on the first tick.
            globalVarRM.boolStop = false;
            globalVarRM.boolPause = false;
            globalVarRM.boolClose = false;

            timer1.Start();
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs the RMConversion method of globalVarRM.outputFormat.
        /// </summary>
        public static void runConversion()
        {
            // A value that matches no case runs nothing, and the worker finishes without error.
            switch (globalVarRM.outputFormat)
            {
                case "PST": RMConversion.saveIntoOutlook(); break;
                case "EML": RMConversion.saveIntoEml(); break;
                case "MSG": RMConversion.saveIntoMsg(); break;
                case "MBOX": RMConversion.saveIntoMbox(); break;
                case "vCard": RMConversion.saveIntovCard(); break;
                case "vCal": RMConversion.saveIntovCal(); break;
                case "Office365": RMConversion.officeRestore(); break;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            runConversion();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A normal finish is reported by timer1_Tick through boolClose, not here.
            if (e.Error != null)
            {
                timer1.Stop();
                MessageBox.Show("Export failed: " + e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblFile.Text = globalVarRM.currentFile;
            lblFolder.Text = globalVarRM.currentFolder;
            lblCount.Text = globalVarRM.mailCount + " of " + globalVarRM.totalMail;
            // Setting Value above Maximum throws, so Maximum is set first and Value is clamped to
            // it; with totalMail 0, Maximum becomes 1 and Value 0.
            progressBar1.Maximum = Math.Max(globalVarRM.totalMail, 1);
            progressBar1.Value = Math.Min(globalVarRM.mailCount, progressBar1.Maximum);

            if (globalVarRM.boolClose == true)
            {
                timer1.Stop();
                MessageBox.Show("Export finished. The files are saved in " + globalVarRM.destPath, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Each click flips the flag the worker reads, and the button label names what the next
            // click will do.
            globalVarRM.boolPause = !globalVarRM.boolPause;
            btnPause.Text = globalVarRM.boolPause ? "Resume" : "Pause";
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            globalVarRM.boolStop = true;
            globalVarRM.boolPause = false;
        }
    }
}
