namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by ViewToolDao.
    /// </summary>
    internal interface IViewToolDao : Renrafen.ToolBox.Common.IDaoBase
    {
        string GetToolProductSorts(string toolCode);
    }
}
