/*
 * Property holders for a response with an api string, a ret string list, a v string and a data
 * part listing pages and images.
 */
using System.Collections.Generic;

namespace Shopee.ZhuliItem.Presenter
{
    public class DescPicsEntity
    {
        public string api { get; set; }

        public DescPicsData data { get; set; }

        public List<string> ret { get; set; }

        public string v { get; set; }
    }
    public class DescPicsData
    {
        public List<string> pages { get; set; }
        public List<string> images { get; set; }
    }
}
