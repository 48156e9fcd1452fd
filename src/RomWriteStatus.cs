/*
 * Shows EEPROM write progress from the display control's state-change events. Once every line has
 * been written and the control stops, it closes, shows a completion message and restarts the ROM.
 * setDenkow must be called before the form closes, because FormClosing unsubscribes through that
 * field.
 */
using System;
using System.Windows.Forms;

namespace DenkowDisp1
{
    public partial class RomWriteStatus : Form
    {
        private AxDenkow4Lib.AxDenkow4 cDenkow;
        private bool bDone = false;

        public RomWriteStatus()
        {
            InitializeComponent();
            button1.Text = "中断";
        }

        public void msg(string fmt, params object[] objs)
        {
            tbStatus.Text = string.Format(fmt, objs);
        }

        public void setDenkow(AxDenkow4Lib.AxDenkow4 cDenkow)
        {
            this.cDenkow = cDenkow;
            cDenkow.DispStateChanged += new EventHandler(cDenkow_DispStateChanged);
        }

        private void cDenkow_DispStateChanged(object sender, EventArgs e)
        {
            if (cDenkow.IsRunning())
            {
                int n = (int)cDenkow.LineTotal;
                int i = (int)cDenkow.LineComplete;
                // Maximum is set before Value, so Value stays inside the bar's range.
                progressBar1.Maximum = n;
                progressBar1.Value = i;
                msg("{0}/{1}ライン書込み終了",i,n);
                if (n > 0 && i == n) bDone = true;
            } else {
                // Only a stop after all lines completed counts as success; an earlier stop leaves
                // the form open.
                if (bDone)
                {
                    Close();
                    MessageBox.Show("eepromへの書込みが完了しました。", "情報");
                    cDenkow.RomRestart();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cDenkow != null)
            {
                cDenkow.Cancel();
                Close();
            }
        }

        private void RomWriteStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            cDenkow.DispStateChanged -= new EventHandler(cDenkow_DispStateChanged);
        }
    }
}
