namespace Shopee.ZhuliItem.View
{
    partial class PicControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicControl));
            this.linkSetImg = new System.Windows.Forms.LinkLabel();
            this.linkLeft = new System.Windows.Forms.LinkLabel();
            this.linkRight = new System.Windows.Forms.LinkLabel();
            this.linkSetImgSize = new System.Windows.Forms.LinkLabel();
            this.linkSort = new System.Windows.Forms.LinkLabel();
            this.picDel = new System.Windows.Forms.PictureBox();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.linkTranslation = new System.Windows.Forms.LinkLabel();
            this.linkChange = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // linkSetImg
            // 
            this.linkSetImg.AutoSize = true;
            this.linkSetImg.BackColor = System.Drawing.Color.Transparent;
            this.linkSetImg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkSetImg.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSetImg.Location = new System.Drawing.Point(109, 193);
            this.linkSetImg.Name = "linkSetImg";
            this.linkSetImg.Size = new System.Drawing.Size(29, 12);
            this.linkSetImg.TabIndex = 2;
            this.linkSetImg.TabStop = true;
            this.linkSetImg.Text = "主图";
            this.linkSetImg.Visible = false;
            this.linkSetImg.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSetImg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSetImg_LinkClicked);
            // 
            // linkLeft
            // 
            this.linkLeft.AutoSize = true;
            this.linkLeft.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLeft.Location = new System.Drawing.Point(0, 191);
            this.linkLeft.Name = "linkLeft";
            this.linkLeft.Size = new System.Drawing.Size(23, 12);
            this.linkLeft.TabIndex = 3;
            this.linkLeft.TabStop = true;
            this.linkLeft.Text = "<--";
            this.linkLeft.Visible = false;
            this.linkLeft.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLeft.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLeft_LinkClicked);
            // 
            // linkRight
            // 
            this.linkRight.AutoSize = true;
            this.linkRight.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkRight.Location = new System.Drawing.Point(163, 191);
            this.linkRight.Name = "linkRight";
            this.linkRight.Size = new System.Drawing.Size(23, 12);
            this.linkRight.TabIndex = 4;
            this.linkRight.TabStop = true;
            this.linkRight.Text = "-->";
            this.linkRight.Visible = false;
            this.linkRight.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRight_LinkClicked);
            // 
            // linkSetImgSize
            // 
            this.linkSetImgSize.AutoSize = true;
            this.linkSetImgSize.BackColor = System.Drawing.Color.Transparent;
            this.linkSetImgSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkSetImgSize.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSetImgSize.Location = new System.Drawing.Point(137, 193);
            this.linkSetImgSize.Name = "linkSetImgSize";
            this.linkSetImgSize.Size = new System.Drawing.Size(29, 12);
            this.linkSetImgSize.TabIndex = 2;
            this.linkSetImgSize.TabStop = true;
            this.linkSetImgSize.Tag = "";
            this.linkSetImgSize.Text = "尺码";
            this.linkSetImgSize.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSetImgSize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSetImgSize_LinkClicked);
            // 
            // linkSort
            // 
            this.linkSort.AutoSize = true;
            this.linkSort.BackColor = System.Drawing.Color.Transparent;
            this.linkSort.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkSort.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSort.Location = new System.Drawing.Point(81, 193);
            this.linkSort.Name = "linkSort";
            this.linkSort.Size = new System.Drawing.Size(29, 12);
            this.linkSort.TabIndex = 5;
            this.linkSort.TabStop = true;
            this.linkSort.Text = "排序";
            this.linkSort.Visible = false;
            this.linkSort.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSort_LinkClicked);
            // 
            // picDel
            // 
            this.picDel.Image = ((System.Drawing.Image)(resources.GetObject("picDel.Image")));
            this.picDel.Location = new System.Drawing.Point(166, 1);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(20, 20);
            this.picDel.TabIndex = 1;
            this.picDel.TabStop = false;
            this.picDel.Click += new System.EventHandler(this.picDel_Click);
            // 
            // picBox
            // 
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.picBox.Image = global::Shopee.ZhuliItem.View.Properties.Resources.添加图片;
            this.picBox.Location = new System.Drawing.Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(186, 186);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new System.EventHandler(this.pic_Click);
            // 
            // linkTranslation
            // 
            this.linkTranslation.AutoSize = true;
            this.linkTranslation.BackColor = System.Drawing.Color.Transparent;
            this.linkTranslation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkTranslation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkTranslation.Location = new System.Drawing.Point(52, 193);
            this.linkTranslation.Name = "linkTranslation";
            this.linkTranslation.Size = new System.Drawing.Size(29, 12);
            this.linkTranslation.TabIndex = 5;
            this.linkTranslation.TabStop = true;
            this.linkTranslation.Text = "翻译";
            this.linkTranslation.Visible = false;
            this.linkTranslation.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkTranslation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTranslation_LinkClicked);
            // 
            // linkChange
            // 
            this.linkChange.AutoSize = true;
            this.linkChange.BackColor = System.Drawing.Color.Transparent;
            this.linkChange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkChange.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkChange.Location = new System.Drawing.Point(22, 193);
            this.linkChange.Name = "linkChange";
            this.linkChange.Size = new System.Drawing.Size(29, 12);
            this.linkChange.TabIndex = 5;
            this.linkChange.TabStop = true;
            this.linkChange.Text = "重选";
            this.linkChange.Visible = false;
            this.linkChange.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkChange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChange_LinkClicked);
            // 
            // PicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkChange);
            this.Controls.Add(this.linkTranslation);
            this.Controls.Add(this.linkSort);
            this.Controls.Add(this.linkRight);
            this.Controls.Add(this.linkLeft);
            this.Controls.Add(this.linkSetImgSize);
            this.Controls.Add(this.linkSetImg);
            this.Controls.Add(this.picDel);
            this.Controls.Add(this.picBox);
            this.Name = "PicControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.Size = new System.Drawing.Size(186, 230);
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.PictureBox picDel;
        private System.Windows.Forms.LinkLabel linkSetImg;
        private System.Windows.Forms.LinkLabel linkLeft;
        private System.Windows.Forms.LinkLabel linkRight;
        private System.Windows.Forms.LinkLabel linkSetImgSize;
        private System.Windows.Forms.LinkLabel linkSort;
        private System.Windows.Forms.LinkLabel linkTranslation;
        private System.Windows.Forms.LinkLabel linkChange;
    }
}
