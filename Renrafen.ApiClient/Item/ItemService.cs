namespace Renrafen.ApiClient.Item
{
    /// <summary>
    /// Item 服务的地址
    /// </summary>
    public static class ItemService
    {
        public static string Domain { get; set; }
    }
}
