/*
 * Holds a currency conversion result: the response adds a data property to the fields inherited
 * from RenrafenApiResponse. ToolRateV1Entity carries the currency pair, the rate and the day, all
 * as plain strings that callers must parse themselves.
 */
using System.Linq;

namespace CatchUtil.Entity
{
    public class RenrafenAPIToolRateV1Response : RenrafenApiResponse
    {
        ToolRateV1Entity _data;

        public ToolRateV1Entity data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    public class ToolRateV1Entity {
        string _from;
        /// <summary>
        /// 被换算的货币
        /// </summary>
        public string from
        {
            get { return _from; }
            set { _from = value; }
        }
        string _to;
        /// <summary>
        /// 换算后的货币
        /// </summary>
        public string to
        {
            get { return _to; }
            set { _to = value; }
        }
        /// <summary>
        /// The rate is stored as text, so numeric use needs a parse first, and null or malformed
        /// text is passed through unchanged.
        /// </summary>
        string _rate;
        /// <summary>
        /// 汇率
        /// </summary>
        public string rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        string _cur_day;
        /// <summary>
        /// 当前时间
        /// </summary>
        public string cur_day
        {
            get { return _cur_day; }
            set { _cur_day = value; }
        }
    }
}
