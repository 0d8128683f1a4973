/*
 * Page result with the total page count, the page size and the ProcItem list for that page.
 */
using CatchUtil.JD;
using System.Collections.Generic;

namespace CatchUtil.shopEntity
{
    public class ProcResponse
    {
        public int totalPage { get; set; }
        public int pageSize { get; set; }
        public int currer { get; set; }
        public IList<ProcItem> items { get; set; }
    }
}
