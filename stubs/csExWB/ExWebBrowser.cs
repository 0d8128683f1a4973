// Stand-in for the csExWB browser control (COM wrapper of the Internet Explorer control), over the
// Windows Forms WebBrowser: navigation, the document-complete event with its address, the document,
// and the settings the parts assign. Where the platform has no browser engine (Mono), navigation
// does nothing and no document completes; the control stays blank and nothing fails.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    public class ExWebBrowser : WebBrowser
    {
        private string _documentTitle = string.Empty;
        private string _locationUrl = "about:blank";

        public ExWebBrowser()
        {
            AllowNewWindow = true;
            DocumentCompleted += OnWebBrowserDocumentCompleted;
            NewWindow += OnWebBrowserNewWindow;
        }

        /// <summary>
        /// Raised when a document has loaded, with its address.
        /// </summary>
        public event MyDocumentCompleteEventHandler MyDocumentComplete;

        /// <summary>
        /// The loaded document, or null while there is none.
        /// </summary>
        public HtmlDocument MyDocument
        {
            get { return Document; }
        }

        public void Navigate2(string url)
        {
            _locationUrl = url;
            Navigate(url);
        }

        /// <summary>
        /// Suppresses script error dialogs.
        /// </summary>
        public bool Silent
        {
            get { return ScriptErrorsSuppressed; }
            set { ScriptErrorsSuppressed = value; }
        }

        /// <summary>
        /// When false, pages may not open new windows.
        /// </summary>
        public bool AllowNewWindow { get; set; }

        public bool RegisterAsDropTarget
        {
            get { return AllowWebBrowserDrop; }
            set { AllowWebBrowserDrop = value; }
        }

        /// <summary>
        /// Loads the given HTML as the document.
        /// </summary>
        public string DocumentSource
        {
            get { return DocumentText; }
            set { DocumentText = value; }
        }

        public new string DocumentTitle
        {
            get
            {
                string title = base.DocumentTitle;
                return string.IsNullOrEmpty(title) ? _documentTitle : title;
            }
            set { _documentTitle = value; }
        }

        /// <summary>
        /// Address of the current document, or of the last one asked for.
        /// </summary>
        public string LocationUrl
        {
            get { return Url == null ? _locationUrl : Url.ToString(); }
            set { _locationUrl = value; }
        }

        public bool InserJsCodeWhenDocumentComplete { get; set; }
        public bool NeedInsertJSCode { get; set; }
        public bool AllowAlertInfo { get; set; }
        public bool AlertConfirm { get; set; }
        public bool IsLeftMouseClicked { get; set; }
        public bool Border3DEnabled { get; set; }
        public bool DownloadActiveX { get; set; }
        public bool DownloadFrames { get; set; }
        public bool DownloadImages { get; set; }
        public bool DownloadJava { get; set; }
        public bool DownloadScripts { get; set; }
        public bool DownloadSounds { get; set; }
        public bool DownloadVideo { get; set; }
        public string FileDownloadDirectory { get; set; }
        public bool OffLine { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public bool RegisterForInternalDragDrop { get; set; }
        public bool SendSourceOnDocumentCompleteWBEx { get; set; }
        public TextSizeWB TextSize { get; set; }
        public bool UseInternalDownloadManager { get; set; }
        public int WBDOCDOWNLOADCTLFLAG { get; set; }
        public DOCHOSTUIDBLCLK WBDOCHOSTUIDBLCLK { get; set; }
        public int WBDOCHOSTUIFLAG { get; set; }

        private void OnWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (MyDocumentComplete != null)
            {
                MyDocumentComplete(new WebBrowserInfo(e.Url == null ? LocationUrl : e.Url.ToString()));
            }
        }

        private void OnWebBrowserNewWindow(object sender, CancelEventArgs e)
        {
            if (!AllowNewWindow)
            {
                e.Cancel = true;
            }
        }
    }
}
