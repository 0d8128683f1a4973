/*
 * Forwards unchanged to the service given to the constructor: it loads one picture-mark record by
 * id and saves a list of them.
 */
namespace Shopee.ZhuliItem.Presenter
{
    using Shopee.ZhuliItem.DbEntity;
    using Shopee.ZhuliItem.IPresenter;
    using Shopee.ZhuliItem.IService;
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;

    public class PDDPictureMarkPresenter : IPDDPictureMarkPresenter, IPresenterBase
    {
        private IPDDPictureMarkService _server;

        public PDDPictureMarkPresenter(IPDDPictureMarkService server)
        {
            this._server = server;
        }

        public Pdd_pictureMark GetSpItem(int id)
        {
            return this._server.GetSpItem(id);
        }

        public void Save(IList<Pdd_pictureMark> list)
        {
            this._server.Save(list);
        }
    }
}
