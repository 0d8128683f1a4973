namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// Marker of every data-access class of the host and its tools.
    /// </summary>
    public interface IDaoBase
    {
    }

    /// <summary>
    /// Marker of every presenter of the host and its tools.
    /// </summary>
    public interface IPresenterBase
    {
    }

    /// <summary>
    /// Marker of every service of the host and its tools.
    /// </summary>
    public interface IServiceBase
    {
    }

    /// <summary>
    /// Marker of every view of the host and its tools.
    /// </summary>
    public interface IViewBase
    {
    }
}
