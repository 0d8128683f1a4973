/*
 * Holds one page of product results: page count, page size and items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CatchUtil.JD
{
    public class ProcResponse
    {
        public int totalPage { get; set; }
        public int pageSize { get; set; }
        public IList<ProcItem> items { get; set; }
    }


}
