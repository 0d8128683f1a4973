using System.Collections.Generic;

namespace PDDZHULISDK
{
    /// <summary>
    /// 新增规格（名或值）的结果；result 为 "true" 表示成功
    /// </summary>
    public class UploadSpecResponse
    {
        public string result { get; set; }
        public string spec_id { get; set; }
        public string error_msg { get; set; }
    }

    /// <summary>
    /// 保存商品草稿的结果
    /// </summary>
    public class UploadItemResponse
    {
        public string result { get; set; }
        public string error_msg { get; set; }
    }

    /// <summary>
    /// 提交商品草稿的结果
    /// </summary>
    public class SubmitItemResponse
    {
        public string result { get; set; }
        public string error_msg { get; set; }
    }

    /// <summary>
    /// 上传图片到商家后台的结果
    /// </summary>
    public class NewUploadPicResponse
    {
        public string Body { get; set; }
        public UploadPicResult UploadResult { get; set; }
        public string error_msg { get; set; }
    }

    /// <summary>
    /// 上传后的图片地址
    /// </summary>
    public class UploadPicResult
    {
        public string url { get; set; }
    }

    /// <summary>
    /// 商品草稿（提交记录）列表
    /// </summary>
    public class QueryCommitListResponse
    {
        public QueryCommitListResult QueryCommitListResult { get; set; }
    }

    public class QueryCommitListResult
    {
        public string total { get; set; }
        public List<commitGood> goodList { get; set; }
    }

    /// <summary>
    /// 一条草稿，id 为 commitId
    /// </summary>
    public class commitGood
    {
        public string id { get; set; }
    }

    /// <summary>
    /// 商家后台的类目列表
    /// </summary>
    public class GetSortResponse
    {
        public List<Sort> SortList { get; set; }
    }

    /// <summary>
    /// 商家后台的一个类目
    /// </summary>
    public class Sort
    {
        public string id { get; set; }
        public string cat_name { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// 商家后台的一个国家或地区
    /// </summary>
    public class countryInfo
    {
        public string id { get; set; }
        public string country_name { get; set; }
    }
}
