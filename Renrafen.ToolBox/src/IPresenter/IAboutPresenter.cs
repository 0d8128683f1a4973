using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 关于表·现实器接口
    /// </summary>
    internal interface IAboutPresenter : IPresenterBase
    {
        /// <summary>
        /// 显示关于窗体
        /// </summary>
        void Start();
    }
}
