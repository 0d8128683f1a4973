/*
 * Keeps the REST URL, login URL, app key and app secret for SSFX calls as static properties over
 * private fields, each null until assigned, so all callers read and write one shared copy.
 */
namespace Renrafen.ToolBox.Business.Service.Cache
{
    public class SSFXAppInfo
    {
        private static string _restUrl = null;
        internal static string SSFX_REST_URL
        {
            get { return _restUrl; }
            set { _restUrl = value; }
        }
        private static string _loginUrl = null;
        internal static string SSFX_login_URL
        {
            get { return _loginUrl; }
            set { _loginUrl = value; }
        }
        private static string _appKey = null;
        internal static string SSFXAppKey
        {
            get { return _appKey; }
            set { _appKey = value; }
        }
        private static string _appSecret = null;
        internal static string SSFXAppSecret
        {
            get { return _appSecret; }
            set { _appSecret = value; }
        }
    }
}
