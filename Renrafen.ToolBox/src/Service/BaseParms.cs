/*
 * Shared request and response shapes: a general response envelope, verification fields whose
 * string getters never return null, and paging fields that extend them.
 */
using Renrafen.ToolBox.Common;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Service
{
    public class APIObject
    {
        public object data { get; set; }
        public string msg { get; set; }
        public int code { get; set; }
        public object length { get; set; }
        
        
    }

    public class BaseVerifyParms
    {
        private string _BaseSign;
        public string BaseSign
        {
            // Returns an empty string when unset or set to null, as BaseToken does, so callers
            // need no null check.
            get { return _BaseSign ?? ""; }
            set { _BaseSign = value; }
        }

        private string _BaseToken;
        public string BaseToken
        {
            get { return _BaseToken ?? ""; }
            set { _BaseToken = value; }
        }



        private int _BaseId;
        public int BaseId
        {
            get { return _BaseId; }
            set { _BaseId = value; }
        }

    }

    public class BaseListParms : BaseVerifyParms
    {
        public int start { get; set; }

        /// <summary>
        /// Defaults to 1000 per page, while start defaults to 0.
        /// </summary>
        private int _limit = 1000;
        public int limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

    }


}
