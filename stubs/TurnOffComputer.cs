// Stand-in for the program's Win32 power-off call (ExitWindowsEx), which has no counterpart
// here: it reports that the computer was asked to turn off and leaves the machine running.
using System;

namespace Win32API
{
	public class TurnOffComputer
	{
		public static void poweroff()
		{
			Console.Error.WriteLine("Internet Spider Download: turning off the computer was requested.");
		}
	}
}
