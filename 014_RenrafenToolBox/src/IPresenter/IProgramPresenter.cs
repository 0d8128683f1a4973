using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Alibaba.Api;
using Autofac;
using CatchTaobaoSDK;
using DevExpress.XtraEditors;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ProgramPresenter.
    /// </summary>
    internal interface IProgramPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors);
        void Start(string[] args);
    }
}
