/*
 * Maps four data-access interfaces to their concrete classes on an Autofac container builder, so
 * any component asking for one of these interfaces receives the matching class.
 */
using Autofac;
using Shopee.ZhuliItem.Dao;
using Shopee.ZhuliItem.IDao;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Register
{
    public class DaoRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.RegisterType<ToolDao>().As<IToolDao>();
            builder.RegisterType<OrderListDao>().As<IOrderListDao>();
            builder.RegisterType<PDDItemDao>().As<IPDDItemDao>();
            builder.RegisterType<PDDPictureMarkDao>().As<IPDDPictureMarkDao>();
        }
    }
}
