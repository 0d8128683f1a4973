/*
 * Mirrors a nested response for an offer listing, read from AliResonseEntity down through data and
 * content to each offerEntity and its offerModel. Every property is a bare field wrapper with no
 * checks, so any level left absent stays null, and callers must test each step of that path before
 * reading deeper.
 */
using Renrafen.CommonUtil;
using System.Collections.Generic;
namespace CatchUtil._1688
{
    public class AliResonseEntity
    {
        string _api;

        public string api
        {
            get { return _api; }
            set { _api = value; }
        }
        List<string> _ret;

        public List<string> ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        string _v;

        public string v
        {
            get { return _v; }
            set { _v = value; }
        }
        AliDataEntity _data;

        public AliDataEntity data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    public class AliDataEntity {
        string _dataType;

        public string dataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        AliDataContentEntity _content;

        public AliDataContentEntity content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
    public class AliDataContentEntity {
        /// <summary>
        /// offerCount is stored apart from offerList, and nothing here keeps it equal to the list's
        /// length.
        /// </summary>
        int _offerCount;

        public int offerCount
        {
            get { return _offerCount; }
            set { _offerCount = value; }
        }
        List<offerEntity> _offerList;

        public List<offerEntity> offerList
        {
            get { return _offerList; }
            set { _offerList = value; }
        }
    }
    public class offerEntity {
        string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// bPrice is text rather than a number, so price arithmetic needs a parse first.
        /// </summary>
        string _bPrice;

        public string bPrice
        {
            get { return _bPrice; }
            set { _bPrice = value; }
        }
        /// <summary>
        /// Each image is a string-to-string dictionary whose keys are not fixed here, so lookups
        /// must handle a missing key.
        /// </summary>
        List<Dictionary<string,string>> _offerImages;

        public List<Dictionary<string,string>> offerImages
        {
            get { return _offerImages; }
            set { _offerImages = value; }
        }
        offerModelEntity _offerModel;

        public offerModelEntity offerModel
        {
            get { return _offerModel; }
            set { _offerModel = value; }
        }
    }
    public class offerModelEntity {
        string _subject;

        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
    }
}
