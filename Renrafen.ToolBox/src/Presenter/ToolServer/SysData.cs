/*
 * Passes site-info queries to the injected ISysDataService. It also builds a picture list from the
 * same data: one entry per site, holding its name, its id as a string and the image
 * ToolServer.GetSysImg returns for that id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using System.Drawing;
namespace Renrafen.ToolBox.Presenter.ToolServer
{
    class SysData : Renrafen.ToolBox.Tool.ISysData
    {
        Renrafen.ToolBox.IService.ToolServer.ISysDataService _service = null;
        public SysData(Renrafen.ToolBox.IService.ToolServer.ISysDataService service)
        {
            this._service = service;
        }



        public IList<Sys_sysInfo> GetSysInfos()
        {
            return _service.GetSysInfos();
        }

        public Sys_sysInfo GetSysInfoById(int sysId)
        {
            return _service.GetSysInfoById(sysId);
        }

        public IList<Renrafen.CommonUtil.BeanWithImg> GetSysInfoBeanImgs()
        {
            IList<Renrafen.CommonUtil.BeanWithImg> beanWithImgs = new List<Renrafen.CommonUtil.BeanWithImg>();
            IList<Sys_sysInfo> sysInfos = _service.GetSysInfos();
            Renrafen.CommonUtil.BeanWithImg beanWithImg = null;

            Image sysImg = null;

            for (int i = 0; i < sysInfos.Count; i++)
            {
                // Unlike the shop lists, GetSysImg is called with the id alone and no tmall flag,
                // and the entries keep the service's order.
                sysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(sysInfos[i].Id);
                beanWithImg = new Renrafen.CommonUtil.BeanWithImg(sysInfos[i].Name, sysInfos[i].Id.ToString(), sysImg);
                beanWithImgs.Add(beanWithImg);
            }
            return beanWithImgs;
        }
    }
}
