/*
 * Starts the Windows Forms application with MainForm. Any exception that escapes the message loop
 * is shown in a message box, and then Main returns.
 */
using System;
using System.Windows.Forms;

namespace TalvoTro
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new MainForm());
			}
			catch (Exception e)
			{
				MessageBox.Show(
					HelperFunctions.Exceptions.GenerateExceptionMessage(
						"Global exception handling (terminating program):",
						e));
			}
		}
	}
}
