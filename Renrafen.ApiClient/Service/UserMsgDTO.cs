using System;

namespace Renrafen.ApiClient.Service
{
    /// <summary>
    /// 一条用户消息
    /// </summary>
    public class UserMsgDTO
    {
        /// <summary>
        /// Plain class, not derived from BaseDTO, unlike the other DTOs.
        /// </summary>
        public int Id { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public DateTime CrtDate { get; set; }
    }
}
