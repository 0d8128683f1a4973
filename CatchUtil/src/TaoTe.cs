/*
 * Fetches Taobao item details, item descriptions and item lists through PublicAPI, using an id
 * read from a JSON config file under the application's startup folder. Each of the three fetch
 * methods first gets the id through GetTaoteId, which takes a static lock and, when the file is
 * missing, empty or unparsable, shows a TaoTeAuth dialog once and rereads the file. A response
 * code of 405 makes a fetch method delete that config file and call itself again, so the next id
 * lookup prompts for a new id. Null responses and other nonzero codes are logged and handed back
 * as they are.
 */
using Renrafen.CommonUtil;
using CatchUtil.Entity;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;
using CatchUtil.View;

namespace CatchUtil
{
    /// <summary>
    /// 映射淘宝方法
    /// </summary>
    public class TaoTe
    {
        /// <summary>
        /// Shared by every caller of GetTaoteId, so only one thread at a time reads the config file
        /// or shows the authorization dialog.
        /// </summary>
        static object lockObject = new object();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string _GetTaoteId(bool first)
        {
            string taoteId = null;
            // This is the same file that the fetch methods delete when the service returns 405.
            string filepath = System.Windows.Forms.Application.StartupPath + "\\ExConfig\\taobao\\cookie.cfg";
            if (System.IO.File.Exists(filepath))
            {
                string fileConts = System.IO.File.ReadAllText(filepath);
                if (!string.IsNullOrEmpty(fileConts))
                {
                    // Template for DeserializeAnonymousType: only a top-level taoteId string is
                    // read, and other JSON fields are ignored.
                    var obj = new { taoteId = "" };
                    // Malformed JSON is swallowed and leaves obj as the empty template, so the id
                    // stays null just as if the file were absent.
                    try
                    {
                        obj = JsonConvert.DeserializeAnonymousType(fileConts, obj);
                    }
                    catch (Exception) { }
                    if (obj != null && !string.IsNullOrEmpty(obj.taoteId))
                    {
                        taoteId = obj.taoteId;
                    }
                }
            }
            // The first flag limits prompting to one round: after OK the file is reread with first
            // set to false, so a dialog that closes with OK but leaves no usable id yields null
            // rather than a second prompt.
            if (first && string.IsNullOrEmpty(taoteId))
            {
                TaoTeAuth form = TaoTeAuth.CreateForm();
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return _GetTaoteId(false);
                }
                else
                {
                    // Cancel or any other non-OK result logs and returns null, and the fetch
                    // methods then return null without calling the service.
                    Log.WriteLog("请先在配置工具中输入正确的淘宝授权码");
                    return null;
                }
            }
            return taoteId;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string GetTaoteId()
        {
            string obj = "";
            // The lock is held while the modal dialog is open, so other threads asking for the id
            // wait until the user closes it.
            Monitor.Enter(lockObject);
            try
            {
                obj = _GetTaoteId(true);
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            return obj;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TaoResponse TaoTeItem(string itemId)
        {
            // A null or empty id means no id could be obtained, so no request is sent.
            string taoteId = GetTaoteId();
            if (string.IsNullOrEmpty(taoteId))
            {
                return null;
            }
            TaoResponse result = null;
            result = PublicAPI.GetTaoteItemByAssembly(taoteId, itemId, RenrafenAPI.EnumFun.sdk, "ignoreActivity");
            // A null result is logged with only the item id and returned as null.
            if (result == null)
            {
                Log.WriteLog("产品id:" + itemId);
            }
            else if (result == null || result.code != 0)
            {
                // Code 405 means the stored id was rejected: delete the file so the retry prompts
                // for a new one. Every rejection deletes the file and prompts again; the recursion
                // ends when the user cancels the dialog, the delete fails, or the service stops returning 405.
                if (result != null && result.code == 405)
                {
                    try
                    {
                        // If the delete fails, the failed response is returned without retrying.
                        System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "ExConfig\\taobao\\cookie.cfg"));
                    }
                    catch (Exception) { return result; }
                    return TaoTeItem(itemId);
                }
                else
                {
                    // Other nonzero codes are logged with the service message and the failed
                    // response is still returned, so callers must check code themselves.
                    Log.WriteLog("产品id:" + itemId + "，获取淘宝宝贝信息出错！" + result.msg);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> TaoTeItemDesc(string itemId)
        {
            string taoteId = GetTaoteId();
            if (string.IsNullOrEmpty(taoteId))
            {
                return null;
            }
            // Same flow as TaoTeItem, but only the data field is handed back.
            RenrafenAPITaoteItemDescResponse result = null;
            result = PublicAPI.GetTaoteItemDescByAssembly(taoteId, itemId, RenrafenAPI.EnumFun.sdk, "ignoreActivity");
            if (result == null)
            {
                Log.WriteLog("获取淘宝宝贝描述出错-" + itemId);
            }
            else if (result == null || result.code != 0)
            {
                if (result != null && result.code == 405)
                {
                    try
                    {
                        System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "ExConfig\\taobao\\cookie.cfg"));
                    }
                    catch (Exception) { return result.data; }
                    // The recursive call repeats the id lookup, which prompts again because the
                    // config file is now gone.
                    return TaoTeItemDesc(itemId);
                }
                else
                {
                    Log.WriteLog("产品id:" + itemId + "，获取淘宝宝贝信息出错！" + result.msg);
                }
            }
            // Only data is passed back whatever the code, so a non-405 failure returns the data
            // field of the failed response.
            if (result != null) return result.data;
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RenrafenAPITaoteItemListResponse TaoTeItemList(string sort, string cId, string price_start, string price_end, string q, int page, int pageSize)
        {
            #region 前置检验
            string taoteId = GetTaoteId();
            if (string.IsNullOrEmpty(taoteId))
            {
                return null;
            }
            #endregion
            RenrafenAPITaoteItemListResponse result = null;
            // Paging and filter arguments go to the service unchanged, and the 405 retry below
            // passes the same arguments again.
            result = PublicAPI.GetTaoteItemListByAssembly(taoteId, sort, cId, price_start, price_end, q, page, pageSize, RenrafenAPI.EnumFun.sdk, "ignoreActivity");
            if (result == null)
            {
                Log.WriteLog("获取淘宝店铺信息出错");
            }
            else if (result == null || result.code != 0)
            {
                if (result != null && result.code == 405)
                {
                    try
                    {
                        System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "ExConfig\\taobao\\cookie.cfg"));
                    }
                    catch (Exception) { return result; }
                    return TaoTeItemList(sort, cId, price_start, price_end, q, page, pageSize);
                }
                else
                {
                    Log.WriteLog("获取淘宝店铺信息出错！" + result.msg);
                }
            }
            return result;
        }
    }
}
