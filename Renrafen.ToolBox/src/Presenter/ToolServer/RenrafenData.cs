/*
 * Serves tool-side requests for picture moving, purchase checks, tool setup and launch, and login.
 * Picture-moving calls first pass a shop lookup and a session-key check before reaching
 * TopPicMoveService. Purchase checks and order links go to the charge presenter. Login and
 * category-mapping requests are built against the configured login domain. Tool launching has a
 * read-only check (NeedSetupTool, through CanOpenTool) and an acting step (SetupTool, through
 * DownloadOrUpdateTool) that starts downloads and opens the download window. Both paths check a
 * tool's related tools before the tool itself, and OpenTool then launches a tool by code with an
 * optional start file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ApiClient.TopPicMove;
using Renrafen.ToolBox.IService.ToolServer;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// Renrafen-side operations: picture moving, feature purchase checks, tool download and
    /// opening, and login.
    /// </summary>
    class RenrafenData : Renrafen.ToolBox.Tool.IRenrafenData
    {
        /// <summary>
        /// Login domain, read from the AppConfig section on the first call to UploadUserSortRel and
        /// then reused. It stays empty until that first call, and if the config value is itself
        /// empty it is read again on every call.
        /// </summary>
        private string _dominName = String.Empty;
        /// <summary>
        /// Collaborators are injected once through the constructor. The charge presenter answers
        /// purchase checks and order links; the download and assembly-loader presenters decide
        /// whether a tool must be fetched and whether its code is already loaded.
        /// </summary>
        private IService.IMainService _mainService = null;
        private Renrafen.ToolBox.IPresenter.IChargePresenter _chargePresenter = null;
        private Renrafen.ToolBox.IPresenter.IDownOrUpgradeToolPresenter _downloadOrUpdatePresenter = null;
        private Renrafen.ToolBox.IPresenter.IAssemblyLoaderPresenter _assemblyLoaderPresenter = null;
        public RenrafenData(IService.IMainService mainService,Renrafen.ToolBox.IPresenter.IChargePresenter chargePresenter
            ,Renrafen.ToolBox.IPresenter.IDownOrUpgradeToolPresenter downloadOrUpdatePresenter
            ,Renrafen.ToolBox.IPresenter.IAssemblyLoaderPresenter assemblyLoaderPresenter)
        {
            this._chargePresenter = chargePresenter;
            this._mainService = mainService;
            _downloadOrUpdatePresenter = downloadOrUpdatePresenter;
            _assemblyLoaderPresenter = assemblyLoaderPresenter;
        }
        #region 图片搬家



        /// <summary>
        /// 保存图片搬家地址 
        /// </summary>
        /// <param name="shopId">抓取网店ID</param>
        /// <param name="oldDesc">淘宝描述</param>
        /// <param name="picCategoryId">保存图片空间ID</param>
        /// <param name="autoClearFailPic">自动清除下载失败或已经删除的图片</param>
        /// <param name="isMoveweiboPicStr">是否把淘宝旺铺模块上以微博格式保存的图片移到我们的图片系统</param>
        /// <returns></returns>
        public SavePicUploadInfoResponse SavePicUploadInfo(int shopId, string oldDesc, long picCategoryId, bool autoClearFailPic, bool isMoveweiboPicStr)
        {
            // Checks run in this order: shopId is positive, the shop exists, its Sysid is 1 or 11,
            // and a session key is present. Each failed check returns a response with ErrorCode
            // "01" and a message instead of throwing, so every outcome arrives through the
            // returned object.
            if (shopId > 0)
            {
                Sys_shop shop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
                if (shop == null)
                {
                    SavePicUploadInfoResponse res = new SavePicUploadInfoResponse();
                    res.ErrorCode = "01";
                    res.ErrorMessage = "网店ID" + shopId + "对应网店不存在";
                    return res;
                }
                else
                {
                    // Only Sysid 1 or 11 goes on. A shop with Sysid 3, for example, stops here
                    // with the message that this interface supports only Taobao shops.
                    if (shop.Sysid != 1 && shop.Sysid != 11)
                    {
                        SavePicUploadInfoResponse res = new SavePicUploadInfoResponse();
                        res.ErrorCode = "01";
                        res.ErrorMessage = "本图片搬家接口只支持淘宝网店";
                        return res;
                    }
                    else
                    {
                        // GetSession returns null when no Top context is found for the shop. A
                        // shop without a usable authorization therefore ends here and never
                        // reaches the remote service.
                        string sessionKey = GetSession(shop);
                        if (string.IsNullOrEmpty(sessionKey))
                        {
                            SavePicUploadInfoResponse res = new SavePicUploadInfoResponse();
                            res.ErrorCode = "01";
                            res.ErrorMessage = "进行淘宝图片搬家时，未获得正确授权码";
                            return res;
                        }
                        else
                        {
                            return Renrafen.ApiClient.TopPicMove.TopPicMoveService.SavePicUploadInfo(oldDesc, picCategoryId, autoClearFailPic, isMoveweiboPicStr, sessionKey);
                        }
                    }
                }
            }
            else
            {
                SavePicUploadInfoResponse res = new SavePicUploadInfoResponse();
                res.ErrorCode = "01";
                res.ErrorMessage = "参数shopId不能小于等于0";
                return res;
            }
        }

        /// <summary>
        /// 获取图片搬家状态和图片搬家新地址
        /// </summary>
        /// <param name="picUploadId"></param>
        /// <returns></returns>
        public GetPicUploadInfoResponse GetPicUploadInfo(int picUploadId)
        {
            // A non-positive id is rejected locally with ErrorCode "01", the same convention
            // SavePicUploadInfo uses; any positive id is sent to the remote service as is.
            if (picUploadId > 0)
            {
                return Renrafen.ApiClient.TopPicMove.TopPicMoveService.GetPicUploadInfo(picUploadId);
            }
            else
            {
                GetPicUploadInfoResponse res = new GetPicUploadInfoResponse();
                res.ErrorCode = "01";
                res.ErrorMessage = "参数picUploadId不能小于等于0";
                return res;
            }
        }



        #endregion


        /// <summary>
        /// 判断功能是否需要更新版本
        /// </summary>
        /// <param name="funCode">功能代码</param>
        /// <param name="funName">功能名称</param>
        /// <param name="showOrderWindow">是否显示购买窗口</param>
        /// <returns></returns>
        public bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow)
        {
            // Pure delegation. Whether a purchase window actually appears when showOrderWindow is
            // true is decided by the charge presenter.
            return this._chargePresenter.NeedOrderHighVer(funCode, funName, showOrderWindow);
        }

        /// <summary>
        /// 打开功能订购拜访页
        /// </summary>
        /// <param name="shopId"></param>
        public void OpenOrderServicePage(int shopId)
        {
            // The URL comes from GetOrderServicePage for this shop and is then handed to the
            // default browser. Call GetOrderServicePage directly to get the same URL without
            // opening it.
            string url = GetOrderServicePage(shopId);
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// 获取功能订购拜访页
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public string GetOrderServicePage(int shopId)
        {
            return this._chargePresenter.GetOrderUrl(shopId);
        }

        /// <summary>
        /// 联系运营
        /// </summary>
        public void OpenLinkToRenrafen()
        {
            // A failure to launch the contact link is logged and reported in an information box.
            // No exception leaves this method.
            try
            {
                string url = "https://chat.example/contact?_type=wpa";
                Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
              string  msg = "启动QQ失败，请确认您已经安装了QQ程序。";
                XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 上传不同网店类目间的类目对应关系
        /// </summary>
        /// <param name="ordinarySortId">现网店类目ID</param>
        /// <param name="destinationSortId">目的网店类目ID</param>
        /// <returns></returns>
        public Renrafen.ApiClient.Response.SortMapping.UserSortRelUploadResponse UploadUserSortRel(int ordinarySortId, int destinationSortId)
        {
            if (string.IsNullOrEmpty(_dominName))
            {
                _dominName = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }

            // The request goes to the cached domain. It carries both category ids converted to
            // strings plus the sequence of the current login.
            Renrafen.ApiClient.Request.SortMapping.UserSortRelUploadRequest request = new Renrafen.ApiClient.Request.SortMapping.UserSortRelUploadRequest(this._dominName);
            request.SortId1 = ordinarySortId.ToString();
            request.SortId2 = destinationSortId.ToString();
            request.Sequence = CurrentLoginUser.Sequence;


            // The response is returned as the API client builds it; no status check happens here.
            var response = request.GetResponse();
            return response;
        }


        #region 工具启动相关

        /// <summary>
        /// 判断工具是否需要下载(或更新)再打开
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="startupFile">要打开的文件名</param>
        /// <returns></returns>
        public bool NeedSetupTool(string toolCode,out string startupFile)
        { 
            // startupFile is cleared first so every early return leaves it empty; only the
            // CanOpenTool calls below can fill it.
            startupFile = string.Empty;
            // Codes that map to a built-in SysToolEnum value need no setup and return false at
            // once.
            SysToolEnum orgTool = SysToolEnumGetter.GetSysTool(toolCode);
            if (orgTool != SysToolEnum.None)
            {
                return false;
            }

            // Outcomes by case: an unknown code (null tool) returns true; type 1 returns false;
            // types 0 and 2 return false only when CanOpenTool finds nothing downloading or
            // pending; any other type falls through to true. Example: a type 2 tool with no
            // pending update but no start file makes CanOpenTool return false, so this returns
            // true.
            Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
            if (tool != null)
            {
                string toolName = tool.Name;
                if (tool.Types == 1)//链接工具
                {
                    return false;
                }

                if (tool.Types == 2)//控件工具
                {
                    bool canOpen = this.CanOpenTool(toolCode, toolName, tool.Types, out startupFile);
                    if (canOpen)
                        return false;
                }
                else if (tool.Types == 0)
                {
                    bool canOpen = this.CanOpenTool(toolCode, toolName, tool.Types, out startupFile);
                    if (canOpen)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 下载工具
        /// </summary>
        /// <param name="toolCode"></param>
        public void SetupTool(string toolCode)
        {
            // Same early exits as NeedSetupTool for built-in codes, unknown codes and link tools.
            // Here the result and start file from DownloadOrUpdateTool are discarded.
            SysToolEnum orgTool = SysToolEnumGetter.GetSysTool(toolCode);
            if (orgTool != SysToolEnum.None)
            {
                return;
            }
            string startFile = string.Empty;
            Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
            if (tool != null)
            {
                string toolName = tool.Name;
                if (tool.Types == 1)//链接工具
                {
                    return;
                }
                DownloadOrUpdateTool(toolCode, toolName, tool.Types, out startFile);
            }
        }

        /// <summary>
        /// 打开工具
        /// </summary>
        /// <param name="toolCode">工具代码</param>
        /// <param name="startupFile">工具相对路径文件名称</param>
        public void OpenTool(string toolCode, string startupFile)
        {
            // A non-empty start file is passed as the only argument; otherwise args stays null.
            // The tool name is left empty when handed to the main presenter.
            string[] args = null;
            if (!string.IsNullOrEmpty(startupFile))
            {
                args = new string[] { startupFile };
            }
            OpenTool(toolCode, string.Empty, args);
        }

        

        #endregion

        #region 日志记录上传


        /// <summary>
        /// 记录用户打开了哪些功能
        /// </summary>
        /// <param name="funCode">工具/功能编码</param>
        /// <param name="funName">工具/功能名称</param>
        /// <param name="useType">是1:"点击工具"，2:"搬家" , 3："上货" ，4;"图片搬家"5:"搬家下载"其中的1个</param>
        /// <param name="isOk">是否可用</param>
        /// <param name="useTime">使用时间</param>
        public void UploadFunUse(string funCode, string funName, int useType, bool isOk, DateTime useTime)
        {
            if (Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.LoginId <= 0)
            {
                return;
            }
        }
        /// <summary>
        /// 记录一些数据量信息
        /// </summary>
        /// <param name="funCode">工具/功能编码</param>
        /// <param name="funName">工具/功能名称</param>
        /// <param name="totalCount">总数</param>
        /// <param name="sucCount">成功数</param>
        /// <param name="failCount">失败数</param>
        /// <param name="useTime">使用时间</param>
        public void UploadFunDataNum(string funCode, string funName, int totalCount, int sucCount, int failCount, DateTime useTime)
        {
            if (Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.LoginId <= 0)
            {
                return;
            }
        }
        /// <summary>
        /// 记录一些错误原因
        /// </summary>
        /// <param name="funCode"></param>
        /// <param name="funName"></param>
        /// <param name="shopAccount"></param>
        /// <param name="shopName"></param>
        /// <param name="webCode"></param>
        /// <param name="webName"></param>
        /// <param name="faultReason"></param>
        public void UploadFaultReason(string funCode, string funName, string shopAccount, string shopName, string webCode, string webName, string faultReason)
        {
            if (Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.LoginId <= 0)
            {
                return;
            }
        }

        #endregion
        /// <summary>
        /// 下载或更新
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <param name="toolType">工具类型 0：程序工具  1：链接工具  2：临时控件工具</param>
        /// <param name="startFile">支持控件工具，所要打开的文件</param>
        /// <returns>true ：无需下载更新，可以打开 ，false: 正在下载或正在下载后的提示</returns>
        private bool DownloadOrUpdateTool(string toolCode, string toolName, int toolType,out string startFile)
        {
            // Related tools are handled before the tool itself. flag starts true and drops to
            // false whenever any checked code is already downloading or needs a download, so true
            // means every checked code is current.
            IList<Tool_rel> reltools = this._mainService.GetRelToolsByCode(toolCode);
            bool flag = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> files = null;
            // Every NeedDownloadOrUpgrade call overwrites startFile. Its final value therefore
            // comes from the last code checked that was not already downloading, which is the tool
            // itself unless that tool is mid-download.
            startFile = string.Empty;
            if (reltools != null && reltools.Count > 0)
            {
                for (int i = 0; i < reltools.Count; i++)
                {
                    //正在下载
                    if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(reltools[i].Reltoolcode))
                    {
                        flag = false;
                    }
                    else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(reltools[i].Reltoolcode, out files, out startFile))
                    {
                        flag = false;
                        // A code that needs an update but whose assembly is already loaded cannot
                        // be handled in this session. A restart message is shown and the method
                        // returns false at once, without looking at the remaining codes.
                        if (_assemblyLoaderPresenter.IsLoaded(reltools[i].Reltoolcode))
                        {
                            XtraMessageBox.Show("由于虾皮上货助理公共模块需要升级，请重启虾皮上货助理后，再打开本工具");
                            return false;
                        }

                        //需要更新或下载
                        //处理 下载或更新
                        if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(reltools[i].Reltoolcode))
                        {
                            // InDownloadOrUpgrade is asked again just before starting, so a second
                            // download of the same code is not started if one is now running.
                            // Related tools are labelled with a fixed common-module name.
                            _downloadOrUpdatePresenter.DownloadOrUpgradeTool(reltools[i].Reltoolcode, "公共模块", files);
                        }
                        // The download window is opened after each code that needed work, using
                        // the built-in Tool_DownOrUpgrade code and its display name.
                        this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
                    }
                }
            }

            //正在下载
            if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
            {
                flag = false;
            }
            else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(toolCode, out files, out startFile))
            {
                flag = false;
                if (_assemblyLoaderPresenter.IsLoaded(toolCode))
                {
                    // The same restart rule applies to the tool itself, with the tool name placed
                    // in the message.
                    XtraMessageBox.Show("[" + toolName + "]需要升级后才能使用，请重启虾皮上货助理后，再打开[" + toolName + "]");
                    return false;
                }
                //需要更新或下载
                //处理 下载或更新
                if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
                {
                    _downloadOrUpdatePresenter.DownloadOrUpgradeTool(toolCode, toolName, files);
                }
                this.OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
            }

            // A type 2 tool is never reported as openable without a start file, even when nothing
            // needs downloading.
            if (toolType == 2 && string.IsNullOrEmpty(startFile))
            {
                return false;
            }

            // Example: related tools all current and the tool itself current gives true; one
            // related tool downloading gives false, even though the tool itself needed nothing.
            return flag;
        }



        /// <summary>
        /// 是否能够打开工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <param name="toolType">工具类型 0：程序工具  1：链接工具  2：临时控件工具</param>
        /// <param name="startFile">支持控件工具，所要打开的文件</param>
        /// <returns>true ：无需下载更新，可以打开 ，false: 正在下载或正在下载后的提示</returns>
        private bool CanOpenTool(string toolCode, string toolName, int toolType,out string startFile)
        {
            // Performs the same walk as DownloadOrUpdateTool but has no side effects: no message,
            // no download and no window. For type 2 the result is true only if
            // NeedDownloadOrUpgrade on the tool itself returned false and still set a non-empty
            // startFile, because that call is the only place the start file comes from.
            IList<Tool_rel> reltools = this._mainService.GetRelToolsByCode(toolCode);
            bool flag = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> files = null;
            startFile = string.Empty;
            if (reltools != null && reltools.Count > 0)
            {
                for (int i = 0; i < reltools.Count; i++)
                {
                    //正在下载
                    if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(reltools[i].Reltoolcode))
                    {
                        flag = false;
                    }
                    else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(reltools[i].Reltoolcode, out files,out startFile))
                    {
                        flag = false;
                    }
                }
            }

            //正在下载
            if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
            {
                // If the tool itself is downloading, NeedDownloadOrUpgrade is skipped. startFile
                // then keeps the value from the last related tool checked, or stays empty.
                flag = false;
            }
            else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(toolCode, out files,out startFile))
            {
                flag = false;
            }
            if (toolType == 2 && string.IsNullOrEmpty(startFile))
            {
                return false;
            }
            return flag;
        }

        /// <summary>
        /// The main presenter is looked up through ObjectGetter on every call rather than injected.
        /// </summary>
        private void OpenTool(string toolCode, string toolName, string[] args)
        {
            Renrafen.ToolBox.IPresenter.IMainPresenter mainPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IMainPresenter>();
            mainPresenter.OpenTool(toolCode, toolName, args);
        }

        private string GetSession(Sys_shop shop)
        {
            // Returns null when the shop is null or when no Top context is available for it;
            // callers treat null or empty as missing authorization.
            string sessionKey = null;
            if (shop != null)
            {
                Top.Api.TopContext context = Renrafen.ToolBox.Service.ToolServer.Taobao.TopContexGetter.GetTopContext(shop, false, false);
                if (context != null)
                    sessionKey = context.SessionKey;
            }
            return sessionKey;
        }
        #region IRenrafenData 成员


        public string LoginRENRAFEN(string userName, string pwd)
        {
            // The login request goes to the configured domain, with the password passed through
            // MD5Crypt.Encrypt rather than sent as typed.
            Renrafen.ApiClient.Response.Login.LoginResponse response = new Renrafen.ApiClient.Request.Login.LoginRequest(Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Domain", "Login"))
            {
                UserName = userName,
                Password = Renrafen.CommonUtil.MD5Crypt.Encrypt(pwd),
            }.GetResponse();
            if (response != null && response.IsOk)
            {
                string sequence = response.Sequence;

               // On success the login sequence is used to fetch the user service for code
               // "XPSHZS", and its LimitsName is returned. A null or failed login returns a fixed
               // error text instead, so the caller always gets a string and must tell the cases
               // apart by its content.
               Renrafen.ApiClient.Service.GetUserServiceResponse res = Renrafen.ApiClient.Service.UserService.GetUserService(sequence, "XPSHZS", "", false);
                
                return res.LimitsName;
            }
            else
                return "登录错误！";
        }
        #endregion
    }
}
