using System;
using System.CodeDom.Compiler;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Renrafen.ToolBox.Business.com.quarovo.service
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void UpdatePropertyDefValueBySysSortIdCompletedEventHandler(object sender, UpdatePropertyDefValueBySysSortIdCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public partial class UpdatePropertyDefValueBySysSortIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        
        [DebuggerStepThrough()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal UpdatePropertyDefValueBySysSortIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
