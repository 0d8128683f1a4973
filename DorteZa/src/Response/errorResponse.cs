/*
 * Holds an error code and a message, read from the error_code and error_msg keys.
 */
using Newtonsoft.Json;

namespace DorteZa.Response
{
    public class errorResponse
    {
        [JsonProperty("error_code")]
        public string error_code { get; set; }
         [JsonProperty("error_msg")]
        public string error_msg { get; set; }
    }
   
    
}
