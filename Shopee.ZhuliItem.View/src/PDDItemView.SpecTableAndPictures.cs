/*
 * Keeps the SKU grid dgvSellPro in step with the spec-value boxes, and handles the clicks on the
 * item's picture blocks. InitSpecCmb fills both spec-name combos and then applies the spec-mode
 * visibility. InitDGV builds the grid columns once and then calls txb_TextChanged, which rebuilds
 * the rows from the boxes in flpFirstSpec and flpSecondSpec. Adding a box, removing a box or
 * editing a box's text all lead back to txb_TextChanged. Each picture handler first walks up from
 * the clicked control to its PicControl, then deletes, previews, reorders, replaces or translates
 * that picture. During translation, the picture's Tag holds the path of the image that was
 * replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        #region 规格

        /// <summary>
        /// 规格名下拉框：与 initSellPro 同一份规格名列表
        /// </summary>
        private void InitSpecCmb()
        {
            // Spec names come from the comma-separated system config value, and the built-in list
            // is used only when that value is missing or empty.
            string strVal = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
            if (string.IsNullOrEmpty(strVal))
            {
                strVal = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
            }
            // A fresh list is built for each combo, because binding both combos to one list object
            // would give them one CurrencyManager and their selections would move together.
            foreach (ComboBox cmb in new ComboBox[] { cmbFirstSpec, cmbSecondSpec })
            {
                object selected = cmb.SelectedValue;
                IList<Bean> list = new List<Bean>();
                foreach (string str in strVal.Split(','))
                {
                    list.Add(new Bean(str, str));
                }
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                cmb.DataSource = list;
                // Setting DataSource resets the selection, so the value chosen before the refill
                // is put back.
                if (selected != null) cmb.SelectedValue = selected;
            }
            // Called with null arguments so that column and panel visibility match the radio
            // buttons after the refill.
            rdbSpec_CheckedChanged(null, null);
        }

        /// <summary>
        /// 规格表的列（列名即各处读写单元格所用的名字），再按规格框生成行
        /// </summary>
        private void InitDGV()
        {
            // Columns are added only on the first call; later calls only refresh the 规格二
            // visibility and the rows.
            if (dgvSellPro.Columns.Count == 0)
            {
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "规格一", HeaderText = "规格一", ReadOnly = true });
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "规格二", HeaderText = "规格二", ReadOnly = true });
                DataGridViewImageColumn colImg = new DataGridViewImageColumn { Name = "sku图", HeaderText = "sku图", Width = 50, ImageLayout = DataGridViewImageCellLayout.Zoom };
                // A null NullValue makes an empty image cell show blank instead of the grid's
                // default placeholder image.
                colImg.DefaultCellStyle.NullValue = null;
                dgvSellPro.Columns.Add(colImg);
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "原价(CNY)", HeaderText = "原价(CNY)" });
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = DiscountPriceNameOld, HeaderText = DiscountPriceNameOld, ReadOnly = true });
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "团购价", HeaderText = "团购价", Visible = false });
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "库存", HeaderText = "库存" });
                dgvSellPro.Columns.Add(new DataGridViewTextBoxColumn { Name = "商家编码", HeaderText = "商家编码" });
                dgvSellPro.Columns.Add(new DataGridViewCheckBoxColumn { Name = "是否上架", HeaderText = "是否上架" });
            }
            dgvSellPro.Columns["规格二"].Visible = rdbTwoSpec.Checked;
            // Builds the rows for the current spec values right after the columns exist.
            txb_TextChanged(null, null);
        }

        /// <summary>
        /// 取规格框中的值（第0个控件是规格名下拉框）
        /// </summary>
        private List<string> GetSpecValues(FlowLayoutPanel flp)
        {
            List<string> list = new List<string>();
            // The loop starts at 1 to skip the combo in slot 0. Controls that are not TextBoxes,
            // and boxes that are blank after trimming, are left out.
            for (int i = 1; i < flp.Controls.Count; i++)
            {
                TextBox txb = flp.Controls[i] as TextBox;
                if (txb != null && txb.Text.Trim() != "")
                {
                    list.Add(txb.Text.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// 规格值改变：规格表按规格值（两种规格时为两两组合）逐行对应，已有行保留价格库存
        /// </summary>
        private void txb_TextChanged(object sender, EventArgs e)
        {
            // Does nothing before InitDGV has created the columns, or in no-spec mode.
            if (dgvSellPro.Columns.Count == 0 || rdbNoSpec.Checked)
            {
                return;
            }
            List<string> one = GetSpecValues(flpFirstSpec);
            // In one-spec mode the second list is a single empty string, so each first value gives
            // one row with a blank 规格二. With two specs, first values 红,蓝 and second values S,M,L
            // give six rows in the order 红S, 红M, 红L, 蓝S, 蓝M, 蓝L.
            List<string> two = rdbTwoSpec.Checked ? GetSpecValues(flpSecondSpec) : new List<string> { "" };
            int index = 0;
            foreach (string s1 in one)
            {
                foreach (string s2 in two)
                {
                    // Rows are matched by position. An existing row keeps its price, stock and
                    // code cells, and only its spec cells are overwritten. A new row starts with
                    // 是否上架 checked. This means a price stays with a row index, not with a spec
                    // combination.
                    if (index >= dgvSellPro.Rows.Count)
                    {
                        int i = dgvSellPro.Rows.Add();
                        dgvSellPro.Rows[i].Cells["是否上架"].Value = true;
                    }
                    dgvSellPro.Rows[index].Cells["规格一"].Value = s1;
                    dgvSellPro.Rows[index].Cells["规格二"].Value = s2;
                    index++;
                }
            }
            // Extra rows at the end are removed. If either value list is empty, every row goes.
            while (dgvSellPro.Rows.Count > index)
            {
                dgvSellPro.Rows.RemoveAt(dgvSellPro.Rows.Count - 1);
            }
        }

        /// <summary>
        /// 规格框加入面板：框的文本可在加入前设好，规格表随之对应
        /// </summary>
        private void flpSpec_ControlAdded(object sender, ControlEventArgs e)
        {
            // Runs the rebuild whenever a box is added, so text set on the box before Add is
            // already counted.
            txb_TextChanged(null, null);
        }

        /// <summary>
        /// 双击规格值：删除该规格值
        /// </summary>
        private void txb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox txb = sender as TextBox;
            // Boxes cannot be deleted in view mode.
            if (txb == null || IsView) return;
            if (XtraMessageBox.Show("是否删除规格值[" + txb.Text + "]？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                txb.Parent.Controls.Remove(txb);
                txb_TextChanged(null, null);
            }
        }

        /// <summary>
        /// 规格类型：两种规格才显示规格二，无规格不显示规格一
        /// </summary>
        private void rdbSpec_CheckedChanged(object sender, EventArgs e)
        {
            flpFirstSpec.Visible = !rdbNoSpec.Checked;
            panel4.Visible = rdbTwoSpec.Checked;
            // The column guard is needed because InitSpecCmb can call this before InitDGV has
            // created the columns.
            if (dgvSellPro.Columns.Count > 0)
            {
                dgvSellPro.Columns["规格一"].Visible = !rdbNoSpec.Checked;
                dgvSellPro.Columns["规格二"].Visible = rdbTwoSpec.Checked;
            }
        }

        /// <summary>
        /// 改原价后重算售价
        /// </summary>
        private void dgvSellPro_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (row -1) and every column other than 原价(CNY) are ignored. Writing the
            // discount cell below raises this event again, but that cell's column name makes the
            // call return at once.
            if (e.RowIndex < 0 || dgvSellPro.Columns[e.ColumnIndex].Name != "原价(CNY)") return;
            DataGridViewRow row = dgvSellPro.Rows[e.RowIndex];
            // The discount column is read-only, so it only gets its value from getPriceRate
            // applied to the original price text.
            row.Cells[DiscountPriceNameOld].Value = getPriceRate(DataConvert.ToString(row.Cells["原价(CNY)"].Value));
            IsPriceChange = true;
        }

        #endregion

        #region 标题与描述

        private void txbGoodName_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes feed the one title-bar readout, which compares their lengths,
            // measured with GoogleTranslate.StrLength, against the global limits.
            this.Text = "编辑商品  标题长度:" + GoogleTranslate.StrLength(txbGoodName.Text) + "/" + global_item_name_length_limit_Max_limit
                + "  描述长度:" + GoogleTranslate.StrLength(txbDesc.Text) + "/" + global_item_description_length_limit_Max_limit;
        }

        private void txbDesc_TextChanged(object sender, EventArgs e)
        {
            txbGoodName_TextChanged(sender, e);
        }

        #endregion

        #region 图片

        /// <summary>
        /// 事件的 sender 是图片块里被点的控件，取它所在的图片块
        /// </summary>
        private PicControl GetPicControl(object sender)
        {
            // The sender may be a control nested inside the picture block, so the code climbs the
            // parent chain. It returns null if no PicControl is found.
            Control c = sender as Control;
            while (c != null && !(c is PicControl))
            {
                c = c.Parent;
            }
            return c as PicControl;
        }

        private void picControl_UserControlpicDelClicked(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic != null && pic.Parent != null)
            {
                pic.Parent.Controls.Remove(pic);
            }
        }

        /// <summary>
        /// 点图片：大图显示，再点收起
        /// </summary>
        private void picBoxLunbo_Click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null) return;
            // Clicking the picture that is already shown large hides the preview. Any other
            // picture replaces the preview and brings it to the front.
            if (product_img.Visible && product_img.ImageLocation == pic.GetImg())
            {
                product_img.Visible = false;
                return;
            }
            LocalPicture.Show(product_img, pic.GetImg());
            product_img.Visible = true;
            product_img.BringToFront();
        }

        /// <summary>
        /// 设为主图
        /// </summary>
        private void link_click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null) return;
            // Only the main picture box changes; the block keeps its own image.
            LocalPicture.Show(picBoxImg, pic.GetImg());
        }

        /// <summary>
        /// 设为高清缩略图
        /// </summary>
        private void linkSize_click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null) return;
            LocalPicture.Show(picBoxHDThumb, pic.GetImg());
        }

        /// <summary>
        /// 更换为本地图片
        /// </summary>
        private void linkChange_click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null) return;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                pic.SetImg(dialog.FileName);
            }
        }

        /// <summary>
        /// 图片翻译；已翻译时还原
        /// </summary>
        private void linkTranslation_click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            LinkLabel link = sender as LinkLabel;
            if (pic == null) return;
            // Tag holds the pre-translation path saved by an earlier successful translation, or
            // null.
            string oldImg = DataConvert.ToString(pic.Tag);
            // When the clicked link reads 还原, the saved path is restored and Tag is cleared
            // instead of translating again.
            if (link != null && link.Text == "还原")
            {
                pic.SetOldImg(oldImg);
                pic.Tag = null;
                return;
            }
            string img = pic.GetImg();
            // The presenter takes a map keyed by image path and is read back under the same key.
            // The result counts as success only when it is non-empty and differs from the input.
            // On success the original path is kept in Tag before the new image is set.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic[img] = img;
            Dictionary<string, string> result = ObjectGetter.GetPresenter<IPictureTranslationPresenter>().PictureTranslation(ToLanguage, dic);
            if (result != null && result.ContainsKey(img) && !string.IsNullOrEmpty(result[img]) && result[img] != img)
            {
                pic.Tag = img;
                pic.SetNewImg(result[img]);
            }
            else
            {
                XtraMessageBox.Show("图片翻译失败");
            }
        }

        /// <summary>
        /// 排到第一张
        /// </summary>
        private void linkSort_click(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null || pic.Parent == null) return;
            // In a FlowLayoutPanel, child index 0 is laid out first.
            pic.Parent.Controls.SetChildIndex(pic, 0);
        }

        private void leftClick(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null || pic.Parent == null) return;
            int index = pic.Parent.Controls.GetChildIndex(pic);
            // The first block cannot move further left.
            if (index > 0) pic.Parent.Controls.SetChildIndex(pic, index - 1);
        }

        private void rightClick(object sender, EventArgs e)
        {
            PicControl pic = GetPicControl(sender);
            if (pic == null || pic.Parent == null) return;
            int index = pic.Parent.Controls.GetChildIndex(pic);
            // The last block cannot move further right.
            if (index < pic.Parent.Controls.Count - 1) pic.Parent.Controls.SetChildIndex(pic, index + 1);
        }

        #endregion
    }
}
