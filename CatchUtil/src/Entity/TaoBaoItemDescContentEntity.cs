/*
 * Holds one piece of item description content as a numeric type code paired with its text.
 */
using Renrafen.CommonUtil;
namespace CatchUtil.Entity
{
    public class TaoBaoItemDescContentEntity
    {
        int _type;

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        string _text;

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
