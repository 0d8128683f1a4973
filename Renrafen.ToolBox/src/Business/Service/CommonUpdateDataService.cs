/*
 * Turns a delimited text payload into entity objects for one table. Rows are split on ';' and
 * cells on '|', and each cell is matched by position to the supplied field names. Literal ';' and
 * '|' inside a value arrive as tokens that ReplaceStr restores, and cells prefixed 'file_' carry
 * base64 bytes. One OperateUpdateData overload keeps the generic EntityCustom rows. The other
 * converts each row into a typed BaseEntity through TransToEntity and GetEntity, using a map from
 * lowercase type name to type that LoadEntityType builds once by reflection and GetEntityTypeList
 * caches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Renrafen.ToolBox.Business.Service
{
    /// <summary>
    /// 通用的更新数据的服务
    /// </summary>
    public static class CommonUpdateDataService
    {
        /// <summary>
        /// Cache from lowercase simple type name to a BaseEntity subclass; null until the first
        /// GetEntityTypeList call fills it, and not rebuilt after a successful load.
        /// </summary>
        static Dictionary<string, System.Type> _dicEntityType = null;
        /// <summary>
        /// Guards the one-time load of _dicEntityType.
        /// </summary>
        static object _lockObj = new object();

        /// <summary>
        /// 处理更新数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldNameArr"></param>
        /// <param name="dataStr"></param>
        /// <param name="listEntityCus"></param>
        /// <returns></returns>
        public static void OperateUpdateData(String tableName, string[] fieldNameArr, string dataStr, ref IList<Renrafen.CommonUtil.EntityCustom> listEntityCus)
        {
            // Example: fieldNameArr {"id","name"} and dataStr "1|amymemicolonb;2|" give two
            // entities: id="1", name="a;b", then id="2", name=null. A trailing ';' yields an extra
            // empty row, which still produces an entity whose fields are all null.
            string[] dataArr = dataStr.Split(';');
            if (dataArr.Length <= 0) { return; }
            Renrafen.CommonUtil.EntityCustom entityCustom = new Renrafen.CommonUtil.EntityCustom(tableName);
            string[] rowArr;
            object value = null;
            string valueStr;
            string fieldName;
            for (int i = 0; i < dataArr.Length; i++)
            { 
                rowArr = dataArr[i].Split('|');
                if (rowArr.Length <= 0) { continue; }
                entityCustom = new Renrafen.CommonUtil.EntityCustom(tableName);
                fieldName = string.Empty ;
                // Reset per row: if the row has fewer cells than field names, the length check
                // below fails for every field and each one is set to null, not to a value left
                // from the previous row.
                value = null;
                for (int j = 0; j < fieldNameArr.Length; j++)
                {
                    // Cells beyond fieldNameArr.Length are ignored; matching is purely by
                    // position.
                    if (rowArr.Length >= fieldNameArr.Length)
                    {
                        fieldName = rowArr[j];
                        if (!string.IsNullOrEmpty(fieldName))
                        {
                            //为文件(base64)格式，如：file_b64str
                            if (fieldName.StartsWith("file_"))
                            {
                                // Drops the 5-character 'file_' prefix; the rest is trimmed and
                                // unescaped before decoding, and an empty or invalid base64
                                // remainder makes the decode throw, which ends the whole call.
                                string b64Str = fieldName.Substring(5);
                                value = FromBase64String(ReplaceStr(b64Str));
                            }
                            else
                            {
                                // Whitespace-only cells become null here, because ReplaceStr trims
                                // before its empty check.
                                value = ReplaceStr(fieldName);
                            }
                        }
                        else
                        {
                            value = null;
                        }
                    }
                    // Every name in fieldNameArr is written for every row, null where no value was
                    // read.
                    entityCustom[fieldNameArr[j]] = value;
                }

                listEntityCus.Add(entityCustom); ;
            }
        }

        /// <summary>
        /// 处理更新数据
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldNameArr"></param>
        /// <param name="dataStr"></param>
        /// <param name="listEntity"></param>
        public static void OperateUpdateData(String tableName, string[] fieldNameArr, string dataStr, ref IList<Renrafen.CommonUtil.BaseEntity> listEntity)
        {
            string[] dataArr = dataStr.Split(';');
            if (dataArr.Length <= 0) { return; }
            Renrafen.CommonUtil.EntityCustom entityCustom = new Renrafen.CommonUtil.EntityCustom(tableName);
            string[] rowArr;
            object value = null;
            string valueStr;
            string fieldName;
            Renrafen.CommonUtil.BaseEntity entity;
            for (int i = 0; i < dataArr.Length; i++)
            {
                rowArr = dataArr[i].Split('|');
                if (rowArr.Length <= 0) { continue; }
                entityCustom = new Renrafen.CommonUtil.EntityCustom(tableName);
                fieldName = string.Empty;
                value = null;
                for (int j = 0; j < fieldNameArr.Length; j++)
                {
                    if (rowArr.Length >= fieldNameArr.Length)
                    {
                        fieldName = rowArr[j];
                        if (!string.IsNullOrEmpty(fieldName))
                        {
                            //为文件(base64)格式，如：file_b64str
                            if (fieldName.StartsWith("file_"))
                            {
                                string b64Str = fieldName.Substring(5);
                                value = FromBase64String(ReplaceStr(b64Str));
                            }
                            else
                            {
                                value = ReplaceStr(fieldName);
                            }
                        }
                        else
                        {
                            value = null;
                        }
                    }
                    entityCustom[fieldNameArr[j]] = value;
                }


                // Rows whose table name has no registered entity type are dropped instead of
                // added; since all rows share tableName, either every row is added or none is.
                entity = TransToEntity(entityCustom);
                if (entity != null) { listEntity.Add(entity); } 
            }
        }

        /// <summary>
        /// 将Base64字符串转为byte[]
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        private static byte[] FromBase64String(String base64String)
        {
            return Convert.FromBase64String(base64String);
        }

        /// <summary>
        /// 原来的字符串可以为文件base64 格式的
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private static String ReplaceStr(String inputStr)
        {
            // Returns null for null, empty or whitespace-only input; otherwise trims and turns
            // mymemicolon back into ';' and myfrect into '|', e.g. 'amyfrectb' becomes 'a|b'.
            if (inputStr != null) inputStr = inputStr.Trim();
            if (string.IsNullOrEmpty(inputStr)) { return null; }
            inputStr = inputStr.Trim();
            string semicolon = ";";
            string vertical = "|";
            return inputStr.Replace("mymemicolon", semicolon).Replace("myfrect", vertical);
        }

        /// <summary>
        /// 将EntityCustom转为相应的Entity
        /// </summary>
        /// <param name="entityCustom"></param>
        /// <returns></returns>
        private static Renrafen.CommonUtil.BaseEntity TransToEntity(Renrafen.CommonUtil.EntityCustom entityCustom)
        {
            // Creates a new instance of the class registered for the row's table name and writes
            // each field of the row into that instance's EntityCustom by name; returns null when
            // the row, its name or its type is missing.
            if (entityCustom == null) { return null; }
            string tableName = entityCustom.Name;
            if (string.IsNullOrEmpty(tableName)) { return null; }
            Renrafen.CommonUtil.BaseEntity entity = GetEntity(tableName);
            if (entity == null) { return null; }
            Renrafen.CommonUtil.EntityCustom entityCustomTemp = entity.EntityCustom;

            IList<Renrafen.CommonUtil.Field> fields = entityCustom.Fields;
            for (int i = 0; i < fields.Count; i++)
            {
                entityCustomTemp.SetValue(fields[i].FieldName, fields[i].FieldValue);
            }

            return entity;
        }

        /// <summary>
        /// 当前表操作是否是实体表
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool IsEntityName(String tableName)
        {
            // Lookup uses the trimmed, lowercased name against lowercase type-name keys, so 'Order
            // ' and 'order' match the same class.
            if (string.IsNullOrEmpty(tableName)) { return false; }
            tableName = tableName.ToLower().Trim();
            Dictionary<string, Type> dicTypes = GetEntityTypeList();
            if (dicTypes == null) { return false; }
            if (dicTypes.ContainsKey(tableName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据表名获取实体
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        private static Renrafen.CommonUtil.BaseEntity GetEntity(String tableName)
        {
            Renrafen.CommonUtil.BaseEntity entity = null;
            if (string.IsNullOrEmpty(tableName)) { return null; }
            tableName = tableName.ToLower().Trim();
            Dictionary<string, Type> dicTypes = GetEntityTypeList();
            if (dicTypes == null) { return null; }
            Type type = null;
            if (dicTypes.ContainsKey(tableName))
            {
                type = dicTypes[tableName];
            }
            else { return null; }
            // Activator.CreateInstance needs a public parameterless constructor; the as-cast
            // yields null for a non-BaseEntity type, which TransToEntity treats as no match.
            entity = Activator.CreateInstance(type) as Renrafen.CommonUtil.BaseEntity;
            return entity;
        }

        /// <summary>
        /// 获取所有实体类型的列表
        /// </summary>
        /// <returns></returns>
        private static Dictionary<string, Type> GetEntityTypeList()
        {
            // Double-checked lock: the outer test skips locking once loaded, the inner one stops a
            // thread that waited on the lock from loading again. The first result is kept even if
            // empty.
            if (_dicEntityType == null)
            {
                lock (_lockObj)
                {
                    if (_dicEntityType == null)
                    {
                        _dicEntityType = LoadEntityType();
                    }
                }
            }
            return _dicEntityType;
        }

        /// <summary>
        /// 加载实体类型
        /// </summary>
        /// <returns></returns>
        private static Dictionary<string, Type> LoadEntityType()
        {
            Dictionary<string, Type> dicTypes = new Dictionary<string, Type>();
            Renrafen.ToolBox.Common.AssemblyLoader assemblyLoader = Renrafen.ToolBox.Common.AssemblyLoader.Singleton;
            AppDomain currDomain = AppDomain.CurrentDomain;
            string pathTemp = currDomain.BaseDirectory;

            IList<Assembly> listAssembly = assemblyLoader.LoadAssembliesOnlyInPath(pathTemp, false, false);
            Assembly assemblyTemp = null;
            for (int i = 0; i < listAssembly.Count; i++)
            {
                assemblyTemp = listAssembly[i];
                try
                {
                    // Assemblies whose full name contains this string, in any letter case, are
                    // skipped before their types are read.
                    if (assemblyTemp.FullName.IndexOf("DevExpress", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        assemblyTemp.FullName.IndexOf("DevExpress", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        continue;
                    }

                    Type[] types = assemblyTemp.GetTypes();

                    for (int j = 0; j < types.Length; j++)
                    {
                        Type type = types[j];

                        // Only classes whose direct base type is named BaseEntity are registered,
                        // checked by name alone; a class two levels below it is not.
                        if (type != null && type.BaseType != null && type.BaseType.Name == "BaseEntity")
                        {
                            // Two such classes with the same simple name in different assemblies
                            // share one key, and the one scanned later wins.
                            dicTypes[type.Name.ToLower()] = type;
                        }
                    }
                }
                catch (System.Reflection.ReflectionTypeLoadException exLoad)
                {
                    // When GetTypes fails, each loader error is logged under the assembly name and
                    // the whole assembly is skipped, including types that did load. Other
                    // exceptions are not caught and leave the cache empty for a retry on the next
                    // call.
                    if (exLoad.LoaderExceptions != null)
                    {
                        for (int j = 0; j < exLoad.LoaderExceptions.Length; j++)
                        {
                            Renrafen.CommonUtil.Log.WriteLog(assemblyTemp.FullName, exLoad.LoaderExceptions[j]);
                        }
                    }
                    else
                    {
                        Renrafen.CommonUtil.Log.WriteLog(assemblyTemp.FullName, exLoad);
                    }
                    continue;
                }
            }
            return dicTypes;
        }
    }
}
