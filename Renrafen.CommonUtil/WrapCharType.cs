namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 连接值时每个值两边加的字符
    /// </summary>
    public enum WrapCharType
    {
        None,
        SingleQuot,
        无 = None,
        单引号 = SingleQuot,
        Single = SingleQuot
    }
}
