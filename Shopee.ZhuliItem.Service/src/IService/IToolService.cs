/*
 * Declares three startup steps that ToolPresenter.OnInitialTool calls in the order CreateToolDb,
 * CreateSpFailLocalPic, StartUpdateBaseData.
 */
namespace Shopee.ZhuliItem.IService
{
    /// <summary>
    /// 常用工具服务
    /// </summary>
    public interface IToolService
    {
        void StartUpdateBaseData();
        void CreateSpFailLocalPic();
        void CreateToolDb();
    }
}
