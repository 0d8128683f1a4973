/*
 * Data classes that Newtonsoft.Json fills from an ad record. GoodInfo3_ad holds flat cost, bid, id
 * and match-score fields, plus a list of Exp_listItem entries and two integer lists. Exp_listItem
 * holds four string fields. Neither class has logic: each property wraps a backing field, and its
 * JsonProperty name equals the property name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;




namespace DorteZa
{
    public class GoodInfo3_ad
    {
        
        /// <summary>
        /// Stored as a string, so whatever text the JSON holds is kept as is. The key keeps its
        /// camelCase spelling, unlike the snake_case keys around it.
        /// </summary>
        private string _needAdLogo;
        [JsonProperty("needAdLogo")]
        public string needAdLogo
        {
            get { return _needAdLogo; }
            set { _needAdLogo = value; }
        }
        /// <summary>
        /// The double fields accept both integer and decimal JSON numbers; for example 5 and 5.25
        /// both load.
        /// </summary>
        private double _maxCost;
        [JsonProperty("max_cost")]
        public double max_cost
        {
            get { return _maxCost; }
            set { _maxCost = value; }
        }
        private int _costType;
        [JsonProperty("cost_type")]
        public int cost_type
        {
            get { return _costType; }
            set { _costType = value; }
        }
        private double _initBid;
        [JsonProperty("init_bid")]
        public double init_bid
        {
            get { return _initBid; }
            set { _initBid = value; }
        }
        /// <summary>
        /// Has no initializer, so it stays null when the key is absent or null. Callers must check
        /// before iterating, as with opt_list and cate_list.
        /// </summary>
        private List<Exp_listItem> _expList;
        [JsonProperty("exp_list")]
        public List<Exp_listItem> exp_list
        {
            get { return _expList; }
            set { _expList = value; }
        }
        private List<int> _optList;
        [JsonProperty("opt_list")]
        public List<int> opt_list
        {
            get { return _optList; }
            set { _optList = value; }
        }
        private int _requestOpt;
        [JsonProperty("request_opt")]
        public int request_opt
        {
            get { return _requestOpt; }
            set { _requestOpt = value; }
        }
        /// <summary>
        /// trigger_goods_id is an int while goods_id below is Int64. A JSON number above
        /// 2,147,483,647 here would make deserialization throw, not truncate.
        /// </summary>
        private int _triggerGoodsId;
        [JsonProperty("trigger_goods_id")]
        public int trigger_goods_id
        {
            get { return _triggerGoodsId; }
            set { _triggerGoodsId = value; }
        }
        private double _triggerWeight;
        [JsonProperty("trigger_weight")]
        public double trigger_weight
        {
            get { return _triggerWeight; }
            set { _triggerWeight = value; }
        }
        private int _subTarget;
        [JsonProperty("sub_target")]
        public int sub_target
        {
            get { return _subTarget; }
            set { _subTarget = value; }
        }
        /// <summary>
        /// mall_id is also Int32, with the same overflow limit as trigger_goods_id.
        /// </summary>
        private int _mallId;
        [JsonProperty("mall_id")]
        public int mall_id
        {
            get { return _mallId; }
            set { _mallId = value; }
        }
        private int _matchType;
        [JsonProperty("match_type")]
        public int match_type
        {
            get { return _matchType; }
            set { _matchType = value; }
        }
        /// <summary>
        /// match_level, meli and the weight fields are doubles and default to 0.0 when missing.
        /// </summary>
        private double _matchLevel;
        [JsonProperty("match_level")]
        public double match_level
        {
            get { return _matchLevel; }
            set { _matchLevel = value; }
        }
        private double _meli;
        [JsonProperty("meli")]
        public double meli
        {
            get { return _meli; }
            set { _meli = value; }
        }
        private string _cacheSearchId;
        [JsonProperty("cache_search_id")]
        public string cache_search_id
        {
            get { return _cacheSearchId; }
            set { _cacheSearchId = value; }
        }
        private int _sceneId;
        [JsonProperty("scene_id")]
        public int scene_id
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }
        /// <summary>
        /// Int64 covers goods ids beyond the Int32 range, for example 3,000,000,000.
        /// </summary>
        private Int64 _goodsId;
        [JsonProperty("goods_id")]
        public Int64 goods_id
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        /// <summary>
        /// Each element must be a JSON integer within Int32 range to load into this list.
        /// </summary>
        private List<int> _cateList;
        [JsonProperty("cate_list")]
        public List<int> cate_list
        {
            get { return _cateList; }
            set { _cateList = value; }
        }
        private int _locationType;
        [JsonProperty("location_type")]
        public int location_type
        {
            get { return _locationType; }
            set { _locationType = value; }
        }
        private string _searchId;
        [JsonProperty("search_id")]
        public string search_id
        {
            get { return _searchId; }
            set { _searchId = value; }
        }
        private int _target;
        [JsonProperty("target")]
        public int target
        {
            get { return _target; }
            set { _target = value; }
        }
        /// <summary>
        /// ad_id and plan_id are Int32 and throw on larger JSON values, just as trigger_goods_id
        /// does.
        /// </summary>
        private int _adId;
        [JsonProperty("ad_id")]
        public int ad_id
        {
            get { return _adId; }
            set { _adId = value; }
        }
        /// <summary>
        /// bid_power and match_weight are doubles, unlike the bid field below.
        /// </summary>
        private double _bidPower;
        [JsonProperty("bid_power")]
        public double bid_power
        {
            get { return _bidPower; }
            set { _bidPower = value; }
        }
        private double _matchWeight;
        [JsonProperty("match_weight")]
        public double match_weight
        {
            get { return _matchWeight; }
            set { _matchWeight = value; }
        }
        private int _scenesType;
        [JsonProperty("scenes_type")]
        public int scenes_type
        {
            get { return _scenesType; }
            set { _scenesType = value; }
        }
        /// <summary>
        /// bid is a string, not a number, so numeric use requires parsing by the caller.
        /// </summary>
        private string _bid;
        [JsonProperty("bid")]
        public string bid
        {
            get { return _bid; }
            set { _bid = value; }
        }
        private int _planId;
        [JsonProperty("plan_id")]
        public int plan_id
        {
            get { return _planId; }
            set { _planId = value; }
        }
    }
    /// <summary>
    /// Holds one entry of exp_list. All four fields are strings that stay null when their key is
    /// absent.
    /// </summary>
    public class Exp_listItem
    {
        
        private string _bucket;
        [JsonProperty("bucket")]
        public string bucket
        {
            get { return _bucket; }
            set { _bucket = value; }
        }
        private string _name;
        [JsonProperty("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _exp;
        [JsonProperty("exp")]
        public string exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private string _strategy;
        [JsonProperty("strategy")]
        public string strategy
        {
            get { return _strategy; }
            set { _strategy = value; }
        }
    }



}
