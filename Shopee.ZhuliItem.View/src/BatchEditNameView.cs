/*
 * Modal dialog that batch-edits product names. It either adds a prefix and suffix or applies up to
 * four find/replace pairs, then can trim each name to a length limit from the front or the back.
 * Each item is saved through Presenter. A caller sets Presenter, then calls showView, which stores
 * the list, preselects the trim direction from user config and blocks until the dialog closes. The
 * OK handler changes the items in place, so the caller's list sees the new names.
 */
using System.ComponentModel;
namespace Shopee.ZhuliItem.View
{
    using DevExpress.XtraBars;
    using Shopee.ZhuliItem.DbEntity;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class BatchEditNameView : Form
    {
        /// <summary>
        /// Set by showView and read only by the OK handler; the Sp_pddItem objects are the caller's
        /// own and are edited in place.
        /// </summary>
        private IList<Sp_pddItem> _itemList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private CheckBox ckbCut30;
        private CheckBox ckbCut60;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private RadioButton rdbADD;
        private RadioButton rdbFind;
        private DevExpress.XtraEditors.LabelControl lblSuffix;
        private DevExpress.XtraEditors.LabelControl lblPrefix;
        private DevExpress.XtraEditors.TextEdit txtSuffix;
        private DevExpress.XtraEditors.TextEdit txtPrefix;
        private DevExpress.XtraEditors.LabelControl lblFind;
        private DevExpress.XtraEditors.LabelControl lblReplace;
        private DevExpress.XtraEditors.TextEdit txtFind;
        private DevExpress.XtraEditors.TextEdit txtReplace;
        private Panel panel1;
        private RadioButton rdbFromBehind;
        private RadioButton rdbFromFront;
        private RadioButton rdbFromNon;
        private Label label1;
        private Label label2;
        private Label label3;
        private DevExpress.XtraEditors.TextEdit txtReplace4;
        private DevExpress.XtraEditors.TextEdit txtReplace2;
        private DevExpress.XtraEditors.TextEdit txtFind4;
        private DevExpress.XtraEditors.TextEdit txtFind2;
        private DevExpress.XtraEditors.TextEdit txtReplace3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtFind3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Panel panel2;

        public BatchEditNameView()
        {
            // The icon is assigned before InitializeComponent runs.
            this.Icon = Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Neither mode radio is checked when the form is built, so pressing OK without choosing
        /// one leaves names unchanged apart from trimming. Every item is still passed to SaveItem.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Two user-config entries are written before any item is touched: cat60 is forced to
            // "False" and cat30 follows the checkbox.
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PddCatch", "catName", "cat60", "False");

            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PddCatch", "catName", "cat30", Renrafen.CommonUtil.DataConvert.ToString(this.ckbCut30.Checked));

            // With no list, the dialog just closes.
            if (this._itemList != null)
            {
                foreach (Sp_pddItem item in this._itemList)
                {
                    if (this.rdbADD.Checked)
                    {
                        if (!string.IsNullOrEmpty(this.txtPrefix.Text))
                        {
                            item.Goods_name = this.txtPrefix.Text + item.Goods_name;
                        }
                        if (!string.IsNullOrEmpty(this.txtSuffix.Text))
                        {
                            item.Goods_name = item.Goods_name + this.txtSuffix.Text;
                        }
                    }
                    else if (this.rdbFind.Checked)
                    {
                        // The four pairs run in order, each on the previous result, so a later
                        // find can match text that an earlier replace produced.
                        string goodsName = item.Goods_name;
                        goodsName = this.replace(goodsName, this.txtFind.Text, this.txtReplace.Text);
                        goodsName = this.replace(goodsName, this.txtFind2.Text, this.txtReplace2.Text);
                        goodsName = this.replace(goodsName, this.txtFind3.Text, this.txtReplace3.Text);
                        goodsName = this.replace(goodsName, this.txtFind4.Text, this.txtReplace4.Text);
                        item.Goods_name = goodsName;
                    }

                    if (!this.rdbFromNon.Checked)
                    {
                        // The limit is 120 characters, or 60 when IsChineseWord holds. For
                        // example, a 150-character name with the 120 limit becomes
                        // Substring(0,120) from the front or Substring(30,120) from the back.
                        int num = 120;
                        if (IsChineseWord(item.Goods_name))
                        {
                            num = 60;
                        }
                        if (item.Goods_name.Length > num)
                        {

                            if (this.rdbFromFront.Checked)
                            {
                                item.Goods_name = item.Goods_name.Substring(0, num);
                            }
                            else if (this.rdbFromBehind.Checked)
                            {
                                item.Goods_name = item.Goods_name.Substring(item.Goods_name.Length - num, num);
                            }
                        }

                        Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("PddCatch", "CutNameFrom", "CutNameFrom", "");

                    }

                    // SaveItem is called once per item, whether or not its name changed.
                    this.Presenter.SaveItem(item);
                }
            }
            base.Close();
        }

        /// <summary>
        /// Returns true only when str contains at least one character in U+4E00–U+9FA5 and more
        /// than five characters outside that range. For example, "abc中文def" has 6 such characters
        /// and gives true, "中文abc" has 3 and gives false, and any string with no character in the
        /// range gives false.
        /// </summary>
        public static bool IsChineseWord(string str)
        {
            int num = 0;
            string input = str;
            if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]"))
            {
                input = string.Empty;
                char[] chArray = str.ToCharArray();
                for (int i = 0; i < chArray.Length; i++)
                {
                    if ((chArray[i] < '\x4e00') || (chArray[i] > '\x9fa5'))
                    {
                        input = input + chArray[i];
                        num++;
                    }
                }
            }
            return (num > 5);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdbADD = new System.Windows.Forms.RadioButton();
            this.rdbFind = new System.Windows.Forms.RadioButton();
            this.lblSuffix = new DevExpress.XtraEditors.LabelControl();
            this.lblPrefix = new DevExpress.XtraEditors.LabelControl();
            this.txtSuffix = new DevExpress.XtraEditors.TextEdit();
            this.txtPrefix = new DevExpress.XtraEditors.TextEdit();
            this.lblFind = new DevExpress.XtraEditors.LabelControl();
            this.lblReplace = new DevExpress.XtraEditors.LabelControl();
            this.txtFind = new DevExpress.XtraEditors.TextEdit();
            this.txtReplace = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ckbCut60 = new System.Windows.Forms.CheckBox();
            this.ckbCut30 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbFromNon = new System.Windows.Forms.RadioButton();
            this.rdbFromBehind = new System.Windows.Forms.RadioButton();
            this.rdbFromFront = new System.Windows.Forms.RadioButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtFind2 = new DevExpress.XtraEditors.TextEdit();
            this.txtReplace2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtFind3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtReplace3 = new DevExpress.XtraEditors.TextEdit();
            this.txtFind4 = new DevExpress.XtraEditors.TextEdit();
            this.txtReplace4 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbADD
            // 
            this.rdbADD.AutoSize = true;
            this.rdbADD.Location = new System.Drawing.Point(21, 43);
            this.rdbADD.Name = "rdbADD";
            this.rdbADD.Size = new System.Drawing.Size(47, 16);
            this.rdbADD.TabIndex = 0;
            this.rdbADD.TabStop = true;
            this.rdbADD.Text = "增加";
            this.rdbADD.UseVisualStyleBackColor = true;
            this.rdbADD.CheckedChanged += new System.EventHandler(this.rdbADD_CheckedChanged);
            // 
            // rdbFind
            // 
            this.rdbFind.AutoSize = true;
            this.rdbFind.Location = new System.Drawing.Point(256, 43);
            this.rdbFind.Name = "rdbFind";
            this.rdbFind.Size = new System.Drawing.Size(83, 16);
            this.rdbFind.TabIndex = 1;
            this.rdbFind.TabStop = true;
            this.rdbFind.Text = "查找并替换";
            this.rdbFind.UseVisualStyleBackColor = true;
            this.rdbFind.CheckedChanged += new System.EventHandler(this.rdbFind_CheckedChanged);
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(52, 117);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(36, 14);
            this.lblSuffix.TabIndex = 34;
            this.lblSuffix.Text = "后缀：";
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(52, 79);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(36, 14);
            this.lblPrefix.TabIndex = 33;
            this.lblPrefix.Text = "前缀：";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(91, 114);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(127, 21);
            this.txtSuffix.TabIndex = 31;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(91, 77);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(127, 21);
            this.txtPrefix.TabIndex = 32;
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(29, 14);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(43, 14);
            this.lblFind.TabIndex = 37;
            this.lblFind.Text = "查找1：";
            // 
            // lblReplace
            // 
            this.lblReplace.Location = new System.Drawing.Point(29, 52);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(43, 14);
            this.lblReplace.TabIndex = 38;
            this.lblReplace.Text = "替换1：";
            // 
            // txtFind
            // 
            this.txtFind.Enabled = false;
            this.txtFind.Location = new System.Drawing.Point(74, 12);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(127, 21);
            this.txtFind.TabIndex = 35;
            // 
            // txtReplace
            // 
            this.txtReplace.Enabled = false;
            this.txtReplace.Location = new System.Drawing.Point(74, 49);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(127, 21);
            this.txtReplace.TabIndex = 36;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(640, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(559, 289);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 39;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ckbCut60
            // 
            this.ckbCut60.AutoSize = true;
            this.ckbCut60.Location = new System.Drawing.Point(123, 316);
            this.ckbCut60.Name = "ckbCut60";
            this.ckbCut60.Size = new System.Drawing.Size(216, 16);
            this.ckbCut60.TabIndex = 41;
            this.ckbCut60.Text = "超过60字符的商品名称截取前60字符";
            this.ckbCut60.UseVisualStyleBackColor = true;
            this.ckbCut60.Visible = false;
            // 
            // ckbCut30
            // 
            this.ckbCut30.AutoSize = true;
            this.ckbCut30.Location = new System.Drawing.Point(10, 315);
            this.ckbCut30.Name = "ckbCut30";
            this.ckbCut30.Size = new System.Drawing.Size(156, 16);
            this.ckbCut30.TabIndex = 42;
            this.ckbCut30.Text = "商品名称超过限制时截取";
            this.ckbCut30.UseVisualStyleBackColor = true;
            this.ckbCut30.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbFromNon);
            this.panel1.Controls.Add(this.rdbFromBehind);
            this.panel1.Controls.Add(this.rdbFromFront);
            this.panel1.Location = new System.Drawing.Point(12, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 82);
            this.panel1.TabIndex = 53;
            // 
            // rdbFromNon
            // 
            this.rdbFromNon.AutoSize = true;
            this.rdbFromNon.Location = new System.Drawing.Point(9, 61);
            this.rdbFromNon.Name = "rdbFromNon";
            this.rdbFromNon.Size = new System.Drawing.Size(83, 16);
            this.rdbFromNon.TabIndex = 49;
            this.rdbFromNon.TabStop = true;
            this.rdbFromNon.Text = "不截取字符";
            this.rdbFromNon.UseVisualStyleBackColor = true;
            // 
            // rdbFromBehind
            // 
            this.rdbFromBehind.AutoSize = true;
            this.rdbFromBehind.Location = new System.Drawing.Point(9, 33);
            this.rdbFromBehind.Name = "rdbFromBehind";
            this.rdbFromBehind.Size = new System.Drawing.Size(143, 16);
            this.rdbFromBehind.TabIndex = 49;
            this.rdbFromBehind.TabStop = true;
            this.rdbFromBehind.Text = "截取靠后规定长度字符";
            this.rdbFromBehind.UseVisualStyleBackColor = true;
            // 
            // rdbFromFront
            // 
            this.rdbFromFront.AutoSize = true;
            this.rdbFromFront.Location = new System.Drawing.Point(9, 5);
            this.rdbFromFront.Name = "rdbFromFront";
            this.rdbFromFront.Size = new System.Drawing.Size(143, 16);
            this.rdbFromFront.TabIndex = 48;
            this.rdbFromFront.TabStop = true;
            this.rdbFromFront.Text = "截取靠前规定长度字符";
            this.rdbFromFront.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(23, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(351, 14);
            this.labelControl1.TabIndex = 109;
            this.labelControl1.Text = "提示：输入\"（*）\"、\"【*】\"、\"{*}\"可查找括号以及括号中的内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(33, 258);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 110;
            this.label1.Text = "汉字规定长度60个字符";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(33, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 111;
            this.label2.Text = "其它语言120个字符(1汉字=1字符)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(33, 277);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 12);
            this.label3.TabIndex = 112;
            this.label3.Text = "印尼,菲律宾语种长度100个字符\r\n";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtReplace4);
            this.panel2.Controls.Add(this.txtReplace2);
            this.panel2.Controls.Add(this.txtFind4);
            this.panel2.Controls.Add(this.txtFind2);
            this.panel2.Controls.Add(this.txtReplace3);
            this.panel2.Controls.Add(this.labelControl7);
            this.panel2.Controls.Add(this.txtReplace);
            this.panel2.Controls.Add(this.txtFind3);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.labelControl6);
            this.panel2.Controls.Add(this.txtFind);
            this.panel2.Controls.Add(this.labelControl5);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.lblReplace);
            this.panel2.Controls.Add(this.lblFind);
            this.panel2.Location = new System.Drawing.Point(278, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(437, 181);
            this.panel2.TabIndex = 113;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(245, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 14);
            this.labelControl2.TabIndex = 37;
            this.labelControl2.Text = "查找2：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(245, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(43, 14);
            this.labelControl3.TabIndex = 38;
            this.labelControl3.Text = "替换2：";
            // 
            // txtFind2
            // 
            this.txtFind2.Enabled = false;
            this.txtFind2.Location = new System.Drawing.Point(290, 12);
            this.txtFind2.Name = "txtFind2";
            this.txtFind2.Size = new System.Drawing.Size(127, 21);
            this.txtFind2.TabIndex = 35;
            // 
            // txtReplace2
            // 
            this.txtReplace2.Enabled = false;
            this.txtReplace2.Location = new System.Drawing.Point(290, 49);
            this.txtReplace2.Name = "txtReplace2";
            this.txtReplace2.Size = new System.Drawing.Size(127, 21);
            this.txtReplace2.TabIndex = 36;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(29, 102);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 14);
            this.labelControl4.TabIndex = 37;
            this.labelControl4.Text = "查找3：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(29, 140);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 14);
            this.labelControl5.TabIndex = 38;
            this.labelControl5.Text = "替换3：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(245, 102);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 14);
            this.labelControl6.TabIndex = 37;
            this.labelControl6.Text = "查找4：";
            // 
            // txtFind3
            // 
            this.txtFind3.Enabled = false;
            this.txtFind3.Location = new System.Drawing.Point(74, 100);
            this.txtFind3.Name = "txtFind3";
            this.txtFind3.Size = new System.Drawing.Size(127, 21);
            this.txtFind3.TabIndex = 35;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(245, 140);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(43, 14);
            this.labelControl7.TabIndex = 38;
            this.labelControl7.Text = "替换4：";
            // 
            // txtReplace3
            // 
            this.txtReplace3.Enabled = false;
            this.txtReplace3.Location = new System.Drawing.Point(74, 137);
            this.txtReplace3.Name = "txtReplace3";
            this.txtReplace3.Size = new System.Drawing.Size(127, 21);
            this.txtReplace3.TabIndex = 36;
            // 
            // txtFind4
            // 
            this.txtFind4.Enabled = false;
            this.txtFind4.Location = new System.Drawing.Point(290, 100);
            this.txtFind4.Name = "txtFind4";
            this.txtFind4.Size = new System.Drawing.Size(127, 21);
            this.txtFind4.TabIndex = 35;
            // 
            // txtReplace4
            // 
            this.txtReplace4.Enabled = false;
            this.txtReplace4.Location = new System.Drawing.Point(290, 137);
            this.txtReplace4.Name = "txtReplace4";
            this.txtReplace4.Size = new System.Drawing.Size(127, 21);
            this.txtReplace4.TabIndex = 36;
            // 
            // BatchEditNameView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(732, 331);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ckbCut30);
            this.Controls.Add(this.ckbCut60);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.rdbFind);
            this.Controls.Add(this.rdbADD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditNameView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改商品名称";
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs when this radio is either checked or unchecked. It sets the enabled states
        /// outright, without reading Checked.
        /// </summary>
        private void rdbADD_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPrefix.Enabled = true;
            this.txtSuffix.Enabled = true;
            this.txtFind.Enabled = false;
            this.txtReplace.Enabled = false;
            this.txtFind2.Enabled = false;
            this.txtReplace2.Enabled = false;
            this.txtFind3.Enabled = false;
            this.txtReplace3.Enabled = false;
            this.txtFind4.Enabled = false;
            this.txtReplace4.Enabled = false;
        }

        /// <summary>
        /// This is the mirror of rdbADD_CheckedChanged. It enables all eight find/replace boxes and
        /// disables prefix and suffix.
        /// </summary>
        private void rdbFind_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPrefix.Enabled = false;
            this.txtSuffix.Enabled = false;
            this.txtFind.Enabled = true;
            this.txtReplace.Enabled = true;
            this.txtFind2.Enabled = true;
            this.txtReplace2.Enabled = true;
            this.txtFind3.Enabled = true;
            this.txtReplace3.Enabled = true;
            this.txtFind4.Enabled = true;
            this.txtReplace4.Enabled = true;

        }

        /// <summary>
        /// An empty or null oldValue returns Text unchanged.
        /// </summary>
        public string replace(string Text, string oldValue, string newValue)
        {
            string a = Text;
            if (!string.IsNullOrEmpty(oldValue))
            {
                // These five patterns act as wildcards: the first character is the opener and the
                // third is the closer.
                if (oldValue == "(*)" || oldValue == "（*）" || oldValue == "【*】" || oldValue == "[*]" || oldValue == "{*}")
                {
                    string c = oldValue.Substring(0, 1);
                    string d = oldValue.Substring(2, 1);
                    // Only the first opener and the first closer are used, and the span must close
                    // after it opens. For example, in "Bag (new) red" with "(*)" and an empty
                    // replacement, "(new)" is found and removed, giving "Bag  red". In "a(x)b(y)"
                    // only "(x)" is removed; "(y)" is left.
                    if (a.IndexOf(d) >= 0 && a.IndexOf(c) >= 0 && a.IndexOf(d) > a.IndexOf(c))
                    {
                        string replaceString = a.Substring(a.IndexOf(c), a.IndexOf(d) - a.IndexOf(c) + 1);
                        // String.Replace removes every copy of that exact span, not just the first
                        // one.
                        a = a.Replace(replaceString, newValue);
                    }
                }
                // The pattern is also replaced as literal text, so a name that contains "(*)"
                // itself is matched too.
                a = a.Replace(oldValue, newValue);
            }
            return a;
        }

        /// <summary>
        /// This must be set before OK is pressed, because the OK handler calls SaveItem on it for
        /// each item.
        /// </summary>
        public Shopee.ZhuliItem.IPresenter.IOrderListPresenter Presenter { get; set; }

        public void showView(IList<Sp_pddItem> itemList)
        {
            this._itemList = itemList;
            // An empty value or "Front" preselects trimming from the front; any other stored value
            // preselects trimming from the back. "No trimming" is never preselected.
            string userConfig = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("PddCatch", "CutNameFrom", "CutNameFrom", "");
            if (string.IsNullOrEmpty(userConfig))
            {
                this.rdbFromFront.Checked = true;
            }
            else if (userConfig == "Front")
            {
                this.rdbFromFront.Checked = true;
            }
            else
            {
                this.rdbFromBehind.Checked = true;
            }
            // This is a modal call, so showView returns only after OK or Cancel closes the form.
            base.ShowDialog();
        }
    }
}
