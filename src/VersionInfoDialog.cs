/*
 * Fills the dialog on load with the program's version from Ver.text and with the control and
 * firmware versions read from the passed AxDenkow4 control. The firmware button runs ComTest with
 * ThrowError turned off. It refreshes the firmware text on success and shows the control's
 * ErrorMessage otherwise.
 */
using System;
using System.Windows.Forms;

namespace DenkowDisp1
{
    public partial class VersionInfoDialog : Form
    {
        private AxDenkow4Lib.AxDenkow4 cDenkow;

        public VersionInfoDialog(AxDenkow4Lib.AxDenkow4 c)
        {
            InitializeComponent();
            cDenkow = c;
        }

        private void VersionInfoDialog_Load(object sender, EventArgs e)
        {
            tbAppVer.Text = Ver.text;
            tbOcxVer.Text = cDenkow.Version;
            tbFirmVer.Text = cDenkow.FirmwareVersion;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFirmware_Click(object sender, EventArgs e)
        {
            cDenkow.ThrowError = false;
            if (cDenkow.ComTest())
                tbFirmVer.Text = cDenkow.FirmwareVersion;
            else
            {
                MessageBox.Show(cDenkow.ErrorMessage, "エラー");
            }
        }
    }
}
