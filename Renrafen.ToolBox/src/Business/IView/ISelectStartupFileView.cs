namespace Renrafen.ToolBox.Business.IView
{
	/// <summary>
	/// 选择启动文件
	/// </summary>
	internal interface ISelectStartupFileView : Renrafen.ToolBox.Common.IViewBase
	{
		/// <summary>
		/// 以对话框方式显示
		/// </summary>
		/// <param name="toolCode"></param>
		/// <param name="toolName"></param>
		/// <param name="exeName"></param>
		/// <param name="canSetupOnline"></param>
		/// <param name="needSetupOnline"></param>
		/// <param name="startupFile"></param>
		void ShowViewUseDialog(string toolCode, string toolName, string exeName, bool canSetupOnline, out bool needSetupOnline, out string startupFile);
	}
}
