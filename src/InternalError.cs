/*
 * Shows a modal report for an unexpected exception. It combines a caller-supplied title with the
 * program name, version, OS version, exception message and stack trace. The static fields must be
 * assigned before show is called, since the Load handler reads them; a null home-page URL only
 * disables that button.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DenkowDisp1
{
    public partial class InternalError : Form
    {
        private Exception ex;
        private string sTitle;
        public static string ProgName;
        public static string Version;
        public static string HomePageUrl;

        public InternalError(Exception ex, String sTitle)
        {
            InitializeComponent();
            this.ex = ex;
            this.sTitle = sTitle;
        }

        public static void show(Exception ex)
        {
            InternalError ie = new InternalError(ex, "内部エラーが発生しました");
            // Blocks until the dialog closes, then disposes it, since ShowDialog leaves the form
            // alive.
            ie.ShowDialog();
            ie.Dispose();
        }

        public static void show(Exception ex, String sTitle)
        {
            InternalError ie = new InternalError(ex, sTitle);
            ie.ShowDialog();
            ie.Dispose();
        }

        private void InternalError_Load(object sender, EventArgs e)
        {
            this.Text = ProgName + " 内部エラー";

            string sMessage = "";
            sMessage += "ご迷惑をおかけいたします。\r\n";
            // The title is followed by a Japanese full stop, so it should be passed without one.
            sMessage += sTitle + "。\r\n";
            sMessage += "このエラーはプログラムの不具合が原因だと思われます。\r\n";
            sMessage += "この不具合は最新版では修正されている場合がありますので、\r\n";
            sMessage += "プログラムのホームページをご参照下さい。\r\n";
            lblMessage.Text = sMessage;

            string sInfo = "";
            sInfo += sTitle+"\r\n";
            sInfo += "\r\n";
            sInfo += "プログラム : "+ProgName+"\r\n";
            sInfo += "バージョン : "+Version+"\r\n";
            sInfo += "OS : "+Environment.OSVersion.VersionString+"\r\n";
            sInfo += "\r\n";
            sInfo += "エラー内容 :" + ex.Message + "\r\n";
            sInfo += "---- StackTrace ----\r\n";
            sInfo += ex.StackTrace;

            tbErrorInfo.Text = sInfo;
            // Collapses the selection to the start, so the report opens at its top with nothing
            // highlighted.
            tbErrorInfo.SelectionStart = 0;
            tbErrorInfo.SelectionLength = 0;
            if (HomePageUrl == null) btnHomePage.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnHomePage_Click(object sender, EventArgs e)
        {
            // Hands the URL to the shell, which opens it with the default handler, such as a
            // browser.
            Process.Start(HomePageUrl);
        }
    }
}
