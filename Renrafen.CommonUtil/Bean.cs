namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 名称/值对，用作下拉框的项（显示名称）
    /// </summary>
    public class Bean
    {
        public Bean()
        {
        }

        public Bean(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
