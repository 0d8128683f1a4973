/*
 * Registers four service classes against their interfaces on an Autofac builder. For example, a
 * resolve of IToolService yields a new ToolService each time under Autofac's default lifetime.
 */
using Autofac;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Service;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Register
{
    public class ServiceRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.RegisterType<ToolService>().As<IToolService>();
            builder.RegisterType<OrderListService>().As<IOrderListService>();
            builder.RegisterType<PDDItemService>().As<IPDDItemService>();
            builder.RegisterType<PDDPictureMarkService>().As<IPDDPictureMarkService>();
        }
    }
}
