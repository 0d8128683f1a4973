namespace Renrafen.ToolBox.Business.IDao
{
    /// <summary>
    /// Implemented by ChargeDao.
    /// </summary>
    internal interface IChargeDao : Renrafen.ToolBox.Common.IDaoBase
    {
    }
}
