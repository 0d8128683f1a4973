namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 实体的一个字段：列名和值
    /// </summary>
    public class Field
    {
        public Field(string fieldName, object fieldValue)
        {
            FieldName = fieldName;
            FieldValue = fieldValue;
        }

        public string FieldName { get; set; }

        public object FieldValue { get; set; }
    }
}
