// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress suite): the colours a control's
// Appearance holds; a colour takes effect on its control once its Use* option is on.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly Action<AppearanceObject> _apply;
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;

        public AppearanceObject(Action<AppearanceObject> apply)
        {
            _apply = apply;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Changed(); }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Changed(); }
        }

        internal void Changed()
        {
            if (_apply != null)
            {
                _apply(this);
            }
        }

        /// <summary>
        /// Sets the control's colours from this appearance where the matching option is on.
        /// </summary>
        public static void ApplyTo(AppearanceObject appearance, System.Windows.Forms.Control control)
        {
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
            {
                control.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
            {
                control.BackColor = appearance.BackColor;
            }
        }
    }
}
