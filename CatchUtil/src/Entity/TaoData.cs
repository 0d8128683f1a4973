/*
 * Groups one item, its seller and a transTime string into a single object; each property is a bare
 * field wrapper with no checks, so any of them may be null.
 */
using Renrafen.CommonUtil;
namespace CatchUtil.Entity
{
    public class TaoData
    {
        TaoBaoItemEntity _item;

        public TaoBaoItemEntity item
        {
            get { return _item; }
            set { _item = value; }
        }
        TaoBaoSellerEntity _seller;

        public TaoBaoSellerEntity seller
        {
            get { return _seller; }
            set { _seller = value; }
        }
        string _transTime;

        public string transTime
        {
            get { return _transTime; }
            set { _transTime = value; }
        }
    }
}
