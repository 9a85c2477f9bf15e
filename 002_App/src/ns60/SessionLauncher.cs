using System.Text;
using ns46;

namespace ns60
{
	/// <summary>
	/// Starts a session with the controllers found: tells the host's log which ones answered on
	/// which interface.
	/// </summary>
	internal sealed class SessionLauncher
	{
		private readonly IConnectionSource connection;

		private readonly IConverterHost host;

		public SessionLauncher(IConnectionSource connection, IConverterHost host)
		{
			this.connection = connection;
			this.host = host;
		}

		internal void LogControllers(ModuleSet controllers, string note)
		{
			if (this.host == null)
			{
				return;
			}
			StringBuilder text = new StringBuilder("Interface " + this.connection.imethod_7() + ":");
			foreach (ModuleDescriptor controller in controllers)
			{
				text.Append(" " + controller.GetKind() + " (" + controller.string_1 + ")");
			}
			if (note != null)
			{
				text.Append(" " + note);
			}
			this.host.AddToLog(text.ToString());
		}
	}
}
