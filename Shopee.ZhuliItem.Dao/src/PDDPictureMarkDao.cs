/*
 * Stores picture-mark records keyed by shop id: GetSpItem reads a shop's first record, and Save
 * replaces the stored records of every shop in the list.
 */
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IDao;
using System.Collections.Generic;
namespace Shopee.ZhuliItem.Dao
{
    public class PDDPictureMarkDao : CommonBaseDao, IPDDPictureMarkDao
    {
        public Pdd_pictureMark GetSpItem(int id)
        {
            return Session.GetFristEntityByWhere<Pdd_pictureMark>("shopid={0}", id);
        }

        public void Save(IList<Pdd_pictureMark> list)
        {
            // The list must not be null; an empty list changes nothing.
            if (list.Count > 0)
            {
                foreach (var s in list)
                {
                    // Each entry's shop is cleared, so several entries for one shop just repeat
                    // the delete before all entries are inserted.
                    Session.DeleteByWhere<Pdd_pictureMark>("shopid={0}",s.Shopid);
                }
                this.Session.InsertList<Pdd_pictureMark>(list);

            }
        }
    }
}
