/*
 * Carries one invoice template record as a serializable object. JsonProperty attributes pin each
 * JSON key to the property's current name, so renaming a property in C# leaves the serialized key
 * unchanged.
 */
using System;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    [Serializable]
    public class InvoiceTmpViewEntity
    {
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Tmpname")]
        public string Tmpname { get; set; }
        [JsonProperty("Tmpcode")]
        public string Tmpcode { get; set; }
        [JsonProperty("Issystemtmp")]
        public bool Issystemtmp { get; set; }
        [JsonProperty("Show")]
        public bool Show { get; set; }
        [JsonProperty("Basetmpid")]
        public int Basetmpid { get; set; }
        [JsonProperty("Basetmpname")]
        public string Basetmpname { get; set; }
        /// <summary>
        /// Del is an int rather than a bool, so its JSON value is numeric.
        /// </summary>
        [JsonProperty("Del")]
        public int Del { get; set; }
        [JsonProperty("Modifytime")]
        public DateTime Modifytime { get; set; }
    }
}
