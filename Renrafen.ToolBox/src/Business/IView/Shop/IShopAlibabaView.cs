/*
 * View contract linking the Alibaba shop form to IShopAlibabaPresenter, with save-result callbacks
 * and add or edit entry points.
 */
namespace Renrafen.ToolBox.Business.IView.Shop
{
	internal interface IShopAlibabaView : Renrafen.ToolBox.Common.IViewBase
	{
		#region 属性
		Renrafen.ToolBox.Business.IPresenter.Shop.IShopAlibabaPresenter Presenter { get;set;}
		#endregion

		#region 方法
		void OnSaveSuc();
		void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity viewEntity);
		
		bool ShowViewForAddShop();
		/// <summary>
		/// Edit mode receives a ShopViewEntity; add mode takes none.
		/// </summary>
		bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity viewEntity);
		#endregion
	}
}
