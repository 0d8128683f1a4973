/*
 * Holds one JD SKU's price values exactly as received, with every member a string and no parsing
 * or checks. All five properties only wrap their private fields, and the empty constructor leaves
 * each of them null.
 */
namespace CatchUtil.JD.Temp
{
    public class jdSkuModel
    {
        public jdSkuModel() { }

        /// <summary>
        /// 原价
        /// </summary>
        private string _p;
        /// <summary>
        /// Because p and op are strings, any numeric comparison or arithmetic on them has to parse
        /// them first.
        /// </summary>
        public string p
        {
            get { return _p; }
            set { _p = value; }
        }

        /// <summary>
        /// 当前部分
        /// </summary>
        private string _op;
        public string op
        {
            get { return _op; }
            set { _op = value; }
        }

        /// <summary>
        /// 折扣
        /// </summary>
        private string _m;
        public string m
        {
            get { return _m; }
            set { _m = value; }
        }

        /// <summary>
        /// cbf
        /// </summary>
        private string _cbf;
        public string cbf
        {
            get { return _cbf; }
            set { _cbf = value; }
        }

        /// <summary>
        /// sku
        /// </summary>
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
