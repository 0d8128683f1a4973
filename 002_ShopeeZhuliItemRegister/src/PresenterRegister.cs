using Autofac.Builder;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.Presenter;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Register
{
    /// <summary>
    /// Maps every screen presenter to its interface. Each presenter and each service or data-access
    /// class it takes in its constructor must be registered in some IRegisterBase, or resolving it
    /// fails. If an interface is registered twice, the later registration is the one resolved. Add
    /// a presenter here together with its interface.
    /// </summary>
    public class PresenterRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolPresenter>().As<IToolPresenter>();
            builder.Register<StartOrderPrintPresenter>().As<IStartOrderPrintPresenter>();
            builder.Register<UploadPresenter>().As<IUploadPresenter>();
            builder.Register<OrderListPresenter>().As<IOrderListPresenter>();
            builder.Register<CheckItemPresenter>().As<ICheckItemPresenter>();
            builder.Register<PictureTranslationPresenter>().As<IPictureTranslationPresenter>();
            builder.Register<SaveTaobaoPresenter>().As<ISaveTaobaoPresenter>();
            builder.Register<SaveAliPresenter>().As<ISaveAliPresenter>();
            builder.Register<SavePDDPresenter>().As<ISavePDDPresenter>();
            builder.Register<SavePDDPifaPresenter>().As<ISavePDDPifaPresenter>();
            builder.Register<SaveVVICPresenter>().As<ISaveVVICPresenter>();
            builder.Register<SaveAliExpressPresenter>().As<ISaveAliExpressPresenter>();
            builder.Register<SaveJDPresenter>().As<ISaveJDPresenter>();
            builder.Register<SaveZWD17Presenter>().As<ISaveZWD17Presenter>();
            builder.Register<SaveShopeePresenter>().As<ISaveShopeePresenter>();
            builder.Register<CopyTBShopPresenter>().As<ICopyTBShopPresenter>();
            builder.Register<PDDItemPresenter>().As<IPDDItemPresenter>();
            // SaveEntityPresenter sits among the source-site savers but has its own interface, so
            // resolving ISaveEntityPresenter never returns a site-specific presenter.
            builder.Register<SaveEntityPresenter>().As<ISaveEntityPresenter>();
            builder.Register<RenewUploadPresenter>().As<IRenewUploadPresenter>();
            builder.Register<GetItemUrlPresenter>().As<IGetItemUrlPresenter>();
            builder.Register<PDDPictureMarkPresenter>().As<IPDDPictureMarkPresenter>();
            builder.Register<CommonPresenter>().As<ICommonPresenter>();
        }
    }
}
