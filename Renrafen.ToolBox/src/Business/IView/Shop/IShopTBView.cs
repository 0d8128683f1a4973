/*
 * View contract tying the Taobao shop form to IShopTBPresenter, with save-result callbacks and
 * bool-returning add and edit entry points.
 */
using Renrafen.ToolBox.Business.IPresenter.Shop;

namespace Renrafen.ToolBox.Business.IView.Shop
{
	internal interface IShopTBView : Renrafen.ToolBox.Common.IViewBase
	{
		#region 属性
		IShopTBPresenter Presenter { get;set;}
		#endregion

		#region 方法
		void OnSaveSuc();
		void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity viewEntity);
		
		bool ShowViewForAddShop();
		bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity viewEntity);
		#endregion
	}
}
