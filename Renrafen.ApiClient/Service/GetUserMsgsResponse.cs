/*
 * Holds UserMsgDTO messages in MsgList, while LastUpdateTime comes back as a string rather than a
 * DateTime.
 */
using System.Collections.Generic;
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Service
{
    /// <summary>
    /// 消息轮询的返回：lastUpdateTime 之后的消息和服务端本次的时间
    /// </summary>
    public class GetUserMsgsResponse : BaseResponse
    {
        public List<UserMsgDTO> MsgList { get; set; }

        public string LastUpdateTime { get; set; }
    }
}
