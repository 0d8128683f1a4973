// Stand-in for the csExWB browser control: what a document-complete event tells of the document.
namespace csExWB
{
    public class WebBrowserInfo
    {
        public WebBrowserInfo(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Address of the completed document.
        /// </summary>
        public string Url { get; private set; }
    }

    public delegate void MyDocumentCompleteEventHandler(WebBrowserInfo wbInfo);
}
