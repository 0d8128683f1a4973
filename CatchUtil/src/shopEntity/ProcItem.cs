/*
 * Holds one product's id, main image, price and title as plain strings behind simple properties,
 * with no validation or conversion.
 */
namespace CatchUtil.shopEntity
{
    public class ProcItem
    {

        /// <summary>
        /// Each backing field is read and written only through its matching property and starts as
        /// null.
        /// </summary>
        private string _id;
        private string _imgSrc;
        private string _price;
        private string _title;
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 宝贝主图
        /// </summary>
        public string imgSrc
        {
            set { _imgSrc = value; }
            get { return _imgSrc; }
        }
        /// <summary>
        /// 原价
        /// </summary>
        public string price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 宝贝标题
        /// </summary>
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
    }
}
