namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 多语言文字：配置 Lang 组下按编号取，没有时用调用方给的中文
    /// </summary>
    public static class LangSupport
    {
        public static string GetLang(string code, string defaultText)
        {
            string text = AppConfig.GetConfig("Lang", code, null);
            return string.IsNullOrEmpty(text) ? defaultText : text;
        }
    }
}
