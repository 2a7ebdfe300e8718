using System;

/// <summary>
/// Starts the game on the title screen and plays the commands typed on standard input, one a line.
/// An optional first argument seeds Random, so that a run can be repeated.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		int? seed = null;
		if (args.Length > 0 && int.TryParse(args[0], out int value))
		{
			seed = value;
		}
		Game game = new Game(Console.Out, seed);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!game.Run(line))
			{
				return;
			}
		}
		game.Quit();
	}
}
