/*
 * Describes an item update as a flat set of properties and turns them into request parameters
 * through the IShopeeRequest<V21_Update_itemResponse> contract: GetApiName gives the path,
 * GetApiUrl an empty string, and GetParameters a ShopeeDictionary holding every property under its
 * own name. Structured parts such as attributes, logistics, wholesale tiers and dimensions appear
 * both as a JSON or text property and as separate scalar properties for the pieces inside it, and
 * both forms are added as top-level keys. The class does no validation or nesting itself; building
 * the strings and choosing which scalars to fill is left to the caller.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V21_Update_itemRequest : IShopeeRequest<V21_Update_itemResponse>
    {
        /// <summary>
        /// 商品描述
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 商品重量，kg
        /// </summary>
        public string weight { get; set; }

        /// <summary>
        /// 预售订单支持的天数
        /// </summary>
        public string pre_order { get; set; }
        /// <summary>
        /// 备货时间
        /// </summary>
        public int days_to_ship { get; set; }
        /// <summary>
        /// 是否预售商品
        /// </summary>
        public bool is_pre_order { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string item_name { get; set; }
        /// <summary>
        /// [{"attribute_id": 100033, "attribute_value_list": [{"value_id": 13000, "original_value_name": "AAA","value_unit": "mg"},{"value_id": 10000, "original_value_name": "3","value_unit": "mg"}]}]
        /// 商品属性
        /// </summary>
        public string attribute_list { get; set; }
        /// <summary>
        /// 属性id
        /// </summary>
        public int attribute_id { get; set; }
        /// <summary>
        /// 配置属性
        /// </summary>
        public string attribute_value_list { get; set; }
        /// <summary>
        /// 值ID，当为配置属性时，需传对应的属性值id
        /// </summary>
        public int value_id { get; set; }
        /// <summary>
        /// 原属性值名称，当为输入属性时，需传此参数
        /// </summary>
        public string original_value_name { get; set; }
        /// <summary>
        /// 属性单位
        /// </summary>
        public string value_unit { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string image { get; set; }
        /// <summary>
        /// 图片ID：当指定image时可为空
        /// </summary>
        public string image_id_list { get; set; }
        /// <summary>
        /// 商品SKU
        /// </summary>
        public string item_sku { get; set; }
        /// <summary>
        /// 在架：NORMAL 下架：UNLIST,删除：DELETED
        /// </summary>
        public string item_status { get; set; }


        /// <summary>
        /// 物流信息
        /// </summary>
        public string logistic_info { get; set; }
        /// <summary>
        /// 尺码ID
        /// </summary>
        public int size_id { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public string shipping_fee { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool enabled { get; set; }
        /// <summary>
        /// 物流渠道ID
        /// </summary>
        public int logistic_id { get; set; }
        /// <summary>
        /// 是否包邮
        /// </summary>
        public bool is_free { get; set; }
        /// <summary>
        /// 批发
        /// </summary>
        public string wholesale { get; set; }
        /// <summary>
        /// Wholesale tier bounds and price, sent as their own keys alongside the wholesale string;
        /// the two ints stay 0 when never set.
        /// </summary>
        public int min_count { get; set; }
        public string unit_price { get; set; }
        public int max_count { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        public long item_id { get; set; }
        /// <summary>
        /// 产品分类ID
        /// </summary>
        public int category_id { get; set; }
        /// <summary>
        /// 产品尺寸 包裹高度, 包裹长度, 包裹宽度 shipping size unit : cm
        /// </summary>
        public string dimension { get; set; }
        /// <summary>
        /// 包裹高度
        /// </summary>
        public int package_height { get; set; }
        /// <summary>
        /// 包裹长度
        /// </summary>
        public int package_length { get; set; }
        /// <summary>
        /// 包裹宽度
        /// </summary>
        public int package_width { get; set; }
        /// <summary>
        /// 条件 NEW
        /// </summary>
        public string condition { get; set; }
        /// <summary>
        /// 视频文件列表
        /// </summary>
        public string video_upload_id { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string brand { get; set; }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int brand_id { get; set; }
        /// <summary>
        /// 原本地品牌名
        /// </summary>
        public string original_brand_name { get; set; }
        /// <summary>
        /// 危险品标识
        /// </summary>
        public int item_dangerous { get; set; }
        /// <summary>
        /// 商品纳税信息
        /// </summary>
        public string tax_info { get; set; }
        /// <summary>
        /// NCM编码
        /// </summary>
        public string ncm { get; set; }
        /// <summary>
        /// 州内CFOP
        /// </summary>
        public string same_state_cfop { get; set; }
        /// <summary>
        /// 跨州CFOP
        /// </summary>
        public string diff_state_cfop { get; set; }
        /// <summary>
        /// CSOSN
        /// </summary>
        public string csosn { get; set; }
        /// <summary>
        /// 商品制造地
        /// </summary>
        public string origin { get; set; }

        /// <summary>
        /// Sent under the "cest" key unchanged; no format is applied here.
        /// </summary>
        public string cest { get; set; }
        /// <summary>
        /// 度量单位
        /// </summary>
        public string measure_unit { get; set; }
        /// <summary>
        /// 发票实质
        /// </summary>
        public string invoice_option { get; set; }
        /// <summary>
        /// 商品的增值税率
        /// </summary>
        public string vat_rate { get; set; }


        /// <summary>
        /// hs_code and tax_code, like the other tax fields, are copied as they are into the
        /// parameters with no format check.
        /// </summary>
        public string hs_code { get; set; }
        public string tax_code { get; set; }
        /// <summary>
        /// 商品投诉政策
        /// </summary>
        public string complaint_policy { get; set; }
        /// <summary>
        /// 保证期
        /// </summary>
        public string warranty_time { get; set; }
        /// <summary>
        /// 除外商责任保证
        /// </summary>
        public bool exclude_entrepreneur_warranty { get; set; }

        /// <summary>
        /// An int, so when never set GetParameters still passes 0 to Add.
        /// </summary>
        public int complaint_address_id { get; set; }
        /// <summary>
        /// 合规性信息
        /// </summary>
        public string additional_information { get; set; }
        /// <summary>
        /// 描述信息
        /// </summary>
        public string description_info { get; set; }
        /// <summary>
        /// Sent as separate flat keys next to description_info; any nesting among these string
        /// fields is up to the caller when filling them.
        /// </summary>
        public string extended_description { get; set; }
        
        public string field_list { get; set; }

        public string field_type { get; set; }

        public string text { get; set; }
        
        
        public string image_info { get; set; }

        /// <summary>
        /// A single string, separate from image_id_list above; both are sent.
        /// </summary>
        public string image_id { get; set; }

        public string description_type { get; set; }

        /// <summary>
        /// Relative path only; this class holds no host.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/product/update_item";

        }

        /// <summary>
        /// Returns an empty string, so no address is carried by this request object.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Adds all 63 properties in declaration order with no filtering, so unset strings reach
        /// Add as null and unset numbers and bools as 0 or false.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("description", description);
            parm.Add("weight", weight);
            parm.Add("pre_order", pre_order);
            // days_to_ship is an int and is_pre_order a bool; Add takes them unconverted, and
            // since the result is an IDictionary<string, string>, ShopeeDictionary turns them into
            // strings itself.
            parm.Add("days_to_ship", days_to_ship);
            parm.Add("is_pre_order", is_pre_order);
            parm.Add("item_name", item_name);
            // attribute_list already holds the full JSON array, yet attribute_id, value_id and the
            // other pieces are also sent flat, so a caller filling both has to keep them in
            // agreement.
            parm.Add("attribute_list", attribute_list);
            parm.Add("attribute_id", attribute_id);
            parm.Add("attribute_value_list", attribute_value_list);
            parm.Add("value_id", value_id);
            parm.Add("original_value_name", original_value_name);
            parm.Add("value_unit", value_unit);
            parm.Add("image", image);
            parm.Add("image_id_list", image_id_list);
            parm.Add("item_sku", item_sku);
            parm.Add("item_status", item_status);
            // logistic_info carries the logistics JSON; size_id, shipping_fee, enabled,
            // logistic_id and is_free follow as separate keys, with enabled and is_free false when
            // unset.
            parm.Add("logistic_info", logistic_info);
            parm.Add("size_id", size_id);
            parm.Add("shipping_fee", shipping_fee);
            parm.Add("enabled", enabled);
            parm.Add("logistic_id", logistic_id);
            parm.Add("is_free", is_free);
            parm.Add("wholesale", wholesale);
            parm.Add("min_count", min_count);
            parm.Add("unit_price", unit_price);
            parm.Add("max_count", max_count);
            // item_id is a long and category_id an int; an item_id left unset is passed as 0.
            parm.Add("item_id", item_id);
            parm.Add("category_id", category_id);
            // dimension is a string while the three package sizes are ints, so both forms are sent
            // and the ints default to 0.
            parm.Add("dimension", dimension);
            parm.Add("package_height", package_height);
            parm.Add("package_length", package_length);
            parm.Add("package_width", package_width);
            parm.Add("condition", condition);
            parm.Add("video_upload_id", video_upload_id);
            parm.Add("brand", brand);
            parm.Add("brand_id", brand_id);
            parm.Add("original_brand_name", original_brand_name);
            parm.Add("item_dangerous", item_dangerous);
            parm.Add("tax_info", tax_info);
            parm.Add("ncm", ncm);
            parm.Add("same_state_cfop", same_state_cfop);
            parm.Add("diff_state_cfop", diff_state_cfop);
            parm.Add("csosn", csosn);
            parm.Add("origin", origin);
            parm.Add("cest", cest);
            parm.Add("measure_unit", measure_unit);
            parm.Add("invoice_option", invoice_option);
            parm.Add("vat_rate", vat_rate);
            parm.Add("hs_code", hs_code);
            parm.Add("tax_code", tax_code);
            parm.Add("complaint_policy", complaint_policy);
            parm.Add("warranty_time", warranty_time);
            // A bool; when never set, false is passed, which looks the same as an explicit false.
            parm.Add("exclude_entrepreneur_warranty", exclude_entrepreneur_warranty);
            parm.Add("complaint_address_id", complaint_address_id);
            parm.Add("additional_information", additional_information);
            parm.Add("description_info", description_info);
            parm.Add("extended_description", extended_description);
            parm.Add("field_list", field_list);
            parm.Add("field_type", field_type);
            parm.Add("text", text);
            parm.Add("image_info", image_info);
            parm.Add("image_id", image_id);
            parm.Add("description_type", description_type);
            return parm;
        }
    }
}
