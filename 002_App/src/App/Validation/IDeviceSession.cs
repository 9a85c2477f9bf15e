using ns15;
using ns49;

namespace App.Validation
{
	/// <summary>
	/// A window that shows the open tune and follows the comparison tune: MainForm gives it the
	/// comparison when one is opened, the view mode when it changes, and takes it away when the
	/// comparison closes.
	/// </summary>
	internal interface IDeviceSession
	{
		void LoadModel(ProjectModel project);

		void ApplyMode(EditMode mode);

		void ClearModel();
	}
}
