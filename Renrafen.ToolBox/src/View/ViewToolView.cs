/*
 * Shows one tool's detail page: its icon, name and category text, plus a read-only text box that
 * joins the summary, the description and every question-and-answer pair. ShowTool stores the tool
 * in _tool. The Open and Suggest buttons read _tool to pass its code and name to the presenter, so
 * they do nothing before a tool is shown or after a null tool. The text box is anchored on all
 * sides, so it grows with the control while the other controls keep fixed positions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 工具详细页：图标、名称、分类、简介与问答，可打开工具或提建议
    /// </summary>
    internal class ViewToolView : XtraUserControl, IViewToolView
    {
        /// <summary>
        /// Replaced on every ShowTool call, including with null. Both button handlers test it
        /// before calling the presenter.
        /// </summary>
        private ToolViewEntity _tool = null;
        private PictureEdit picTool;
        private LabelControl lblName;
        private LabelControl lblSorts;
        private TextBox txtInfo;
        private SimpleButton btnOpen;
        private SimpleButton btnSuggest;

        public ViewToolView()
        {
            picTool = new PictureEdit();
            picTool.SetBounds(12, 12, 64, 64);
            lblName = new LabelControl();
            lblName.SetBounds(88, 12, 400, 20);
            lblSorts = new LabelControl();
            lblSorts.SetBounds(88, 38, 400, 20);
            btnOpen = new SimpleButton();
            btnOpen.Text = "打开";
            btnOpen.SetBounds(88, 62, 75, 25);
            // Presenter must be set before a shown tool's button is clicked, since the handler
            // calls it without a null check.
            btnOpen.Click += delegate { if (_tool != null) Presenter.OnOpenTool(_tool.Code, _tool.Name); };
            btnSuggest = new SimpleButton();
            btnSuggest.Text = "提建议";
            btnSuggest.SetBounds(169, 62, 75, 25);
            btnSuggest.Click += delegate { if (_tool != null) Presenter.OnSuggest(_tool.Code, _tool.Name); };
            txtInfo = new TextBox();
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            txtInfo.SetBounds(12, 96, 476, 290);
            txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { picTool, lblName, lblSorts, btnOpen, btnSuggest, txtInfo });
            Size = new System.Drawing.Size(500, 400);
        }

        public IViewToolPresenter Presenter { get; set; }

        public void ShowTool(ToolViewEntity tool, string sorts, IList<ProductAskViewEntity> asks)
        {
            _tool = tool;
            // With no tool, the name label shows the not-found text and the category and detail
            // texts are blanked.
            if (tool == null)
            {
                lblName.Text = "找不到该工具";
                lblSorts.Text = string.Empty;
                txtInfo.Text = string.Empty;
                return;
            }
            picTool.Image = tool.Img;
            lblName.Text = tool.Name;
            lblSorts.Text = "分类：" + sorts;
            // Example: summary S, description D and one ask Q/A produce four lines: S, D, the
            // question line and the answer line, each ending in a newline. This requires ToolInfo
            // to be non-null for any tool passed in.
            System.Text.StringBuilder info = new System.Text.StringBuilder();
            info.AppendLine(tool.ToolInfo.Summary);
            info.AppendLine(tool.ToolInfo.Description);
            // asks is enumerated directly, so a shown tool needs an empty list rather than null
            // when it has no questions.
            foreach (ProductAskViewEntity ask in asks)
            {
                info.AppendLine("问：" + ask.Ask);
                info.AppendLine("答：" + ask.Answer);
            }
            txtInfo.Text = info.ToString();
        }
    }
}
