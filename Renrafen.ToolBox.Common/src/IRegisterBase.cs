/*
 * Contract for types that add their own component registrations to an Autofac ContainerBuilder.
 */
using Autofac;


namespace Renrafen.ToolBox.Common
{
    public interface IRegisterBase
    {
        void AddRegister(ContainerBuilder builder);
    }
}
