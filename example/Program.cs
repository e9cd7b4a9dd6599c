// The example host: plays Unity's part for the game's scripts. It starts the game at scene 0, then
// reads one command a line from standard input and prints what the game shows after it.
using System;

public static class Program
{
	public static void Main()
	{
		Console.Write(Shell.Start());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Shell.Run(line));
		}
	}
}
