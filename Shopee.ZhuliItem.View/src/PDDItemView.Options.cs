/*
 * Handles UI events of the item editing form. These cover spec selection checks, bulk ticking of
 * the listing column in the spec grid, loading tab pages the first time they are opened, showing
 * or hiding panels for pre-sale, import and shipping-time options, and opening the local picture
 * folder. GetTranImg turns a source picture into two timestamped 600x600 files and records the
 * intermediate one in _imgList. RunWithSingleThread runs WriteBmp on a background STA thread and
 * waits until it stops; WriteBmp renders an HTML string in a WebBrowser control and saves it as a
 * bitmap. Two helpers convert between DateTime and Unix seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using DevExpress.XtraEditors.Repository;
using Renrafen.Tool.ComModule.Commom;
using System.Collections;
using DevExpress.Utils;
using System.Drawing.Imaging;

namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        /// <summary>
        /// 规格二选择处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSecondSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            //指定开启两种规格并且规格一跟规格二的选择一样
            if (this.rdbTwoSpec.Checked && this.cmbFirstSpec.SelectedValue == this.cmbSecondSpec.SelectedValue)
            {
                // The message appears only in two-spec mode. Resetting the second combo to its
                // first entry then undoes the duplicate choice.
                XtraMessageBox.Show("规格一与规格二不能选择同一规格");
                this.cmbSecondSpec.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 全选操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkbUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each grid row's cell is found by the column name "是否上架", so renaming that column
            // makes this lookup throw.
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                //选中
                row.Cells["是否上架"].Value = true;
            }
        }
        /// <summary>
        /// 全不选操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkbDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This is the same per-row loop as select-all, but it clears the cell instead of
            // setting it.
            foreach (DataGridViewRow row in dgvSellPro.Rows)
            {
                //取消选中
                row.Cells["是否上架"].Value = false;
            }
        }
      
        /// <summary>
        /// 生成图片
        /// </summary>
        /// <param name="oldImgPath">原图路径</param>
        /// <returns></returns>
        private string GetTranImg(string oldImgPath)
        {
            // The default folder is downloadPic under the application directory. A non-empty
            // _item.picPath replaces it and gets a backslash appended, so picPath is used without
            // a trailing separator.
            string path = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + @"downloadPic\";
            if (!string.IsNullOrEmpty(_item.picPath))
            {
                path = _item.picPath + "\\";
            }
            // The name is a millisecond timestamp (FFF drops trailing zeros) plus six characters
            // from MakePassword. Two calls in the same millisecond still get distinct names when
            // those characters differ.
            string randStr = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
            string transImgPath = path + randStr + "trans.jpg";     //裁剪后的图片存放
            string resultImgPath = path +  randStr + "result.jpg";     //后期调整后的图片存放路径

            // The order matters. MakeThumbnail first writes a scaled copy to transImgPath using
            // 600x600, a 1024*100 size argument and mode "H". _changePicSize then reads that copy
            // and fits it into resultImgPath.
            Renrafen.Tool.ComModule.Commom.ImageOperator image = new ImageOperator();
            //先生成获得比例的图片
            image.MakeThumbnail(oldImgPath, transImgPath, 600, 600, 1024 * 100, "H");
            //再调整为指定大小的图片
            _changePicSize.ChangePicSizeRectangle(600, 600, transImgPath, resultImgPath);

            // Only the intermediate file goes into _imgList, once per path. The result path goes
            // back to the caller instead.
            if (!_imgList.Contains(transImgPath))
            {
                _imgList.Add(transImgPath);
            }

            return resultImgPath;
        }

        /// <summary>
        /// 以单线程的方式执行带参数的方法
        /// </summary>
        /// <param name="parm"></param>
        public void RunWithSingleThread(object parm)
        {
            // WebBrowser is an ActiveX control and needs an STA thread, so the apartment is set
            // before Start. IsBackground keeps this thread from holding the process open.
            ParameterizedThreadStart method = new ParameterizedThreadStart(WriteBmp);
            Thread thread = new Thread(method);
            thread.IsBackground = true;
            thread.ApartmentState = ApartmentState.STA; // Set the thread to STA

            thread.Start(parm);
            // The loop polls every 200 ms until the thread state includes Stopped. The caller is
            // blocked for the whole render, including every retry inside WriteBmp.
            while ((thread.ThreadState & ThreadState.Stopped) == 0)
                Thread.Sleep(200);
        }

        /// <summary>
        /// 将html生成bmp 1->存放bmp文件的路径 2--> html文本
        /// </summary>
        /// <param name="parms"></param>
        public void WriteBmp(object parms)
        {
            // This one-argument overload matches ParameterizedThreadStart and starts the retry
            // counter at 0.
            WriteBmp(parms, 0);
        }

        /// <summary>
        /// 将html生成bmp 参数分为4类 1->存放bmp文件的路径 2--> html文本 3--> 宽度 4--> 高度
        /// </summary>
        /// <param name="parms"></param>
        public void WriteBmp(object parms, int time)
        {
            System.Windows.Forms.WebBrowser bw = null; 
            Bitmap btm = null;
            try
            {
                // parms must be an IList<string> holding the bitmap path and the HTML. An optional
                // third item gives the width, or a third and fourth give width and height.
                IList<string> parameters = parms as IList<string>;
                int width = 0;
                int height = 0;
                #region 验证参数类型
                // With 4 items, width and height are read here. With 3, control falls through and
                // the width is applied later. With 2, the block is skipped. A null list or any
                // other count returns without output.
                if (parameters == null || parameters.Count != 2)
                {
                    if (parameters != null && parameters.Count == 4)
                    {
                        width = DataConvert.ToInt(parameters[2]);
                        height = DataConvert.ToInt(parameters[3]);
                    }
                    else if (parameters == null || parameters.Count != 3)
                    {
                        return;
                    }
                }
                #endregion

                string path = parameters[0];
                string content = parameters[1];

                // The HTML is written into the blank document and also assigned as DocumentText.
                // In the three-item form the control width is set before layout, so the measured
                // height follows that width.
                bw = new System.Windows.Forms.WebBrowser();
                bw.Navigate("about:blank");
                bw.Document.Write(content);
                bw.DocumentText = content;
                if (parameters.Count == 3)
                {
                    bw.Width = DataConvert.ToInt(parameters[2]);
                }
                bw.ScrollBarsEnabled = false;

                #region 验证加载完成
                // DoEvents pumps messages on this thread so navigation can reach Complete. The
                // loop has no timeout.
                while (bw.ReadyState != System.Windows.Forms.WebBrowserReadyState.Complete)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                #endregion
                Rectangle bounds = new Rectangle();

                #region 验证文档对象大小
                // The body's scrollWidth and scrollHeight are read up to three times while the
                // width is 250 px or less. The pauses are 0+1000 ms, then 1000 ms, then 2000 ms,
                // up to 4 s in total.
                int i = 0;  //重试次数
                while (i < 3 && bounds.Width <= 250)
                {
                    Thread.Sleep(i * 1000);
                    if (i == 0)
                    {
                        Thread.Sleep(1000);
                    }
                    i++;

                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(bw.Document.Body.GetAttribute("scrollWidth")),
                        int.Parse(bw.Document.Body.GetAttribute("scrollHeight"))));
                }
                #endregion

                #region 补充行
                // If the width is still 250 px or less after three tries, a fresh WebBrowser is
                // loaded with the same HTML. It is measured once after two 500 ms pauses.
                if (bounds.Width <= 250)
                {
                    bw = new System.Windows.Forms.WebBrowser();
                    bw.Navigate("about:blank");
                    bw.Document.Write(content);
                    Thread.Sleep(500);
                    bw.DocumentText = content;
                    Thread.Sleep(500);

                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(bw.Document.Body.GetAttribute("scrollWidth")),
                        int.Parse(bw.Document.Body.GetAttribute("scrollHeight"))));
                }
                #endregion

                try
                {
                    // For 2 or 3 items, the bitmap and control take the measured size. For 4 items
                    // they take the given width and height, but DrawToBitmap below still uses the
                    // measured bounds rectangle.
                    if (parameters.Count == 2 || parameters.Count == 3)
                    {
                        btm = new Bitmap(bounds.Width, bounds.Height);

                        bw.Width = bounds.Width;
                        bw.Height = bounds.Height;
                    }
                    else if (parameters.Count == 4)
                    {
                        btm = new Bitmap(width, height);

                        bw.Width = width;
                        bw.Height = height;
                    }

                    // The empty catch below swallows errors from sizing, drawing or saving. Only
                    // failures earlier in the method reach the outer handler and its retry.
                    bw.DrawToBitmap(btm, bounds);
                    btm.Save(path);
                }
                catch
                {
                }
                finally
                {
                    bw.Dispose();
                    if (btm != null)
                    {
                        btm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                if (bw != null)
                {
                    bw.Dispose();
                }
                if (btm != null)
                {
                    btm.Dispose();
                }
                Log.WriteLog(ex);
                // The exception is logged and the whole render is repeated with time+1 while time
                // is under 3, giving at most four attempts (0 to 3).
                if (time < 3)
                {
                    WriteBmp(parms, time + 1);
                }
                return;
            }
            finally
            {
                if (bw != null)
                {
                    bw.Dispose();
                }
                if (btm != null)
                {
                    btm.Dispose();
                }
            }
        }

        /// <summary>
        /// tab控件执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tc = sender as TabControl;
            if (tc != null)
            {
                //选中第三页 加载规格
                if (tc.SelectedTab.Text == "规格与库存" && !isInitSellpro)
                {
                    // Tabs are matched by their caption text. The spec and image pages are loaded
                    // once because their flags are set right after loading. This handler leaves
                    // isInitProperty unchanged after calling initProperty.
                    initSellPro();
                    isInitSellpro = true;
                }

                //选中第一页 加载商品属性
                if (tc.SelectedTab.Text == "商品属性" && !isInitProperty)
                {
                    initProperty();
                }

                //选中第四页 加载图片
                if (tc.SelectedTab.Text == "图片管理" && !isInitImg)
                {
                    initImg();
                    isInitImg = true;
                }
            }
        }

        /// <summary>
        /// When pre-sale is checked, the panel is shown and dateTimePicker1 is reset to the current
        /// time; unchecking only hides the panel.
        /// </summary>
        private void ckbis_pre_sale_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbis_pre_sale.Checked)
            {
                panelis_pre_sale.Visible = true;
                dateTimePicker1.Value = DateTime.Now;
            }
            else
            {
                panelis_pre_sale.Visible = false;
            }
        }

        /// <summary>
        /// Convert.ToInt64 rounds the fractional seconds to the nearest whole second rather than
        /// truncating, with halves going to the even value.
        /// </summary>
        private string ConvertDateTimeInt(DateTime time)
        {
            if (DateTime.MinValue == time)
            {
                return "";
            }
            // The time is taken in UTC from the UTC epoch, so one day after the epoch gives
            // "86400". DateTime.MinValue gives an empty string.
            DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            long timeStamp = Convert.ToInt64((time.ToUniversalTime() - startTime).TotalSeconds);
            return timeStamp.ToString();
        }

        private DateTime GetDateTime(string timeStamp)
        {
            DateTime dtStart = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Appending seven zeros multiplies the seconds by 10^7 to get 100 ns ticks. For
            // example, "86400" becomes 864000000000 ticks, one day after the epoch, and the result
            // is converted to local time. Non-numeric input throws from long.Parse.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow).ToLocalTime();
        }

        private void rdbNormal_CheckedChanged(object sender, EventArgs e)
        {
            // Normal hides the country panel. Import shows it and passes the id of the Bean
            // selected in cmbShop to initCountry.
            if (this.rdbNormal.Checked)
            {
                this.panelCountry.Visible = false;
            }
              
            else if (this.rdbImport.Checked)
            {
                this.panelCountry.Visible = true;
                Bean bean = cmbShop.SelectedItem as Bean;
                if (bean != null)
                {
                    initCountry(DataConvert.ToInt(bean.Value));
                }
            }
                
        }

        /// <summary>
        /// This body is identical to rdbNormal_CheckedChanged, so either radio's event gives the
        /// same panel state.
        /// </summary>
        private void rdbImport_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbNormal.Checked)
            {
                this.panelCountry.Visible = false;
            }

            else if (this.rdbImport.Checked)
            {
                this.panelCountry.Visible = true;
                Bean bean = cmbShop.SelectedItem as Bean;
                if (bean != null)
                {
                    initCountry(DataConvert.ToInt(bean.Value));
                }
            }
        }

        private void initCountry(int shopId)
        {

        }

        private void rdb48H_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the 48H option hides the day-count box and its hint.
            this.txtDays.Visible = false;
            this.txtDaysTip.Visible = false;
        }

        private void rdb24H_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDays.Visible = true;
            this.txtDaysTip.Visible = true;

            // The hint is "(5-10天)" when ShopType is 2 or more, or when ShopType is below 2 and
            // SiteNo equals TaiWan. Any other site with ShopType below 2 gets "(7-30天)".
            if (this.ShopType < 2)
            {
                if (this.SiteNo == TaiWan)
                {
                    this.txtDaysTip.Text = "(5-10天)";
                }
                else
                {
                    this.txtDaysTip.Text = "(7-30天)";
                }
            }
            else
            {
                this.txtDaysTip.Text = "(5-10天)";
            }
        }

        private void ckbIsFolt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnOpenFilePath_Click(object sender, EventArgs e)
        {
            // Hd_thumb_url is used by default. Thumb_url replaces it when it contains
            // "downloadPic", which is the local download folder name used by GetTranImg.
            string strPath = _item.Hd_thumb_url;
            if (!string.IsNullOrEmpty(_item.Thumb_url) && _item.Thumb_url.Contains("downloadPic"))
            {
                strPath = _item.Thumb_url;
            }

            if (!string.IsNullOrEmpty(strPath))
            {
                // Everything before the last backslash is opened with Process.Start, which shows
                // that folder in the shell. A path with no backslash, or one only at position 0,
                // gets the format message instead.
                int pos = strPath.LastIndexOf("\\");
                if (pos > 0)
                {
                    System.Diagnostics.Process.Start(strPath.Substring(0, pos));
                }
                else 
                {
                    XtraMessageBox.Show("此商品链接格式不对");
                }

            }
            else
            {
                XtraMessageBox.Show("未下载图片,可在[抓取设置]勾选[下载图片到本地],再抓取商品即可");
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose; the
            // base form then releases its own handles.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
