namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 商品上传状态（sp_pddItem.upload_state）：列表按 0 未提交、1 已提交筛选
    /// </summary>
    public enum Sp_pddItemUploadState
    {
        NotUpload = 0,
        UploadSuccess = 1,
        UploadSuccessDontSubmit = 2
    }
}
