/*
 * Starts the program by running the main window's message loop on an STA thread.
 */
using System;

namespace ZalsaVel.BizTalk
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new MainForm());
		}
	}
}
