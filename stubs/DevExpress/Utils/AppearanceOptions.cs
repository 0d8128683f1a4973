// Stand-in for DevExpress.Utils.AppearanceOptions (DevExpress suite): which colours of an
// Appearance are used.
namespace DevExpress.Utils
{
    /// <summary>
    /// Only the fore and back colour switches exist here; DevExpress also offers others, such as
    /// UseFont.
    /// </summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useForeColor;
        private bool _useBackColor;

        internal AppearanceOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public bool UseForeColor
        {
            get { return _useForeColor; }
            set { _useForeColor = value; _owner.Changed(); }
        }

        public bool UseBackColor
        {
            get { return _useBackColor; }
            set { _useBackColor = value; _owner.Changed(); }
        }
    }
}
