/*
 * Wraps a stored message together with whether the user has already read it.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 消息窗体中的一条消息
    /// </summary>
    public class MsgViewEntity
    {
        public Sys_msg Msg { get; set; }
        public bool IsRead { get; set; }
    }
}
