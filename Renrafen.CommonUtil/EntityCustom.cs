using System;
using System.Collections.Generic;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 实体值存储：表名加按列名（不分大小写）保存的字段值，按设置顺序排列。
    /// </summary>
    public class EntityCustom
    {
        private readonly List<Field> _fields = new List<Field>();
        private readonly Dictionary<string, Field> _index = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        public EntityCustom(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 已设置的字段
        /// </summary>
        public IList<Field> Fields
        {
            get { return _fields; }
        }

        /// <summary>
        /// 字段值，未设置的字段为 null
        /// </summary>
        public object this[string fieldName]
        {
            get
            {
                Field field;
                return _index.TryGetValue(fieldName, out field) ? field.FieldValue : null;
            }
            set { SetValue(fieldName, value); }
        }

        public void SetValue(string fieldName, object value)
        {
            Field field;
            if (_index.TryGetValue(fieldName, out field))
            {
                field.FieldValue = value;
            }
            else
            {
                field = new Field(fieldName, value);
                _fields.Add(field);
                _index.Add(fieldName, field);
            }
        }

        public string GetString(string fieldName)
        {
            return DataConvert.ToString(this[fieldName]);
        }

        /// <summary>
        /// 字段的字符串值，没有该字段或值为空时为 null
        /// </summary>
        public string GetStringNull(string fieldName)
        {
            object value = this[fieldName];
            return value == null || value == System.DBNull.Value ? null : value.ToString();
        }

        public EntityCustom Clone()
        {
            EntityCustom obj = new EntityCustom(Name);
            foreach (Field field in _fields)
            {
                obj.SetValue(field.FieldName, field.FieldValue);
            }
            return obj;
        }
    }
}
