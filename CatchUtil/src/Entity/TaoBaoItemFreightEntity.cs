/*
 * Carries both the request and the result of a Taobao postage lookup. The flag says whether a
 * postage lookup is wanted, the origin, destination and destination area id describe the route,
 * and postage holds the fee as text. The setters store values without any validation.
 */
using System.Linq;

namespace CatchUtil.Entity
{
    public class TaoBaoItemFreightEntity
    {
        private bool _isGet;
        private string _from;
        private string _to;
        private string _areaId;
        private string _postage;

        /// <summary>
        /// 是否获取淘宝商品邮费
        /// </summary>
        public bool isGet { get => _isGet; set => _isGet = value; }

        /// <summary>
        /// 发件地
        /// </summary>
        public string from { get => _from; set => _from = value; }

        /// <summary>
        /// 收件地
        /// </summary>
        public string to { get => _to; set => _to = value; }

        /// <summary>
        /// 收件地AreaId
        /// </summary>
        public string areaId { get => _areaId; set => _areaId = value; }

        /// <summary>
        /// 淘宝邮费
        /// </summary>
        public string postage { get => _postage; set => _postage = value; }
    }
}
