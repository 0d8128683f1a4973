/*
 * Tells an Autofac container which presenter class to build for each of twenty-two presenter
 * interfaces. AddRegister only records these mappings on the builder it is given. Nothing is
 * created until the container is built and an interface is resolved.
 */
using Autofac;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.Presenter;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Register
{
    public class PresenterRegister : IRegisterBase
    {
        /// <summary>
        /// Must run before the builder's Build call, because registrations added afterwards are not
        /// part of that container. Each interface here is registered exactly once, so no mapping
        /// overrides another.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            // With no lifetime call, Autofac's default applies: each resolve of an interface
            // yields a new presenter instance. Only the interface is exposed, so resolving the
            // concrete class directly fails.
            builder.RegisterType<ToolPresenter>().As<IToolPresenter>();
            builder.RegisterType<StartOrderPrintPresenter>().As<IStartOrderPrintPresenter>();
            builder.RegisterType<UploadPresenter>().As<IUploadPresenter>();
            builder.RegisterType<OrderListPresenter>().As<IOrderListPresenter>();
            builder.RegisterType<CheckItemPresenter>().As<ICheckItemPresenter>();
            builder.RegisterType<PictureTranslationPresenter>().As<IPictureTranslationPresenter>();
            builder.RegisterType<SaveTaobaoPresenter>().As<ISaveTaobaoPresenter>();
            builder.RegisterType<SaveAliPresenter>().As<ISaveAliPresenter>();
            builder.RegisterType<SavePDDPresenter>().As<ISavePDDPresenter>();
            builder.RegisterType<SavePDDPifaPresenter>().As<ISavePDDPifaPresenter>();
            builder.RegisterType<SaveVVICPresenter>().As<ISaveVVICPresenter>();
            builder.RegisterType<SaveAliExpressPresenter>().As<ISaveAliExpressPresenter>();
            builder.RegisterType<SaveJDPresenter>().As<ISaveJDPresenter>();
            builder.RegisterType<SaveZWD17Presenter>().As<ISaveZWD17Presenter>();
            builder.RegisterType<SaveShopeePresenter>().As<ISaveShopeePresenter>();
            builder.RegisterType<CopyTBShopPresenter>().As<ICopyTBShopPresenter>();
            builder.RegisterType<PDDItemPresenter>().As<IPDDItemPresenter>();
            builder.RegisterType<SaveEntityPresenter>().As<ISaveEntityPresenter>();
            builder.RegisterType<RenewUploadPresenter>().As<IRenewUploadPresenter>();
            builder.RegisterType<GetItemUrlPresenter>().As<IGetItemUrlPresenter>();
            builder.RegisterType<PDDPictureMarkPresenter>().As<IPDDPictureMarkPresenter>();
            builder.RegisterType<CommonPresenter>().As<ICommonPresenter>();
        }
    }
}
