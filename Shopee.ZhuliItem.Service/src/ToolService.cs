/*
 * Runs maintenance for the tool database. StartUpdateBaseData starts a background thread that
 * waits 200 ms, starts a second background thread to trim upload records to 50,000, then aborts
 * itself. CreateToolDb and CreateSpFailLocalPic pass table creation to the injected IToolDao. Two
 * private reflection helpers build a lowercase name-to-property map for a type and copy matching
 * property values between objects, converting each value to the destination type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.IService;
using System.Threading;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;


namespace Shopee.ZhuliItem.Service
{
    /// <summary>
    /// 常用工具
    /// </summary>
    public class ToolService : IToolService, IServiceBase
    {

        private IToolDao _dao;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dao"></param>
        public ToolService(IToolDao dao)
        {
            _dao = dao;
        }

        /// <summary>
        /// 启动线程更新基础信息｛聚石塔｝
        /// </summary>
        public void StartUpdateBaseData()
        {
            // A background thread does not keep the process alive, so this work can be cut off if
            // the application exits first.
            var thread = new Thread(UpdateBaseData);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 更新基础信息
        /// </summary>
        private void UpdateBaseData()
        {
            try
            {
                // Delays the start of the cleanup thread by 200 ms; the caller of
                // StartUpdateBaseData has already returned by then.
                Thread.Sleep(200);
                var thread8 = new Thread(ClearUploadInfo);
                thread8.IsBackground = true;
                thread8.Start();
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版信息时出现异常",ex);
            }
            finally
            {
                // Runs whether the cleanup thread started or its start failed and was logged; only
                // this worker is aborted, not the cleanup thread.
                Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// 清理图片上传信息
        /// </summary>
        private void ClearUploadInfo()
        {
            //取出表数据条数
            var i = _dao.GetUploadInfoCount();
            if (i > 50000)
            {
                // Trims down to 50,000. With 50,300 rows, deleteUploadInfo receives 300; at 50,000
                // or fewer rows nothing is deleted.
                _dao.deleteUploadInfo(i - 50000);
            }
        }



        /// <summary>
        /// 取出属性（反射专用）
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Dictionary<string, PropertyInfo> GetPropertyInfoDic(Type type)
        {
            var dic = new Dictionary<string, PropertyInfo>();
            if (type == null)
                return dic;

            var pis = type.GetProperties();

            if (pis != null)
            {
                for (int i = 0; i < pis.Length; i++)
                {
                    // Keys are lowercased names, so properties that differ only by case collide,
                    // and the one later in GetProperties order wins.
                    dic[pis[i].Name.ToLower()] = pis[i];
                }
            }
            return dic;
        }


        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="source"></param>
        /// <param name="sourcePropertys"></param>
        /// <param name="des"></param>
        /// <param name="desProDic"></param>
        private void CopyProperties(object source, PropertyInfo[] sourcePropertys, object des, Dictionary<string, PropertyInfo> desProDic)
        {
            if (source == null || des == null || sourcePropertys == null || desProDic == null)
                return;

            object sourceValue = null;
            object desValue = null;
            string fieldName = null;

            for (int i = 0; i < sourcePropertys.Length; i++)
            {
                // Matching ignores case because both sides are lowercased; a source property with
                // no destination of that name is skipped.
                fieldName = sourcePropertys[i].Name.ToLower();
                if (desProDic.ContainsKey(fieldName))
                {
                    sourceValue = sourcePropertys[i].GetValue(source, null);
                    try
                    {
                        // Converts between IConvertible types: for example, the string "12"
                        // becomes the int 12, while "abc" to int throws FormatException.
                        desValue = Convert.ChangeType(sourceValue, desProDic[fieldName].PropertyType);
                    }
                    catch (Exception ex)
                    {
                        // A failed conversion is logged, and null is then written to the
                        // destination property instead of leaving its old value.
                        desValue = null;
                        Log.WriteLog("转换数据失败，" + ex.Message);
                    }
                    desProDic[fieldName].SetValue(des, desValue, null);
                }
            }
        }
        /// <summary>
        /// 刷新本地图片上传失败链接表
        /// ｛聚石塔｝
        /// </summary>
        public void CreateSpFailLocalPic() {
            this._dao.CreateSpFailLocalPic();
        }

        /// <summary>
        /// 工具数据库还没有表时建表（工具启动时、首次打开数据库前调用）
        /// </summary>
        public void CreateToolDb() {
            this._dao.CreateToolDb();
        }
    }
}
