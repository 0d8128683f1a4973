/*
 * Checks user-entered URLs, adding an http scheme to host-only forms before handing them to
 * DataDetect.IsValidUrl.
 */
using PDDZHULISDK;
using Renrafen.CommonUtil;
using System;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.Common
{
    public class WebBrowserController
    {
        
        
        /// <summary>
        ///  www.xxx.com 这种格式也返回true
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool IsValidUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            else
            {
                if (url.ToLower().StartsWith("www."))
                {
                    url = "http://" + url;
                }
                if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://"))
                {
                    url = "http://" + url;
                }
                return DataDetect.IsValidUrl(url, false);
            }
        }
    }
}
