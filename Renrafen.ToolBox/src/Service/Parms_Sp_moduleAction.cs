
/*
 * Holds the fields of one request as plain settable properties (an id, a count, module and action
 * names, a mac, a user name and a date string), derived from BaseVerifyParms.
 */
namespace Renrafen.ToolBox.Service
{
    //插入流行情使用统计模块请求参数
    public class Parms_Sp_moduleAction : BaseVerifyParms
    {
        public int id { get; set; }

        public int count { get; set; }

        public string module { get; set; }

        public string action { get; set; }

        public string mac { get; set; }

        public string userName { get; set; }

        public string date { get; set; }

        /// <summary>
        /// versions returns "1.00.01" until a caller assigns another value, and any assigned value,
        /// null included, is stored as given.
        /// </summary>
        private string _versions = "1.00.01";
        public string versions
        {
            set
            {
                _versions = value;
            }
            get
            {
                return this._versions;
            }
        }

    }

}
