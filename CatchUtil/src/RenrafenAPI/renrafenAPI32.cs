/*
 * Wraps the exports of the native library renrafenAPI32.dll in a C# class. Every public method
 * packs its arguments into one JSON text, encodes it as UTF-8 and passes the bytes to the matching
 * export declared in the nested Dll class. The returned GoString goes to
 * RenrafenUtil.GoStringToCSharpString, and that string is returned unchanged. Most methods also
 * build a small dictionary with the fun enum's text and a shop id, serialize it on its own, and
 * place that JSON text as a string-valued field of the outer request, so it arrives
 * double-encoded. No state is kept between calls and no call order is required.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace CatchUtil.RenrafenAPI
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls. No method parses,
    /// validates or status-checks the result. Callers get whatever text the conversion yields and
    /// must interpret it themselves.
    /// </summary>
    public class renrafenAPI32 : renrafenAPII
    {
        /// <summary>
        /// Each declaration binds a C# method to the native export of the same name. The library is
        /// located and loaded on the first call to any of them. A missing file or export surfaces
        /// as DllNotFoundException or EntryPointNotFoundException at that call, not at startup. No
        /// CallingConvention or CharSet is given, so the P/Invoke defaults apply to every entry.
        /// </summary>
        public class Dll
        {
            /// <summary>
            /// The byte array is marshaled as a pointer to its first element, and no separate
            /// length argument is passed. Every wrapper below fills it with Encoding.UTF8.GetBytes
            /// of a JSON string.
            /// </summary>
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetKaoLaItem")]
            public static extern GoString GetKaoLaItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetVipItem")]
            public static extern GoString GetVipItem(byte[] name);
           
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetXiaoHongShuItem")]
            public static extern GoString GetXiaoHongShuItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetVvicItem")]
            public static extern GoString GetVvicItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetMoGuItem")]
            public static extern GoString GetMoGuItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetPddItem")]
            public static extern GoString GetPddItem(byte[] name);

            /// <summary>
            /// Its wrapper builds exactly the same ExtraEntity request as GetPddItem; the two
            /// differ only in which export they call.
            /// </summary>
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetPddItemByMerge")]
            public static extern GoString GetPddItemByMerge(byte[] name);

            /// <summary>
            /// Also fed the same ExtraEntity request shape as GetPddItem, through the PddTaskAdd
            /// wrapper below.
            /// </summary>
            [DllImport("renrafenAPI32.dll", EntryPoint = "PddTaskAdd")]
            public static extern GoString PddTaskAdd(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetWeidianItem")]
            public static extern GoString GetWeidianItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetDouYinItem")]
            public static extern GoString GetDouYinItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetJDItem")]
            public static extern GoString GetJDItem(byte[] name);

           
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTmallShopItem")]
            public static extern GoString GetTmallShopItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoShopInfo")]
            public static extern GoString GetTaoShopInfo(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoShopItems")]
            public static extern GoString GetTaoShopItems(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetAliShopItems")]
            public static extern GoString GetAliShopItems(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetAliShopCat")]
            public static extern GoString GetAliShopCat(byte[] name);

            /// <summary>
            /// The V1, V2 and V3 description exports receive identical request JSON from their
            /// wrappers; only the export called differs.
            /// </summary>
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoDescV1")]
            public static extern GoString GetTaoDescV1(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoDescV2")]
            public static extern GoString GetTaoDescV2(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoDescV3")]
            public static extern GoString GetTaoDescV3(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoShopCat")]
            public static extern GoString GetTaoShopCat(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetShopeeItem")]
            public static extern GoString GetShopeeItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "TranslateService")]
            public static extern GoString TranslateService(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetAliexpressItem")]
            public static extern GoString GetAliexpressItem(byte[] name);

            /// <summary>
            /// The wrapper that calls this export is named GetToolRate, without the V1 suffix.
            /// </summary>
            [DllImport("renrafenAPI32.dll", EntryPoint = "GetToolRateV1")]
            public static extern GoString GetToolRateV1(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoteAuth")]
            public static extern GoString GetTaoteAuth(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoteAuthCheck")]
            public static extern GoString GetTaoteAuthCheck(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoteItemList")]
            public static extern GoString GetTaoteItemList(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoteItem")]
            public static extern GoString GetTaoteItem(byte[] name);

            [DllImport("renrafenAPI32.dll", EntryPoint = "GetTaoteItemDesc")]
            public static extern GoString GetTaoteItemDesc(byte[] name);
        }

        public string GetTaoteItemDesc(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            // fun is stored as fun.ToString(): the enum member's name, or its numeric value as
            // text when fun holds a value with no named member. The keys are fixed literals, so
            // Add cannot throw for a duplicate. A null shopId is kept as a null value and written
            // as JSON null.
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // The inner dictionary is serialized first, and its JSON text becomes a plain string
            // member, so it is escaped inside the outer JSON. Example with taoteId "1", itemId
            // "2", shopId "7", under default serializer settings:
            // {"taoteId":"1","itemId":"2","extraParams":"{\"fun\":\"<name>\",\"shopId\":\"7\"}"},
            // where <name> is fun's text. A reader must parse extraParams a second time.
            string reqParams = JsonConvert.SerializeObject(new { taoteId, itemId, extraParams = JsonConvert.SerializeObject(extraParams) });

            // UTF-8 keeps non-ASCII ids and text intact. The call blocks until the export returns.
            GoString s = Dll.GetTaoteItemDesc(Encoding.UTF8.GetBytes(reqParams));
            // No parsing or status check happens here, so the caller receives exactly what the
            // conversion yields.
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoteItem(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            string reqParams = JsonConvert.SerializeObject(new { taoteId, itemId, extraParams = JsonConvert.SerializeObject(extraParams) });

            // Same request layout as GetTaoteItemDesc for the same arguments; only the export
            // differs.
            GoString s = Dll.GetTaoteItem(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }


        public string GetTaoteItemList(string taoteId, string sort, string cId, string price_start, string price_end, string q, int page, int pageSize, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // page and pageSize are ints and serialize as JSON numbers. sort, cId, price_start,
            // price_end and q stay strings, and a null filter is written as null rather than left
            // out under default settings. Member names such as price_start become keys verbatim,
            // so renaming a parameter changes the key the export sees.
            string reqParams = JsonConvert.SerializeObject(new { taoteId, sort, cId, price_start, price_end, q, page, pageSize, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoteItemList(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoteAuthCheck(string bId, string code, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // bId and code sit at the top level beside extraParams. GetTaoteAuth below sends the
            // same bId without code.
            string reqParams = JsonConvert.SerializeObject(new { bId, code, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoteAuthCheck(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoteAuth(string bId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            string reqParams = JsonConvert.SerializeObject(new { bId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoteAuth(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        /// <summary>
        /// 考拉
        /// </summary>
        public string GetKaoLaItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // ExtraEntity carries the item id in its ItemUrl member and the nested JSON text in
            // ExtraParam. The JSON key names come from how ExtraEntity is declared, not from this
            // method.
            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            // Example: itemId "123" and shopId "7" put "123" in ItemUrl and the text
            // {"fun":"<name>","shopId":"7"} in ExtraParam. The outer JSON again holds the inner
            // object as an escaped string.
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetKaoLaItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetVipItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // This wrapper and the XiaoHongShu, Vvic, MoGu, Pdd, Weidian, DouYin and JD wrappers
            // build their request exactly as GetKaoLaItem does. None of them checks itemId, so an
            // empty or null id is passed straight to the export.
            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetVipItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetXiaoHongShuItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetXiaoHongShuItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetVvicItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetVvicItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetMoGuItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetMoGuItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetPddItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);


            GoString s = Dll.GetPddItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetPddItemByMerge(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);


            // For the same arguments, the request bytes are identical to those GetPddItem sends.
            GoString s = Dll.GetPddItemByMerge(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string PddTaskAdd(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);


            GoString s = Dll.PddTaskAdd(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetWeidianItem(string itemId,EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetWeidianItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetDouYinItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetDouYinItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetJDItem(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            entity.ItemUrl = itemId;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetJDItem(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTmallShopItem(string ShopUrl, int Page, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // ShopUrl and Page are anonymous-type members, so their keys keep the capitalized
            // spelling ShopUrl and Page. Page is written as a JSON number; Page 2 becomes
            // "Page":2.
            string reqParams = JsonConvert.SerializeObject(new {ShopUrl,Page, extraParams= JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTmallShopItem(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoShopInfo(string shopUrl, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            ExtraEntity entity = new ExtraEntity();
            // The shop URL goes into ItemUrl, so GetTaoShopInfo reuses the item request shape. The
            // export sees a shop URL under the same member that item wrappers use for an item id.
            entity.ItemUrl = shopUrl;
            entity.ExtraParam = JsonConvert.SerializeObject(extraParams);
            var jsonStr = JsonConvert.SerializeObject(entity);

            GoString s = Dll.GetTaoShopInfo(Encoding.UTF8.GetBytes(jsonStr));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoShopItems(string taoShopId,string Ck, int Page, string ShopType,string catId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // The keys keep the parameters' mixed casing: taoShopId, Ck, Page, ShopType, catId.
            // Renaming any of these parameters changes the JSON key the export receives. Page is
            // the only number among them.
            string reqParams = JsonConvert.SerializeObject(new { taoShopId,Ck,Page,ShopType,catId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoShopItems(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetAliShopItems(string memberId, int Page, string CatId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            // fun is a fixed string equal to the method name, and no shopId entry is added.
            // extraParams is therefore always {"fun":"GetAliShopItems"}, whatever the caller does.
            extraParams.Add("fun", "GetAliShopItems");

            // Page is written as a JSON number, while memberId and CatId are strings; a null CatId
            // is sent as JSON null.
            string reqParams = JsonConvert.SerializeObject(new {Page, memberId, CatId, extraParams = JsonConvert.SerializeObject(extraParams) });
            GoString s = Dll.GetAliShopItems(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetAliShopCat(string memberId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", "GetAliShopCat");

            // Same fixed-fun pattern as GetAliShopItems, with memberId as the only top-level field
            // besides extraParams.
            string reqParams = JsonConvert.SerializeObject(new { memberId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetAliShopCat(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoDescV1(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // The request is {itemId, extraParams}. GetTaoDescV2 and GetTaoDescV3 build the same
            // JSON text for the same arguments; only the export called differs.
            string reqParams = JsonConvert.SerializeObject(new { itemId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoDescV1(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoDescV2(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            string reqParams = JsonConvert.SerializeObject(new { itemId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoDescV2(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoDescV3(string itemId, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            string reqParams = JsonConvert.SerializeObject(new { itemId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoDescV3(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        public string GetTaoShopCat(string taoShopId, EnumFun fun, string ToolshopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            // The caller's ToolshopId fills the shopId key inside extraParams, while taoShopId
            // goes at the top level, so the two ids travel in different places.
            extraParams.Add("shopId", ToolshopId);

            string reqParams = JsonConvert.SerializeObject(new { taoShopId, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetTaoShopCat(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }


        public string GetShopeeItem(string itemUrl, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // Unlike the ExtraEntity-based wrappers, the URL is sent through an anonymous member
            // named itemUrl, taken from the parameter name.
            string reqParams = JsonConvert.SerializeObject(new { itemUrl, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetShopeeItem(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }


        public string TranslateService(string srcText, string srcLanguage, string tgtLanguage, string platform, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // srcText, srcLanguage, tgtLanguage and platform are passed through as given. Their
            // values are interpreted only by the export; nothing is checked here.
            string reqParams = JsonConvert.SerializeObject(new { srcText, srcLanguage, tgtLanguage, platform, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.TranslateService(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }


        /// <summary>
        /// 速卖通
        /// </summary>
        public string GetAliexpressItem(string url,EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // The key is url, so this request differs in field name from GetShopeeItem's itemUrl
            // even though both send a single address.
            string reqParams = JsonConvert.SerializeObject(new { url, extraParams = JsonConvert.SerializeObject(extraParams) });

            GoString s = Dll.GetAliexpressItem(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }

        /// <summary>
        /// 汇率
        /// </summary>
        public string GetToolRate(string from, string to, EnumFun fun, string shopId)
        {
            Dictionary<string, string> extraParams = new Dictionary<string, string>();
            extraParams.Add("fun", fun.ToString());
            extraParams.Add("shopId", shopId);

            // from and to become top-level keys verbatim, and neither is format-checked before the
            // call.
            string reqParams = JsonConvert.SerializeObject(new { from, to, extraParams = JsonConvert.SerializeObject(extraParams) });

            // The public name GetToolRate maps to the GetToolRateV1 export, so searching for the
            // export name will not find this method by its own name.
            GoString s = Dll.GetToolRateV1(Encoding.UTF8.GetBytes(reqParams));
            return RenrafenUtil.GoStringToCSharpString(s);
        }
    }
}
