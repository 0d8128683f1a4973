/*
 * Holds the single IAPIShopeeItem part behind IAPIShopee. It is passed to the constructor and can
 * be swapped through the Item setter.
 */
using Renrafen.ToolBox.Dao;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer
{
    class APIShopee : IAPIShopee
    {
        IAPIShopeeItem _aPIShopeeItem = null;
        public APIShopee(IAPIShopeeItem aPIPDDItem)
        {
            _aPIShopeeItem = aPIPDDItem;
        }

        public IAPIShopeeItem Item
        {
            get
            {
                return this._aPIShopeeItem;
            }
            set
            {
                this._aPIShopeeItem = value;
            }
        }
    }
}
