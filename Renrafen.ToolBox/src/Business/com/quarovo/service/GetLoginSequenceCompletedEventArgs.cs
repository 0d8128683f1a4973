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
    public delegate void GetLoginSequenceCompletedEventHandler(object sender, GetLoginSequenceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public partial class GetLoginSequenceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        
        [DebuggerStepThrough()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal GetLoginSequenceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
