using System;
using System.Windows.Forms;

namespace SelneVio
{
    /// <summary>
    /// Says what system folders are; opened from "About System Folders ?" in FormExport.
    /// </summary>
    public partial class FormSystemFolder : Form
    {
        public FormSystemFolder()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
