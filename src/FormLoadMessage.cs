using System;
using System.Windows.Forms;

namespace SelneVio
{
    /// <summary>
    /// Shown while a folder listing runs: the listing sets the progress and the number of items found.
    /// </summary>
    public partial class FormLoadMessage : Form
    {
        public FormLoadMessage()
        {
            InitializeComponent();
        }
    }
}
