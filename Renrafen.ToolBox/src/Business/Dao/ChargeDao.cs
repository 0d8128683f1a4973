/*
 * Declares ChargeDao, which adds no members of its own and gets all its data access from BaseDao.
 */
using Renrafen.DataUtil;
using Renrafen.ToolBox.Business.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Dao;

namespace Renrafen.ToolBox.Business.Dao
{
    class ChargeDao : BaseDao, IChargeDao, IDaoBase
    {
    }
}
