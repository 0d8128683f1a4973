/*
 * Adds a single Body string, bound by its own name, to the ShopeeResponse base.
 */
using Newtonsoft.Json;

namespace DorteZa
{
    public class GenerateFMTrackingNoResponse : DorteZa.Response.ShopeeResponse
    {
        public string Body { get; set; }
    }
}
