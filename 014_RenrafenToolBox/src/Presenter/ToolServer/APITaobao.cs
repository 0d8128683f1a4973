using System;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 淘宝 API 平台：按淘宝服务器时间校正后的当前时间，以及图片空间接口
    /// </summary>
    class APITaobao : IAPITaobao
    {
        private IAPITaobaoPicture _picture = null;

        public APITaobao(IAPITaobaoPicture picture)
        {
            _picture = picture;
        }

        /// <summary>
        /// 本机时间减去启动时测得的本机与淘宝服务器的时间差
        /// </summary>
        public DateTime TaobaoTime
        {
            get { return DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN; }
        }

        public IAPITaobaoPicture Picture
        {
            get { return _picture; }
        }
    }
}
