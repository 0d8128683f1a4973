namespace CatchUtil.Entity
{
   public class RenrafenAPITranslateServiceResponse: RenrafenApiResponse
    {
        /// <summary>
        /// Declared with new, so reading data through a RenrafenApiResponse reference still gives
        /// the base ItemPublicEntity property.
        /// </summary>
        public new RenrafenAPITranslateServiceData data { get; set; }
    }

    /// <summary>
    /// Translation payload pairing source and target text with their languages.
    /// </summary>
    public class RenrafenAPITranslateServiceData
    {
        public string tgtText { get; set; }
        public string srcText { get; set; }
        public string srcLanguage { get; set; }
        public string tgtLanguage { get; set; }
        public string platform { get; set; }
    }
}
