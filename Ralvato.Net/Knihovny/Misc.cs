using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Ralvato.Net.Knihovny
{
	public static class Misc
	{
		/// <summary>
		/// Lets the window repaint.
		/// </summary>
		public static void DoEvents()
		{
			Application.DoEvents();
		}

		/// <summary>
		/// Runs a program, like popen: input (if not null) goes to its standard input, its standard
		/// output is appended to output (if not null). Waits for the program and returns its exit code.
		/// </summary>
		public static int POpen(string fileName, string arguments, string input, StringBuilder output)
		{
			ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = input != null;
			psi.RedirectStandardOutput = output != null;
			using (Process prc = Process.Start(psi))
			{
				if (input != null)
				{
					prc.StandardInput.Write(input);
					prc.StandardInput.Close();
				}
				if (output != null)
					output.Append(prc.StandardOutput.ReadToEnd());
				prc.WaitForExit();
				return prc.ExitCode;
			}
		}
	}
}
