/*
 * Response envelope whose data property binds to the JSON key data as a Parms_Sp_moduleTip,
 * alongside length, msg and code.
 */
using Renrafen.ToolBox.Common;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Service
{
    public class Root_Sp_moduleTip
    {
        [Newtonsoft.Json.JsonProperty("data")]
        public Parms_Sp_moduleTip data { get; set; }
        public int length { get; set; }
        public string msg { get; set; }
        public int code { get; set; }
    }
}
