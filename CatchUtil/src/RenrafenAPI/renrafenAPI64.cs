/*
 * Wraps a native library of catalogue, shop, translation and exchange-rate lookups behind one
 * string-returning method per export, all built to the same pattern. Each method first puts the
 * caller's EnumFun and shop id into a two-key dictionary and serializes it to a JSON string. That
 * string becomes the ExtraParam value of an outer request object, which also holds the lookup's
 * own arguments. The outer object is encoded as UTF-8 and handed to the matching Dll import. The
 * GoString that comes back is converted by RenrafenUtil and returned without inspection. The
 * methods share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace CatchUtil.RenrafenAPI
{
    /// <summary>
    /// Each public method sends its request as UTF-8 JSON bytes to a native export of the same
    /// purpose and turns the returned GoString into a .NET string through RenrafenUtil. The JSON
    /// property names come from the parameter or property names, so renaming a parameter changes
    /// the field the native side receives.
    /// </summary>
    public class renrafenAPI64 : renrafenAPII
    {
        /// <summary>
        /// Native entry points in renrafenAPI64.dll. Each EntryPoint must match the exported symbol
        /// name exactly, or the first call throws EntryPointNotFoundException. The library is
        /// loaded on the first call to any of these methods, not when the class is created.
        /// </summary>
        public class Dll
        {
            //*考拉商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetKaoLaItem")]
            public static extern GoString GetKaoLaItem(byte[] name);
            //*唯品会商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetVipItem")]
            public static extern GoString GetVipItem(byte[] name);
            //*小红书商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetXiaoHongShuItem")]
            public static extern GoString GetXiaoHongShuItem(byte[] name);
            //*weiwei商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetVvicItem")]
            public static extern GoString GetVvicItem(byte[] name);
            //*蘑菇街商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetMoGuItem")]
            public static extern GoString GetMoGuItem(byte[] name);
            //*拼多多商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetPddItem")]
            public static extern GoString GetPddItem(byte[] name);
            //*拼多多商品详情【合并款式】*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetPddItemByMerge")]
            public static extern GoString GetPddItemByMerge(byte[] name);
            //*拼多多降价提醒*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "PddTaskAdd")]
            public static extern GoString PddTaskAdd(byte[] name);
            //*微店商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetWeidianItem")]
            public static extern GoString GetWeidianItem(byte[] name);
            //*抖音小店商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetDouYinItem")]
            public static extern GoString GetDouYinItem(byte[] name);
            //*京东商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetJDItem")]
            public static extern GoString GetJDItem(byte[] name);
            //*天猫店铺商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTmallShopItem")]
            public static extern GoString GetTmallShopItem(byte[] name);
            //*淘宝--店铺信息*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoShopInfo")]
            public static extern GoString GetTaoShopInfo(byte[] name);
            //*淘宝--店铺商品*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoShopItems")]
            public static extern GoString GetTaoShopItems(byte[] name);
            //*阿里巴巴--店铺商品*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetAliShopItems")]
            public static extern GoString GetAliShopItems(byte[] name);
            //*阿里巴巴--店铺分类*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetAliShopCat")]
            public static extern GoString GetAliShopCat(byte[] name);
            //*淘宝商品描述v1*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoDescV1")]
            public static extern GoString GetTaoDescV1(byte[] name);
            //*淘宝商品描述v2*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoDescV2")]
            public static extern GoString GetTaoDescV2(byte[] name);
            //*淘宝商品描述v3*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoDescV3")]
            public static extern GoString GetTaoDescV3(byte[] name);
            //*淘宝--店铺分类*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoShopCat")]
            public static extern GoString GetTaoShopCat(byte[] name);
            //*Shopee商品详情*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetShopeeItem")]
            public static extern GoString GetShopeeItem(byte[] name);
            //*通用翻译*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "TranslateService")]
            public static extern GoString TranslateService(byte[] name);
            //*全球速卖通*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetAliexpressItem")]
            public static extern GoString GetAliexpressItem(byte[] name);
            //*工具-汇率*
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetToolRateV1")]
            public static extern GoString GetToolRateV1(byte[] name);
            //数字淘特-淘特授权
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoteAuth")]
            public static extern GoString GetTaoteAuth(byte[] name);
            //数字淘特-淘特授权校验
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoteAuthCheck")]
            public static extern GoString GetTaoteAuthCheck(byte[] name);
            //数字淘特-淘特商品列表
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoteItemList")]
            public static extern GoString GetTaoteItemList(byte[] name);
            //数字淘特-淘特商品
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoteItem")]
            public static extern GoString GetTaoteItem(byte[] name);
            //数字淘特-淘特商品描述
            [System.Runtime.InteropServices.DllImport("renrafenAPI64.dll", EntryPoint = "GetTaoteItemDesc")]
            public static extern GoString GetTaoteItemDesc(byte[] name);
        }
        //*数字淘特-淘特商品描述*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoteItemDesc(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            // A new dictionary is built on every call and never reused. Its two keys are distinct
            // constants, so Add cannot throw for a duplicate key. A null shopId is accepted as a
            // value and later serialized as JSON null.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            // Enum ToString yields the member name. A value cast from an int that matches no named
            // member is sent as its number in text form, for example "7", so the native side sees
            // digits instead of a name.
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // ExtraParam is serialized on its own before the outer object, so the outer JSON
            // carries it as one string value with escaped quotes, not as a nested object. The
            // outer keys appear in the order declared here: taoteId, itemId, ExtraParam.
            string TEXTinput = JsonConvert.SerializeObject(new { taoteId, itemId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // Encoding.UTF8.GetBytes emits no byte-order mark. The array is marshaled as a pointer
            // to its first element, and this signature passes no separate length.
            var T = Dll.GetTaoteItemDesc(Encoding.UTF8.GetBytes(TEXTinput));
            // No parsing or status check happens in this method. Whatever text the conversion
            // produces, including an error reply from the native side, goes straight to the
            // caller.
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*数字淘特-淘特商品*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoteItem(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            // Same request shape as GetTaoteItemDesc. The two differ only in the export they call,
            // so a change to one payload usually has to be mirrored in the other.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new { taoteId, itemId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // The outer object holds the same taoteId and itemId fields as the description call,
            // and the reply comes from the GetTaoteItem export.
            var T = Dll.GetTaoteItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*数字淘特-淘特商品列表*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoteItemList(string taoteId, string sort, string cId, string price_start, string price_end, string q, int page, int pageSize, EnumFun fun, string shopId)
        {
            // The extra dictionary is built exactly as in the other lookups; only the outer object
            // differs for the list query.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // page and pageSize are ints and serialize as JSON numbers, while price_start,
            // price_end, sort and cId are strings and stay quoted. For example, page 2 with
            // price_start "10" gives "page":2 and "price_start":"10". A null q is sent as null,
            // not as an empty string.
            string TEXTinput = JsonConvert.SerializeObject(new { taoteId, sort, cId, price_start, price_end, q, page, pageSize, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // The ten outer fields are sent in declaration order, ending with ExtraParam.
            var T = Dll.GetTaoteItemList(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*数字淘特-淘特授权校验*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoteAuthCheck(string bId, string code, EnumFun fun, string shopId)
        {
            // The authorization check pairs bId with the code argument; the extra dictionary is
            // filled the same way as in every other Taote call.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // Only bId, code and ExtraParam reach the native side. Both arguments are strings, so
            // they are quoted even when they hold digits.
            string TEXTinput = JsonConvert.SerializeObject(new { bId, code, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetTaoteAuthCheck(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*数字淘特-淘特授权*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoteAuth(string bId, EnumFun fun, string shopId)
        {
            // The extra dictionary is built as in the check call. The request carries only bId
            // besides ExtraParam, since no code exists yet at this step.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The outer object has two keys, bId and ExtraParam. Whatever the native side returns
            // is the input a caller later feeds to GetTaoteAuthCheck as code only if the caller
            // does so; this method keeps nothing.
            string TEXTinput = JsonConvert.SerializeObject(new { bId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetTaoteAuth(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
    
        //*考拉商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetKaoLaItem(string itemId, EnumFun fun, string shopId)
        {
            // From here on, most single-item lookups serialize a typed ExtraEntity instead of an
            // anonymous object.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The JSON key names come from ExtraEntity's property names, not from this method's
            // parameters. Renaming itemId changes nothing in the payload. The item id is sent
            // under the ItemUrl key whether it holds an id or a full URL.
            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // The export receives the ExtraEntity JSON as UTF-8 bytes, just like the
            // anonymous-object calls.
            var T = Dll.GetKaoLaItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*唯品会商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVipItem(string itemId, EnumFun fun, string shopId)
        {
            // Identical payload to GetKaoLaItem; only the import invoked below differs.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // itemId is copied into ItemUrl unchanged, with no trimming or URL validation.
            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            var T = Dll.GetVipItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*小红书商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetXiaoHongShuItem(string itemId, EnumFun fun, string shopId)
        {
            // Same dictionary, with the enum name under the first key and shopId under the second.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The request body has the same keys as the other ExtraEntity lookups; the export
            // alone decides how ItemUrl is read.
            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            var T = Dll.GetXiaoHongShuItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*weiwei商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVvicItem(string itemId, EnumFun fun, string shopId)
        {
            // The method name and export say Vvic while the adjacent native comment uses another
            // spelling. The EntryPoint string is what must match the library.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // Payload built the same way as the other ExtraEntity lookups.
            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            var T = Dll.GetVvicItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*蘑菇街商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMoGuItem(string itemId, EnumFun fun, string shopId)
        {
            // Same two-entry extra dictionary as the neighbouring item lookups.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // Calls GetMoGuItem; the reply text is not checked.
            var T = Dll.GetMoGuItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*拼多多商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPddItem(string itemId, EnumFun fun, string shopId)
        {
            // The plain item lookup. GetPddItemByMerge and PddTaskAdd below send byte-for-byte the
            // same JSON for equal arguments.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // Only the chosen export distinguishes this call from the merge and task variants.
            var T = Dll.GetPddItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*拼多多商品详情【合并款式】*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPddItemByMerge(string itemId, EnumFun fun, string shopId)
        {
            // Same input as GetPddItem; the merged-variant behaviour lives entirely in the native
            // export.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // The GetPddItemByMerge export receives the identical ExtraEntity JSON.
            var T = Dll.GetPddItemByMerge(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*拼多多降价提醒*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PddTaskAdd(string itemId, EnumFun fun, string shopId)
        {
            // Despite the task-style name, the request is an ordinary ExtraEntity item payload; no
            // schedule or threshold is passed from here.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // Calling this twice with the same arguments sends two identical requests; this method
            // keeps no record to prevent repeats.
            var T = Dll.PddTaskAdd(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*微店商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetWeidianItem(string itemId, EnumFun fun, string shopId)
        {
            // Same extra dictionary pattern as the other ExtraEntity lookups.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // The result text goes back unparsed.
            var T = Dll.GetWeidianItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*抖音小店商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDouYinItem(string itemId, EnumFun fun, string shopId)
        {
            // The extra dictionary is filled in the same order, enum name first and shopId second.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // Calls the GetDouYinItem export with the UTF-8 ExtraEntity bytes.
            var T = Dll.GetDouYinItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*京东商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetJDItem(string itemId, EnumFun fun, string shopId)
        {
            // Same pattern; itemId ends up under ItemUrl.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = itemId,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            // Uses the GetJDItem export.
            var T = Dll.GetJDItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*天猫店铺商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTmallShopItem(string ShopUrl, int Page, EnumFun fun, string shopId)
        {
            // Paged shop listing, built with an anonymous object rather than ExtraEntity.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The keys keep the parameters' capitalisation, giving ShopUrl and Page. Page is an
            // int, so page 3 is sent as the number 3.
            string TEXTinput = JsonConvert.SerializeObject(new { ShopUrl, Page, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetTmallShopItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*淘宝--店铺信息*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoShopInfo(string shopUrl, EnumFun fun, string shopId)
        {
            // The shop-info request reuses ExtraEntity, although it carries a shop address rather
            // than an item.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // shopUrl is stored in ItemUrl, so the native side finds the shop address under the
            // item key.
            string TEXTinput = JsonConvert.SerializeObject(new ExtraEntity
            {
                ItemUrl = shopUrl,
                ExtraParam = JsonConvert.SerializeObject(TEXTextra)
            });

            var T = Dll.GetTaoShopInfo(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*淘宝--店铺商品*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoShopItems(string taoShopId, string Ck, int Page, string ShopType, string catId, EnumFun fun, string shopId)
        {
            // Two shop identifiers travel separately. taoShopId goes in the outer object as the
            // shop being listed, while shopId goes only into ExtraParam under the second key.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // Page is numeric and the other outer fields are strings. A null catId or Ck is
            // serialized as null rather than being omitted.
            string TEXTinput = JsonConvert.SerializeObject(new { taoShopId, Ck, Page, ShopType, catId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetTaoShopItems(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*阿里巴巴--店铺商品*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetAliShopItems(string memberId, int Page, string CatId)
        {
            // This method takes no EnumFun or shop id. The first key holds a fixed text, and the
            // second key is never added, so ExtraParam has one entry.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", "ALI_SHOP_FUN_PLACEHOLDER");


            // Page is declared first here, so it leads the outer object, ahead of memberId and
            // CatId.
            string TEXTinput = JsonConvert.SerializeObject(new { Page, memberId, CatId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetAliShopItems(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*阿里巴巴--店铺分类*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetAliShopCat(string memberId)
        {
            // Like GetAliShopItems, this method uses a one-entry extra dictionary with the fixed
            // text and no shop id key.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", "ALI_SHOP_FUN_PLACEHOLDER");

            // The outer object holds only memberId and ExtraParam.
            string TEXTinput = JsonConvert.SerializeObject(new { memberId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetAliShopCat(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*淘宝商品描述v1*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoDescV1(string itemId, EnumFun fun, string shopId)
        {
            // Version 1 of the three description calls, which all build the same itemId payload.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new { itemId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // GetTaoDescV1, V2 and V3 differ only in which export receives these bytes.
            var T = Dll.GetTaoDescV1(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*淘宝商品描述v2*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoDescV2(string itemId, EnumFun fun, string shopId)
        {
            // The payload is identical to GetTaoDescV1 for the same arguments.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new { itemId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // Routed to the GetTaoDescV2 export.
            var T = Dll.GetTaoDescV2(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*淘宝商品描述v3*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoDescV3(string itemId, EnumFun fun, string shopId)
        {
            // The payload is again identical to the V1 and V2 calls.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            string TEXTinput = JsonConvert.SerializeObject(new { itemId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // Routed to the GetTaoDescV3 export.
            var T = Dll.GetTaoDescV3(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*淘宝--店铺分类*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTaoShopCat(string taoShopId, EnumFun fun, string ToolshopId)
        {
            // The shop id for the extra dictionary arrives as ToolshopId. It is kept apart from
            // taoShopId, the shop whose categories are fetched.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", ToolshopId);

            // Only taoShopId appears in the outer object; ToolshopId is reachable only inside
            // ExtraParam.
            string TEXTinput = JsonConvert.SerializeObject(new { taoShopId, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetTaoShopCat(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }

        //*Shopee商品详情*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetShopeeItem(string itemUrl, EnumFun fun, string shopId)
        {
            // Same two-entry extra dictionary as the item lookups.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The key is itemUrl in lower camel case, taken from the parameter. It differs from
            // ExtraEntity's ItemUrl key used by the other item lookups.
            string TEXTinput = JsonConvert.SerializeObject(new { itemUrl, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetShopeeItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*通用翻译*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string TranslateService(string srcText, string srcLanguage, string tgtLanguage, string platform, EnumFun fun, string shopId)
        {
            // Translation requests carry the same enum and shop id pair as the catalogue calls.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // All four text fields are strings and are sent as given. An empty srcText is sent as
            // "", and a null one as null.
            string TEXTinput = JsonConvert.SerializeObject(new { srcText, srcLanguage, tgtLanguage, platform, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.TranslateService(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*全球速卖通*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetAliexpressItem(string url, EnumFun fun, string shopId)
        {
            // The extra dictionary matches every other method except the two that take only
            // memberId.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The single lookup argument is sent under the key url.
            string TEXTinput = JsonConvert.SerializeObject(new { url, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            var T = Dll.GetAliexpressItem(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
        //*工具-汇率*
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetToolRate(string from, string to, EnumFun fun, string shopId)
        {
            // The rate lookup uses the same extra dictionary as the other calls.
            Dictionary<string, string> TEXTextra = new Dictionary<string, string>();
            TEXTextra.Add("qp4:^*$!@", fun.ToString());
            TEXTextra.Add("l6o^*$!@", shopId);

            // The from and to arguments become JSON keys of the same names. Using from as a plain
            // parameter name is allowed in C# because it is only a keyword inside query
            // expressions.
            string TEXTinput = JsonConvert.SerializeObject(new { from, to, ExtraParam = JsonConvert.SerializeObject(TEXTextra) });

            // The public method name has no version suffix, but it calls the GetToolRateV1 export.
            var T = Dll.GetToolRateV1(Encoding.UTF8.GetBytes(TEXTinput));
            return RenrafenUtil.GoStringToCSharpString(T);
        }
    }
}
