/*
 * Declares batch picture translation into a target language, plus an untyped overload taking loose
 * arguments.
 */
using System.Collections.Generic;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface IPictureTranslationPresenter
    {
        Dictionary<string, string> PictureTranslation(string targetLanguage, Dictionary<string, string> dicImages);
        object PictureTranslation(params object[] parms);
    }
}
