using Autofac.Builder;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Service;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Register
{
    /// <summary>
    /// Registers the services, one per data-access class in DaoRegister; a service is only
    /// resolvable through its interface.
    /// </summary>
    public class ServiceRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolService>().As<IToolService>();
            builder.Register<OrderListService>().As<IOrderListService>();
            builder.Register<PDDItemService>().As<IPDDItemService>();
            builder.Register<PDDPictureMarkService>().As<IPDDPictureMarkService>();
        }
    }
}
