namespace Shopee.ZhuliItem.View
{
    partial class uclMoreShopControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSortFive = new System.Windows.Forms.ComboBox();
            this.cmbSortFourth = new System.Windows.Forms.ComboBox();
            this.cmbSortThird = new System.Windows.Forms.ComboBox();
            this.cmbSortSecond = new System.Windows.Forms.ComboBox();
            this.cmbSortFirst = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(16, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "运费模板";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(71, 37);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(120, 20);
            this.cmbTemplate.TabIndex = 2;
            this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "商品分类";
            // 
            // cmbSortFive
            // 
            this.cmbSortFive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFive.DropDownWidth = 225;
            this.cmbSortFive.FormattingEnabled = true;
            this.cmbSortFive.IntegralHeight = false;
            this.cmbSortFive.Location = new System.Drawing.Point(574, 65);
            this.cmbSortFive.Name = "cmbSortFive";
            this.cmbSortFive.Size = new System.Drawing.Size(120, 20);
            this.cmbSortFive.TabIndex = 106;
            // 
            // cmbSortFourth
            // 
            this.cmbSortFourth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFourth.DropDownWidth = 225;
            this.cmbSortFourth.FormattingEnabled = true;
            this.cmbSortFourth.IntegralHeight = false;
            this.cmbSortFourth.Location = new System.Drawing.Point(448, 65);
            this.cmbSortFourth.Name = "cmbSortFourth";
            this.cmbSortFourth.Size = new System.Drawing.Size(120, 20);
            this.cmbSortFourth.TabIndex = 105;
            // 
            // cmbSortThird
            // 
            this.cmbSortThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortThird.DropDownWidth = 225;
            this.cmbSortThird.FormattingEnabled = true;
            this.cmbSortThird.Location = new System.Drawing.Point(323, 65);
            this.cmbSortThird.Name = "cmbSortThird";
            this.cmbSortThird.Size = new System.Drawing.Size(120, 20);
            this.cmbSortThird.TabIndex = 104;
            // 
            // cmbSortSecond
            // 
            this.cmbSortSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortSecond.DropDownWidth = 225;
            this.cmbSortSecond.FormattingEnabled = true;
            this.cmbSortSecond.Location = new System.Drawing.Point(197, 65);
            this.cmbSortSecond.Name = "cmbSortSecond";
            this.cmbSortSecond.Size = new System.Drawing.Size(120, 20);
            this.cmbSortSecond.TabIndex = 103;
            // 
            // cmbSortFirst
            // 
            this.cmbSortFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortFirst.DropDownWidth = 225;
            this.cmbSortFirst.FormattingEnabled = true;
            this.cmbSortFirst.Location = new System.Drawing.Point(71, 65);
            this.cmbSortFirst.Name = "cmbSortFirst";
            this.cmbSortFirst.Size = new System.Drawing.Size(120, 20);
            this.cmbSortFirst.TabIndex = 102;
            // 
            // uclMoreShopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSortFive);
            this.Controls.Add(this.cmbSortFourth);
            this.Controls.Add(this.cmbSortThird);
            this.Controls.Add(this.cmbSortSecond);
            this.Controls.Add(this.cmbSortFirst);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Name = "uclMoreShopControl";
            this.Size = new System.Drawing.Size(720, 100);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.labelbar11_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSortFive;
        private System.Windows.Forms.ComboBox cmbSortFourth;
        private System.Windows.Forms.ComboBox cmbSortThird;
        private System.Windows.Forms.ComboBox cmbSortSecond;
        private System.Windows.Forms.ComboBox cmbSortFirst;
    }
}
