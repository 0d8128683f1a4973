namespace Renrafen.ApiClient.Shop
{
    /// <summary>
    /// Shop 服务的地址
    /// </summary>
    public static class ShopService
    {
        public static string Domain { get; set; }
    }
}
