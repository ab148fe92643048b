using System;

/// <summary>
/// Does the game's part: takes the map settings, gives each player its starting tech, creates the
/// script, generates the map and prints what the script asked of the game.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if ((args.Length != 5 && args.Length != 7) || Array.IndexOf(new string[] { "classic", "elite", "legendary" }, args[0]) < 0)
		{
			Console.Error.WriteLine("usage: <classic|elite|legendary> <repeat true|false> <region> <mainPlayerId> <mainStartTech> [<coopPlayerId> <coopStartTech>]");
			return 1;
		}
		int mainPlayerId = int.Parse(args[3]);
		int coopPlayerId = args.Length == 7 ? int.Parse(args[5]) : 0;
		RMScript script = new RMScript(bool.Parse(args[1]), args[0] == "elite", args[0] == "legendary", args[2], mainPlayerId, coopPlayerId);
		script.SetTechStatus(mainPlayerId, int.Parse(args[4]), 2);
		if (coopPlayerId != 0)
		{
			script.SetTechStatus(coopPlayerId, int.Parse(args[6]), 2);
		}
		script.Generate();
		foreach (string line in script.Recorded)
		{
			Console.WriteLine(line);
		}
		return 0;
	}
}
