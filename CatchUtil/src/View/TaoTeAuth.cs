/*
 * Shows a QR code for app-scan authorization and saves the confirmed result to taoteAuth.txt
 * beside the executable. The constructor picks a bid, either the saved one or a new one, and
 * fetches a QR image URL and a code for it. The button checks that bid and code. The link fetches
 * a fresh image and code for the same bid. CreateForm hands out one shared instance until it is
 * closed or disposed.
 */
using DevExpress.XtraEditors;
using CatchUtil;
using CatchUtil.RenrafenAPI;
using CatchUtil.Entity;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Web;

namespace CatchUtil.View
{
    public partial class TaoTeAuth : XtraForm
    {
        private string _bId;
        /// <summary>
        /// Set by the latest QR request. It stays null if every request failed, and the check then
        /// sends null.
        /// </summary>
        private string _code;
        private TaoTeAuth()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            var localFileName = System.Windows.Forms.Application.StartupPath + "\\taoteAuth.txt";
            if (File.Exists(localFileName))
            {
                var readAllText = File.ReadAllText(localFileName);
                if (!string.IsNullOrEmpty(readAllText))
                {
                    // This template gives DeserializeAnonymousType its shape. If parsing throws,
                    // the empty template remains and _bId stays null.
                    var dataInfo = new { taoteId = "", nick = "", bid = "" };
                    try
                    {
                        dataInfo = JsonConvert.DeserializeAnonymousType(readAllText, dataInfo);
                    }
                    catch (Exception)
                    {
                    }
                    // The saved bid is reused only when the file also has a nonempty taoteId.
                    if (dataInfo!=null &&!string.IsNullOrEmpty(dataInfo.taoteId))
                    {
                        _bId = dataInfo.bid;
                    }
                }
            }
                        
            if (string.IsNullOrEmpty(_bId))
            {
                // A new GUID without dashes: 32 hex characters.
                _bId = Guid.NewGuid().ToString().Replace("-", "");
            }
            var taoteAuth = PublicAPI.GetTaoteAuthByAssembly(_bId, EnumFun.sdk, "CatchUtil.RENRAFEN");
            if (taoteAuth != null && taoteAuth.code == 0 && taoteAuth.data != null)
            {
                PictureBox_Qr.ImageLocation = taoteAuth.data.authUrl;
                _code = taoteAuth.data.code;
            }
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The check must send the same bid the code was issued for.
            var taoteAuth = PublicAPI.GetTaoteAuthCheckByAssembly(_bId, _code, EnumFun.sdk, "CatchUtil.RENRAFEN");
            if (taoteAuth != null && taoteAuth.code == 0 && taoteAuth.data != null)
            {
                // Overwrites the file; the next constructor reads its taoteId and bid fields.
                File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\taoteAuth.txt", JsonConvert.SerializeObject(taoteAuth.data));
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                XtraMessageBox.Show("请扫码授权（或验证码过期，点击“再次生成按钮”重新生成授权）");
            }
            return;
        }
        static TaoTeAuth formView;
        public static TaoTeAuth CreateForm()
        {
            if (formView == null || formView.IsDisposed)
            {
                formView = new TaoTeAuth();
            }
            return formView;
        }

        private void TaoTeAuth_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the shared instance makes the next CreateForm build a new form.
            formView = null;
        }

        private void linkLabelRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var taoteAuth = PublicAPI.GetTaoteAuthByAssembly(_bId, EnumFun.sdk, "CatchUtil.RENRAFEN");
            if (taoteAuth != null && taoteAuth.code == 0 && taoteAuth.data != null)
            {
                PictureBox_Qr.ImageLocation = taoteAuth.data.authUrl;
                _code = taoteAuth.data.code;
                XtraMessageBox.Show("授权二维码已重新生成,请使用淘特者扫码授权");
            }
            else
            {
                // A null response shows no message at all.
                if (taoteAuth != null)
                    XtraMessageBox.Show("授权二维码重新生成失败");
            }

        }

    }
}
