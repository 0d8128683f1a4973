/*
 * Browser control used by the engine; each instance sets ScriptErrorsSuppressed on creation.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 引擎使用的内置浏览器（基于csExWB浏览器控件）
    /// </summary>
    public class MyWebBrowser : csExWB.ExWebBrowser
    {
        public MyWebBrowser()
        {
            this.ScriptErrorsSuppressed = true;
        }
    }
}
