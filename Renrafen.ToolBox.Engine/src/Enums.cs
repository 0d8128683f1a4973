/*
 * Enumerations with fixed numeric values for the operation kind, the data direction, the content
 * type, the type of a comparison value, and the target's position relative to a located row.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateTypeEnum
    {
        /// <summary>
        /// Of these values, BaseOperater handles only OperateList itself; every other kind goes to
        /// the subclass's VtExcOperateFact.
        /// </summary>
        Blank = 0,
        Click = 1,
        Input = 2,
        CustomGather = 3,
        SaveGather = 4,
        Judge = 5,
        CustomInput = 6,
        Nvg = 7,
        Sort = 8,
        SellTypeInput = 9,
        CustomTransfer = 10,
        Navigate = 11,
        CondiationInput = 12,
        SelectCapacityCountry = 13,
        FeatureInput = 14,
        Capcha = 15,
        /// <summary>
        /// 列表操作：其OpeIndex为当前页码，子操作逐项执行
        /// </summary>
        OperateList = 16
    }

    /// <summary>
    /// 数据操作类型：采集或上传
    /// </summary>
    public enum OpeTypeEnum
    {
        GatherData = 0,
        UploadData = 1
    }

    /// <summary>
    /// 数据内容类型，决定使用哪个数据操作类
    /// </summary>
    public enum ContentTypeEnum
    {
        /// <summary>
        /// BaseOperater passes the content type to GetBaseDataOperate to choose the data operation
        /// class.
        /// </summary>
        CPages = 0,
        ItemTitle = 1,
        Custom = 2
    }

    /// <summary>
    /// 条件值的数据类型
    /// </summary>
    public enum CompareDataTypeEnum
    {
        Text = 0,
        Number = 1,
        File = 2
    }

    /// <summary>
    /// 目标元素相对于定位行的位置
    /// </summary>
    public enum DesElementPosEnum
    {
        Child = 0,
        Father = 1
    }
}
