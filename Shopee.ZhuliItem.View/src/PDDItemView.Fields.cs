/*
 * Holds static state shared by every PDDItemView instance: two lock objects, plus a thread counter
 * and its cap.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.DbEntity;


namespace Shopee.ZhuliItem.View
{
    public partial class PDDItemView : XtraForm
    {
        #region utools util

        private static readonly object _orderLock = new object();
        #endregion

        private static int MaxThreadCount = 10; //最大运行线程
        private static object _lockObj = new object();
        /// <summary>
        /// Starts at zero and, being static, is one value for all instances.
        /// </summary>
        private static int _threadCount = 0;//线程运行数量
    }
}
