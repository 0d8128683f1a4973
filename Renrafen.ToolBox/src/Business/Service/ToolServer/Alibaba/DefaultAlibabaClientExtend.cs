/*
 * Client used by the Alibaba service classes. Its constructor keeps a session and passes
 * renrafenPassword to DefaultAlibabaClient. Retries default to 1 because _retryTimes starts at 0.
 * The one-argument ExecuteWithRetry forwards with 0 as its second argument.
 */
using Alibaba.Api;
using Alibaba.Api.Request;
using Renrafen.ToolBox.Common;
using Alibaba.Api.Util;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    internal partial class DefaultAlibabaClientExtend : DefaultAlibabaClient
    {
        internal DefaultAlibabaClientExtend(string serverUrl, string appKey, string appSecret, string session,string renrafenPassword)
            :base(serverUrl,appKey,appSecret,renrafenPassword)
        {
            this._session = session;
            // A new instance's _retryTimes is always 0 here, so the constructor sets it to 1.
            if (this.RetryTimes <= 0)
            {
                this.RetryTimes = 1;
            }
        }

        

        private int _retryTimes;
        public int RetryTimes
        {
            get { return _retryTimes; }
            set { _retryTimes = value; }
        }

        private string _session = string.Empty;

      
        public T ExecuteWithRetry<T>(IAlibabaRequest<T> request) where T : AlibabaResponse
        {
            return this.ExecuteWithRetry(request, 0);
        }

     
    }
}
