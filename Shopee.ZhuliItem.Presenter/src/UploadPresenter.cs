using System;
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.Common;
using System.Web;
using Shopee.ZhuliItem.IPresenter;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.Presenter
{
    public class UploadPresenter : IUploadPresenter, IPresenterBase
    {
        private object _objlock = new object();
        private static object _lockObj = new object();
        private static object _lockViewObj = new object();
        private static object _lockSpecObj = new object();
        private static object _lockAddObj = new object();
        private static object _uploadObj = new object();

        private IOrderListPresenter _orderListPresenter = null;

        /// <summary>
        /// Lazily fetches the presenter from ObjectGetter on first read and caches it; the setter
        /// replaces the cached instance.
        /// </summary>
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (_orderListPresenter == null)
                {
                    _orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }

                return _orderListPresenter;
            }
            set
            {
                _orderListPresenter = value;
            }
        }

        private int _totalCount = 0;
        /// <summary>
        /// Changed only under the static _lockObj, so increments from concurrent callers are not
        /// lost.
        /// </summary>
        private int _threadCount = 0;

        private void IntialThread()
        {
            lock(_lockObj)
            { 
                _threadCount = 0;
            }
        }

        private void AddThread()
        {
            lock (_lockObj)
            {
                _threadCount++;
            }
        }
        /// <summary>
        /// Reads without taking the lock, so a caller may see a value that another thread is
        /// changing.
        /// </summary>
        private int ThreadCount
        {
            get { return _threadCount; }
        }
        /// <summary>
        /// Clamps at zero, so an extra RemoveThread call cannot push the count negative.
        /// </summary>
        private void RemoveThread()
        {
            lock (_lockObj)
            {
                _threadCount--;
                if (_threadCount < 0)
                {
                    _threadCount = 0;
                }
            }
        }


        private System.Windows.Forms.Timer _timer;
        int times = 0;
        int i = 0;
        private Dictionary<string, string> DicPicMove;
        private int _shopId;

        /// <summary>
        /// The null check lets Dispose run even when InitTimer was never called.
        /// </summary>
        public void Dispose()
        {
            if (_timer != null)
            {
                _timer.Enabled = false;
                _timer.Dispose();
            }
        }

        public void InitTimer()
        {
            _timer = new System.Windows.Forms.Timer();
            _timer.Enabled = false;
            _timer.Tick +=new EventHandler(_timer_Tick);
        }

        /// <summary>
        /// Counts ticks in the field i; nothing here resets it.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            i++;
        }

        public void TimerStart()
        {
            _timer.Enabled = true ;
            _timer.Start();
        }


        public string UploadNew(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList)
        {
            bool showView = false;
            var result = UploadNew(pddItem, skuList, imgList, out showView);
            return result;
        }

        /// <summary>
        /// Always sets showView to false and returns the same fixed message, whatever is passed in.
        /// </summary>
        public string UploadNew(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList,out bool showView)
        {
            showView = false;
            return "方法废弃";
        }

        public string UploadOld(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList)
        {
            return "方法废弃";
        }

        public string UploadMix(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList)
        {
            return "方法废弃";
        }


        public string unicode_js_0(string str)
        {
            string _str = "";
            if (!string.IsNullOrEmpty(str))
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (Regex.IsMatch(str[i].ToString(), "[\\u4e00-\\u9fa5]"))
                    {
                        _str += @"\u" + ((int)str[i]).ToString("x");
                    }
                    else
                    {
                        _str += str[i];
                    }
                }
            }
            return _str;
        }

        public string TransUnicode(string str)
        {
            string ret = "";
            if (!string.IsNullOrEmpty(str))
            {
                string[] array = str.Replace("\\", "").Split('u');
                try
                {
                    for (int i = 1; i < array.Length; i++)
                    {
                        ret += (char)int.Parse(array[i], System.Globalization.NumberStyles.HexNumber);
                    }
                }
                catch (FormatException se)
                {
                    // When a piece is not valid hex, the exception text is returned in place of
                    // the decoded string.
                    ret = se.Message;
                }
            }
            return ret;
        }
    }
}
