using System;
using System.Windows.Forms;

namespace WiegandSetting
{
    public partial class frmUpdateFirmware : Form
    {
        public frmUpdateFirmware()
        {
            InitializeComponent();
        }
    }
}
