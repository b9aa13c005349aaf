using System;
using System.Windows.Forms;

// The client's part: a session for the current user, the LockBox process's launch, and its form.
static class Program
{
	[STAThread]
	static void Main()
	{
		Application.Run(new Ice.Lib.App.Launch().Start(new Ice.Core.Session(Environment.UserName)));
	}
}
