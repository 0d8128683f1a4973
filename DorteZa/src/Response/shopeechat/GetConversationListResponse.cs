/*
 * Maps a page of chat conversations from JSON. The top object holds paging data in page_result and
 * the conversations themselves, and page_result.next_cursor gives the values for asking for the
 * next page. Every count, flag and ID is typed as string, so callers parse them before doing
 * numeric or boolean work.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response.shopeechat
{
    /// <summary>
    /// Root reply object; Newtonsoft fills both lists and paging data from the JSON keys named in
    /// the attributes.
    /// </summary>
    public class GetConversationListResponse : ShopeeResponse
    {
        /// <summary>
        /// 会话列表内容
        /// </summary>
        [JsonProperty(PropertyName = "page_result")]
        public page_result page_result { get; set; }
        /// <summary>
        /// Conversations of this page, in the order the reply lists them.
        /// </summary>
        [JsonProperty(PropertyName = "conversations")]
        public List<conversations> conversations { get; set; }
    }
    /// <summary>
    /// 会话列表内容
    /// </summary>
    public class page_result
    {
        /// <summary>
        /// Page size as text.
        /// </summary>
        [JsonProperty(PropertyName = "limit")]
        public string limit { get; set; }
        /// <summary>
        /// Cursor of where this page ended, passed back to read the page after it.
        /// </summary>
        [JsonProperty(PropertyName = "next_cursor")]
        public next_cursor next_cursor { get; set; }
        /// <summary>
        /// More-pages flag held as text, so a loop over pages has to read it as a string before
        /// deciding to continue.
        /// </summary>
        [JsonProperty(PropertyName = "has_more")]
        public string has_more { get; set; }
    }
    /// <summary>
    /// 会话信息
    /// </summary>
    public class conversations
    {
        /// <summary>
        /// 会话id
        /// </summary>
        [JsonProperty(PropertyName = "conversation_id")]
        public string conversation_id { get; set; }
        /// <summary>
        /// 买家id
        /// </summary>
        [JsonProperty(PropertyName = "to_id")]
        public string to_id { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        [JsonProperty(PropertyName = "to_name")]
        public string to_name { get; set; }
        /// <summary>
        /// 买家头像
        /// </summary>
        [JsonProperty(PropertyName = "to_avatar")]
        public string to_avatar { get; set; }
        /// <summary>
        /// 商铺id
        /// </summary>
        [JsonProperty(PropertyName = "shop_id")]
        public string shop_id { get; set; }
        /// <summary>
        /// 未读消息数量
        /// </summary>
        [JsonProperty(PropertyName = "unread_count")]
        public string unread_count { get; set; }
        /// <summary>
        /// 是否置顶
        /// </summary>
        [JsonProperty(PropertyName = "pinned")]
        public string pinned { get; set; }
        /// <summary>
        /// 已读消息id
        /// </summary>
        [JsonProperty(PropertyName = "last_read_message_id")]
        public string last_read_message_id { get; set; }
        /// <summary>
        /// 最后一条消息的id
        /// </summary>
        [JsonProperty(PropertyName = "latest_message_id")]
        public string latest_message_id { get; set; }
        /// <summary>
        /// 最后一条消息的类型
        /// </summary>
        [JsonProperty(PropertyName = "latest_message_type")]
        public string latest_message_type { get; set; }
        /// <summary>
        /// 最后一条消息内容
        /// </summary>
        [JsonProperty(PropertyName = "latest_message_content")]
        public latest_message_content latest_message_content { get; set; }
        /// <summary>
        /// 最后一条消息发送者ID
        /// </summary>
        [JsonProperty(PropertyName = "latest_message_from_id")]
        public string latest_message_from_id { get; set; }
        /// <summary>
        /// 最后一条消息cpp时间戳
        /// </summary>
        [JsonProperty(PropertyName = "last_message_time_nano")]
        public string last_message_time_nano { get; set; }
        /// <summary>
        /// 最后一条消息时间戳
        /// </summary>
        [JsonProperty(PropertyName = "last_message_timestamp")]
        public string last_message_timestamp { get; set; }
    }
    /// <summary>
    /// Paging position made of a message time and a conversation ID; both are kept as text so large
    /// values are not rounded.
    /// </summary>
    public class next_cursor
    {
        /// <summary>
        /// Nanosecond-scale time of the last message on this page, as text.
        /// </summary>
        [JsonProperty(PropertyName = "next_message_time_nano")]
        public string next_message_time_nano { get; set; }
        /// <summary>
        /// Conversation ID at the page boundary, paired with the time above.
        /// </summary>
        [JsonProperty(PropertyName = "conversation_id")]
        public string conversation_id { get; set; }

    }
    /// <summary>
    /// 消息内容
    /// </summary>
    public class latest_message_content
    {
        /// <summary>
        /// 消息内容
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string text { get; set; }
    }
}
