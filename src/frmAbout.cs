/*
 * Shows a small dialog with the program's product name and version, filling its texts from the
 * form's resources; OK closes it.
 */
using System;
using System.Windows.Forms;

namespace WiegandSetting
{
    public partial class frmAbout : Form
    {
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));

        public frmAbout()
        {
            InitializeComponent();
            this.Text = resources.GetString("frmAbout");
            btnOK.Text = resources.GetString("btnOK");
            lblProductName.Text = Application.ProductName;
            // The resource string is a format whose {0} receives Application.ProductVersion.
            lblVersion.Text = String.Format(resources.GetString("lblVersion"), Application.ProductVersion);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
