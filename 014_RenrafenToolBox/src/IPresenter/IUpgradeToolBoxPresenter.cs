using BusinessEntity.CommonDataModel;
using BusinessEntity;
using ShopeeZhuli.DataAccess;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by UpgradeToolBoxPresenter.
    /// </summary>
    internal interface IUpgradeToolBoxPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        bool Start();
    }
}
