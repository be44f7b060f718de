using System;

namespace Host
{
	/// <summary>Builds START, then reads one command a line from standard input until it ends.</summary>
	public static class Program
	{
		public static void Main()
		{
			Commands.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				Commands.Run(line);
			}
		}
	}
}
