using System;
using System.Threading;
using System.Windows.Forms;

namespace Ralvato.Net
{
	/// <summary>
	/// Start of a Windows Forms program.
	/// </summary>
	public static class ZProgram
	{
		public static void Init()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}

		/// <summary>
		/// Runs form as the main window. An exception that escapes an event handler is shown in
		/// a message box captioned with name, and the program goes on.
		/// </summary>
		public static void ZMain(Form form, string name, string[] args)
		{
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(form, e.Exception.Message, name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			Application.Run(form);
		}
	}
}
