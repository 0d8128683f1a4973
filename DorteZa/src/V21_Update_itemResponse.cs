/*
 * Describes the item record returned by the update-item call as a tree of Json.NET-mapped classes.
 * The top-level type extends ShopeeResponse and holds scalar item fields, nested objects for
 * pre-order, image, dimensions, brand, tax, complaint policy and description, and lists for
 * attributes, logistics and wholesale tiers. All JSON keys here are capitalized; when reading,
 * Json.NET falls back to a case-insensitive match, so lower-case keys still bind. Absent numbers
 * read as 0, absent flags as false, and absent objects and lists as null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorteZa.Response;

namespace DorteZa
{
	/// <summary>
	/// V21.product.update_item response.
	/// </summary>
	public class V21_Update_itemResponse: ShopeeResponse
	{

		[JsonProperty("Description")]
		public string Description { get; set; }

		[JsonProperty("Attribute_list")]
		public System.Collections.Generic.List<V21_Update_item_Attribute_list> Attribute_list { get; set; }

		[JsonProperty("Item_sku")]
		public string Item_sku { get; set; }

		[JsonProperty("Condition")]
		public string Condition { get; set; }

		[JsonProperty("Pre_order")]
		public V21_Update_item_Pre_order Pre_order { get; set; }

		[JsonProperty("Item_name")]
		public string Item_name { get; set; }

		/// <summary>
		/// Category_id is an int while Item_id is a long, so only the item id can hold values above
		/// 2147483647.
		/// </summary>
		[JsonProperty("Category_id")]
		public int Category_id { get; set; }

		[JsonProperty("Item_id")]
		public long Item_id { get; set; }

		[JsonProperty("Logistic_info")]
		public System.Collections.Generic.List<V21_Update_item_Logistic_info> Logistic_info { get; set; }

		/// <summary>
		/// Weight is a double, so fractional values such as 0.25 are kept.
		/// </summary>
		[JsonProperty("Weight")]
		public double Weight { get; set; }

		[JsonProperty("Wholesale")]
		public System.Collections.Generic.List<V21_Update_item_Wholesale> Wholesale { get; set; }

		[JsonProperty("Item_status")]
		public string Item_status { get; set; }

		[JsonProperty("Image")]
		public V21_Update_item_Image Image { get; set; }

		[JsonProperty("Dimension")]
		public V21_Update_item_Dimension Dimension { get; set; }

		[JsonProperty("Brand")]
		public V21_Update_item_Brand Brand { get; set; }

		[JsonProperty("Tax_info")]
		public V21_Update_item_Tax_info Tax_info { get; set; }

		[JsonProperty("Complaint_policy")]
		public V21_Update_item_Complaint_policy Complaint_policy { get; set; }

		[JsonProperty("Description_type")]
		public string Description_type { get; set; }

		[JsonProperty("Description_info")]
		public V21_Update_item_Description_info Description_info { get; set; }
	}

	/// <summary>
	/// Description_info nests Extended_description, which nests Field_list; each field entry pairs
	/// a Field_type with its Text.
	/// </summary>
	public class V21_Update_item_Description_info
	{
		[JsonProperty("Extended_description")]
		public V21_Update_item_Extended_description Extended_description { get; set; }
	}
	public class V21_Update_item_Extended_description
	{
		[JsonProperty("Field_list")]
		public System.Collections.Generic.List<V21_Update_item_Field_list> Field_list { get; set; }
	}
	public class V21_Update_item_Field_list
	{
		[JsonProperty("Field_type")]
		public string Field_type { get; set; }

		[JsonProperty("Text")]
		public string Text { get; set; }
	}
	/// <summary>
	/// Diff_state_cfop is a bool here, while the member of the same name in
	/// V21_Update_item_Tax_info is a string; the two do not share a type.
	/// </summary>
	public class V21_Update_item_Complaint_policy
	{
		[JsonProperty("Warranty_time")]
		public string Warranty_time { get; set; }

		[JsonProperty("Exclude_entrepreneur_warranty")]
		public string Exclude_entrepreneur_warranty { get; set; }

		[JsonProperty("Diff_state_cfop")]
		public bool Diff_state_cfop { get; set; }

		[JsonProperty("Complaint_address_id")]
		public int Complaint_address_id { get; set; }

		[JsonProperty("Additional_information")]
		public string Additional_information { get; set; }
	}
	/// <summary>
	/// Every tax field is a string, so codes keep any leading zeros as given.
	/// </summary>
	public class V21_Update_item_Tax_info
	{
		[JsonProperty("Ncm")]
		public string Ncm { get; set; }

		[JsonProperty("Same_state_cfop")]
		public string Same_state_cfop { get; set; }

		[JsonProperty("Diff_state_cfop")]
		public string Diff_state_cfop { get; set; }

		[JsonProperty("Csosn")]
		public string Csosn { get; set; }

		[JsonProperty("Origin")]
		public string Origin { get; set; }

		[JsonProperty("Cest")]
		public string Cest { get; set; }

		[JsonProperty("Measure_unit")]
		public string Measure_unit { get; set; }
	}
	/// <summary>
	/// Holds the brand's int id next to the brand name as given.
	/// </summary>
	public class V21_Update_item_Brand
	{
		[JsonProperty("Brand_id")]
		public int Brand_id { get; set; }

		[JsonProperty("Original_brand_name")]
		public string Original_brand_name { get; set; }
	}
	/// <summary>
	/// Package sizes are ints and hold whole numbers only.
	/// </summary>
	public class V21_Update_item_Dimension
	{
		[JsonProperty("Package_length")]
		public int Package_length { get; set; }

		[JsonProperty("Package_height")]
		public int Package_height { get; set; }

		[JsonProperty("Package_width")]
		public int Package_width { get; set; }
	}
	/// <summary>
	/// Holds image ids as strings, in the order the reply lists them.
	/// </summary>
	public class V21_Update_item_Image
	{
		[JsonProperty("Image_id_list")]
		public System.Collections.Generic.List<string> Image_id_list { get; set; }
	}
	/// <summary>
	/// One wholesale tier: the Min_count to Max_count quantity range and its Unit_price, held as a
	/// double.
	/// </summary>
	public class V21_Update_item_Wholesale
	{
		[JsonProperty("Max_count")]
		public int Max_count { get; set; }

		[JsonProperty("Unit_price")]
		public double Unit_price { get; set; }

		[JsonProperty("Min_count")]
		public int Min_count { get; set; }
	}
	/// <summary>
	/// Logistic_id is a double and Shipping_fee an int, so only whole fees are held.
	/// </summary>
	public class V21_Update_item_Logistic_info
	{
		[JsonProperty("Enabled")]
		public bool Enabled { get; set; }

		[JsonProperty("Shipping_fee")]
		public int Shipping_fee { get; set; }

		[JsonProperty("Size_id")]
		public int Size_id { get; set; }

		[JsonProperty("Logistic_id")]
		public double Logistic_id { get; set; }

		[JsonProperty("Is_free")]
		public bool Is_free { get; set; }
	}
	/// <summary>
	/// Days_to_ship is read whether or not Is_pre_order is true; the two values are not checked
	/// against each other.
	/// </summary>
	public class V21_Update_item_Pre_order
	{
		[JsonProperty("Is_pre_order")]
		public bool Is_pre_order { get; set; }

		[JsonProperty("Days_to_ship")]
		public int Days_to_ship { get; set; }
	}
	/// <summary>
	/// Each attribute holds an id and a list of value entries, and each value carries a Value_id
	/// and an Original_value_name.
	/// </summary>
	public class V21_Update_item_Attribute_list
	{
		[JsonProperty("Attribute_id")]
		public int Attribute_id { get; set; }

		[JsonProperty("Attribute_value_list")]
		public System.Collections.Generic.List<V21_Update_item_Attribute_value_list> Attribute_value_list { get; set; }
	}
	public class V21_Update_item_Attribute_value_list
	{
		[JsonProperty("Value_id")]
		public int Value_id { get; set; }

		[JsonProperty("Original_value_name")]
		public string Original_value_name { get; set; }
	}
}
