namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 操作标识内容：操作采集或上传的是哪一项数据（编码即临时数据中的字段名）
    /// </summary>
    public class OperateContent
    {
        /// <summary>
        /// 输入出售方式的内容编码
        /// </summary>
        public const string INPUTSELLTYPE = "inputselltype";

        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 数据类型（与步骤的DataType对应）
        /// </summary>
        public int DataType { get; set; }
        /// <summary>
        /// 同时保存到的表名和字段名（可为空）
        /// </summary>
        public string Tablename { get; set; }
        public string Fieldname { get; set; }
        public bool NeedSpecialGather { get; set; }
        public bool IsPrdSort { get; set; }
        /// <summary>
        /// 值需要按“|”拆分逐个输入
        /// </summary>
        public bool NeedSplit { get; set; }
        /// <summary>
        /// 是否为该数据类型的唯一标识（采集数据的键）
        /// </summary>
        public bool IsKey { get; set; }
        /// <summary>
        /// 是否为该数据类型的状态内容
        /// </summary>
        public bool IsState { get; set; }
    }
}
