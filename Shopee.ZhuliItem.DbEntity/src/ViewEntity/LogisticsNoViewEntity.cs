/*
 * Serializable record tying printers and a logistics template to a current logistics number.
 * JsonProperty attributes fix every JSON key to the property's name.
 */
using System;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    [Serializable]
    public class LogisticsNoViewEntity
    {
        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("Modifytime")]
        public DateTime Modifytime { get; set; }

        [JsonProperty("Printers")]
        public string Printers { get; set; }

        [JsonProperty("Logisticstmpid")]
        public int Logisticstmpid { get; set; }

        [JsonProperty("Logisticstmpname")]
        public string Logisticstmpname { get; set; }

        [JsonProperty("Curlogisticsno")]
        public string Curlogisticsno { get; set; }

        /// <summary>
        /// Autoadd is an int, not a bool, so JSON carries a number here.
        /// </summary>
        [JsonProperty("Autoadd")]
        public int Autoadd { get; set; }
    }
}
