namespace PDDZHULISDK
{
    /// <summary>
    /// 表单提交的一项
    /// </summary>
    public class FormItemModel
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
