/*
 * Data holder pairing a result flag with module text and an instance ID.
 */
namespace CatchUtil.JD
{
   public class ListModelParsing
    {
        public bool result { get; set; }
        public string moduleText { get; set; }
        public long moduleInstanceId { get; set; }
    }
}
