namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// The tool box's check-box grid: the same control as 004's CatchUtil.GridViewWithCheckBox
    /// (its handlers still carry this name), under the name the host and the tool use.
    /// </summary>
    public class RenrafenDataGridViewWithCheckBox : CatchUtil.GridViewWithCheckBox
    {
    }
}
