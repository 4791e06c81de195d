/*
 * Starts the main window on an STA thread and sends any exception, whether raised on the UI thread
 * or escaping Run, to one handler that shows a message box and exits with code 1.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ePad_visionWidgetDemo
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				// Subscribing before Run lets exceptions on the UI thread reach the handler.
				Application.ThreadException += OnGuiUnhandedException;

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new MainForm());
			}
			catch (Exception exc)
			{
				HandleUnhandledException(exc);
			}
		}

		private static void OnGuiUnhandedException(object sender, ThreadExceptionEventArgs e)
		{
			HandleUnhandledException(e.Exception);
		}

		private static void HandleUnhandledException(object o)
		{
			MessageBox.Show("An unhandled exception occurred and the application is shutting down.");
			Environment.Exit(1);
		}
	}
}
