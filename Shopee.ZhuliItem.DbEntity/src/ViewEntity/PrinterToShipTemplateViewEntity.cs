/*
 * Serializable link between printers and a logistics template, with the same Id, Modifytime,
 * Printers and template fields as LogisticsNoViewEntity but without a current number or Autoadd.
 */
using System;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    [Serializable]
    public class PrinterToShipTemplateViewEntity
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
    }
}
