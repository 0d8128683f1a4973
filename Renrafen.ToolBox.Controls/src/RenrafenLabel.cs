/*
 * WinForms label that can paint a trailing suffix, by default a red "*", in its own colour. When
 * ShowSuffix is on and Text ends with SuffixText, it draws the leading text in the normal colour
 * and then the suffix directly after it. In every other case it paints as a plain Label. Each
 * property setter calls Invalidate, so a change repaints at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 可以用另一种颜色显示后缀的标签（如必填项后的红色“*”）：
    /// ShowSuffix时，文字末尾的SuffixText用SuffixColor显示
    /// </summary>
    public class RenrafenLabel : Label
    {
        private bool _showSuffix;
        private string _suffixText = "*";
        private Color _suffixColor = Color.Red;

        [DefaultValue(false)]
        public bool ShowSuffix
        {
            get { return _showSuffix; }
            set { _showSuffix = value; Invalidate(); }
        }

        [DefaultValue("*")]
        public string SuffixText
        {
            get { return _suffixText; }
            set { _suffixText = value; Invalidate(); }
        }

        public Color SuffixColor
        {
            get { return _suffixColor; }
            set { _suffixColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A null Text is treated as empty, so EndsWith and Substring below never see null.
            string text = Text ?? string.Empty;
            // Falls back to normal Label painting when the suffix is off, empty, or not at the end
            // of Text; an empty suffix would otherwise make the split meaningless.
            if (!_showSuffix || string.IsNullOrEmpty(_suffixText) || !text.EndsWith(_suffixText))
            {
                base.OnPaint(e);
                return;
            }
            // Strips the suffix from the end, e.g. Text "Name*" with suffix "*" leaves "Name".
            string mainText = text.Substring(0, text.Length - _suffixText.Length);
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            // This path draws a single line starting at the padding corner, so TextAlign and word
            // wrapping are not applied.
            Point location = new Point(Padding.Left, Padding.Top);
            // A disabled label greys only the main text; the suffix below keeps SuffixColor.
            TextRenderer.DrawText(e.Graphics, mainText, Font, location, Enabled ? ForeColor : SystemColors.GrayText, flags);
            // Measuring with the same font and flags used for drawing puts the suffix exactly
            // where the main text ends.
            Size mainSize = TextRenderer.MeasureText(e.Graphics, mainText, Font, Size.Empty, flags);
            location.X += mainSize.Width;
            TextRenderer.DrawText(e.Graphics, _suffixText, Font, location, _suffixColor, flags);
        }
    }
}
