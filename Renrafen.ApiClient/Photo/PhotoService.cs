namespace Renrafen.ApiClient.Photo
{
    /// <summary>
    /// Photo 服务的地址
    /// </summary>
    public static class PhotoService
    {
        public static string Domain { get; set; }
    }
}
