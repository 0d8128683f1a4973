/*
 * Groups two API parts, Item and SSFX, into one IAPIPDD object. Both come in through the
 * constructor and can be replaced later through the property setters. Nothing here checks them for
 * null or calls them.
 */
using Renrafen.ToolBox.Dao;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.SysAPI;
using PDDZHULISDK.Response;
using PDDZHULISDK.Request;
using DorteZa.Response;
using DorteZa.Request;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer
{
    class APIPDD : IAPIPDD
    {
        IAPIPDDItem _aPIPDDItem = null;
        IAPISSFX _aPISSFX = null;
        public APIPDD(IAPIPDDItem aPIPDDItem,IAPISSFX aPISSFX)
        {
            _aPIPDDItem = aPIPDDItem;
            _aPISSFX = aPISSFX;            
        }

        public IAPIPDDItem Item
        {
            get
            {
                return this._aPIPDDItem;
            }
            set
            {
                this._aPIPDDItem = value;
            }
        }               

        public IAPISSFX SSFX
        {
            get
            {
                return this._aPISSFX;
            }
            set 
            {
                this._aPISSFX = value;
            }
        }
    }
}
