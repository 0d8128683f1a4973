/* Stand-in for the native renrafenAPI32/64 library that CatchUtil calls through DllImport
   (the maker's binary, not available here). Every export takes the request as UTF-8 JSON bytes
   and answers with an error reply in the library's JSON shape ({"code","msg","data"}), so the
   callers in PublicAPI reach their own retry and error path. Built by renrafenAPI.targets. */

typedef struct { const char *p; int n; } GoString;

#define EXPORT(name) \
    GoString name(const char *request) \
    { \
        static const char reply[] = "{\"code\":-1,\"msg\":\"" #name ": the native renrafenAPI library is not available (stand-in)\",\"data\":null}"; \
        GoString s = { reply, (int)sizeof(reply) - 1 }; \
        (void)request; \
        return s; \
    }

EXPORT(GetKaoLaItem)
EXPORT(GetVipItem)
EXPORT(GetXiaoHongShuItem)
EXPORT(GetVvicItem)
EXPORT(GetMoGuItem)
EXPORT(GetPddItem)
EXPORT(GetPddItemByMerge)
EXPORT(PddTaskAdd)
EXPORT(GetWeidianItem)
EXPORT(GetDouYinItem)
EXPORT(GetJDItem)
EXPORT(GetTmallShopItem)
EXPORT(GetTaoShopInfo)
EXPORT(GetTaoShopItems)
EXPORT(GetAliShopItems)
EXPORT(GetAliShopCat)
EXPORT(GetTaoDescV1)
EXPORT(GetTaoDescV2)
EXPORT(GetTaoDescV3)
EXPORT(GetTaoShopCat)
EXPORT(GetShopeeItem)
EXPORT(TranslateService)
EXPORT(GetAliexpressItem)
EXPORT(GetToolRateV1)
EXPORT(GetTaoteAuth)
EXPORT(GetTaoteAuthCheck)
EXPORT(GetTaoteItemList)
EXPORT(GetTaoteItem)
EXPORT(GetTaoteItemDesc)
