namespace CatchUtil.Entity
{
    /// <summary>
    /// RenrafenAPI返回结果的公共部分，code为0表示成功；子类各自加上自己的data
    /// </summary>
    public class RenrafenAPIBaseResponse
    {
        public int code { get; set; }
        public string msg { get; set; }
    }
}
