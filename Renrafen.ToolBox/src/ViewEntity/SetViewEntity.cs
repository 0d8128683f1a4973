/*
 * Holds the settings form's data as plain properties: SetViewEntity pairs an auto-login flag with
 * three nested entities, for the exit choice, the backup reminder on exit and the picture
 * settings, which other code fills and reads.
 */
namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 设置窗体的数据
    /// </summary>
    public class SetViewEntity
    {
        public bool AutoLogin { get; set; }
        /// <summary>
        /// The nested entities are null until assigned, because nothing here creates them.
        /// </summary>
        public ExitAppViewEntity ExitApp { get; set; }
        public BackDataViewEntity BackData { get; set; }
        public PicSetDataViewEntity PicSetData { get; set; }
    }

    /// <summary>
    /// 退出程序时的选择
    /// </summary>
    public class ExitAppViewEntity
    {
        /// <summary>
        /// 退出时的操作
        /// </summary>
        public int SelectOpe { get; set; }
        /// <summary>
        /// 下次不再提醒
        /// </summary>
        public bool NoRemindNextTime { get; set; }
    }

    /// <summary>
    /// 退出时备份数据的提醒
    /// </summary>
    public class BackDataViewEntity
    {
        /// <summary>
        /// Interval is a bare int, and no unit or range is enforced here.
        /// </summary>
        public bool AlertBackWhenExit { get; set; }
        /// <summary>
        /// 提醒间隔
        /// </summary>
        public int Interval { get; set; }
    }

    /// <summary>
    /// 图片设置
    /// </summary>
    public class PicSetDataViewEntity
    {
        public bool KeepHighQuality { get; set; }
        public bool DownloadSeepUp { get; set; }
        public bool SaveInOneDirectory { get; set; }
    }
}
