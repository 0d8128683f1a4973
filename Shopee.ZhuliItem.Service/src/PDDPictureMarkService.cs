using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.IService;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Service
{
    /// <summary>
    /// 商品水印
    /// </summary>
    public class PDDPictureMarkService : IPDDPictureMarkService, IServiceBase
    {
        /// <summary>
        /// dao
        /// </summary>
        private IPDDPictureMarkDao _dao;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dao"></param>
        public PDDPictureMarkService(IPDDPictureMarkDao dao)
		{
			// Every operation of this service is passed straight to the watermark dao.
			_dao = dao;
		}

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Pdd_pictureMark GetSpItem(int id)
        {
            return _dao.GetSpItem(id);
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="list"></param>
        public void Save(IList<Pdd_pictureMark> list)
        {
            // The whole list is handed to the data layer in one call; this layer adds no per-item
            // handling.
            _dao.Save(list);
        }

    }
}
