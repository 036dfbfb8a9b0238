/*
 * Checks both boxes, opens an EWS client from the mailboxUrl setting and the typed credentials,
 * and only when that call succeeds stores the client and the Office365 format in globalVarRM
 * before handing control to a new FormProgress.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange.WebService;
using SelneVio.Properties;

namespace SelneVio
{
    /// <summary>
    /// Signs in to the mailbox at the mailboxUrl setting, then shows FormProgress, which uploads the
    /// checked folders (globalVarRM.folderlist) through officeRestore.
    /// </summary>
    public partial class FormOfficeLogin : Form
    {
        public FormOfficeLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtbUser.Text == "" || txtbPassword.Text == "")
            {
                MessageBox.Show("Please enter the User Name and Password", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                // If this throws, the handler returns before outputFormat changes and the form
                // stays open for another try.
                globalVarRM.iewClient = EWSClient.GetEWSClient(Settings.Default.mailboxUrl, txtbUser.Text, txtbPassword.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Login failed: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Must be set before FormProgress is shown, because its Load starts the worker that
            // switches on this value.
            globalVarRM.outputFormat = "Office365";

            this.Hide();
            FormProgress fprog = new FormProgress();
            fprog.TopMost = true;
            fprog.ShowInTaskbar = false;
            fprog.Show();
        }
    }
}
