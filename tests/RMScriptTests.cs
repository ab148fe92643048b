/*
 * Checks what a generated map script records: the settings line first, the common-setup flags
 * second, then the hit-point trigger for the map's tier, and last the forced age-up triggers whose
 * tech ids follow each player's active starting tech. Each test builds an RMScript, sets any tech
 * statuses before generating, then compares a slice of the recorded lines.
 */
using System.Collections.Generic;
using System.Linq;

using Xunit;

public class RMScriptTests
{
	/// <summary>
	/// Returns the script's own Recorded list, not a copy.
	/// </summary>
	private static List<string> Generate(RMScript script)
	{
		script.Generate();
		return script.Recorded;
	}

	[Fact]
	public void SettingsLineAddsCoopPlayerOnlyOnCoopMap()
	{
		// Coop player 0 means no coop player, so the CoopPlayerID part is absent.
		Assert.Equal("INFO MAP SETTINGS: bIsREPEAT:[True], bIsELITE:[False], bIsLEGENDARY:[False], region:[Desert], MainPlayerID:[1]", Generate(new RMScript(true, false, false, "Desert", 1, 0))[0]);
		Assert.Equal("INFO MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[False], bIsLEGENDARY:[True], region:[Forest], MainPlayerID:[1], CoopPlayerID:[3]", Generate(new RMScript(false, false, true, "Forest", 1, 3))[0]);
	}

	[Fact]
	public void CommonSetupGetsTheFlags()
	{
		Assert.Equal("COMMON repeat:True elite:True legendary:False", Generate(new RMScript(true, true, false, "Desert", 1, 0))[1]);
	}

	/// <summary>
	/// Each change is "player protoUnit hitpoints".
	/// </summary>
	[Theory]
	[InlineData(false, false, "NerfFortress", "2 In_Bldg_Fortress 10450")]
	[InlineData(true, false, "NerfEliteBuildings", "2 In_Bldg_Fortress 16450|2 In_WallConnector 5000|2 In_WallStraight1 5000|2 In_WallStraight2 5000|2 In_WallStraight5 5000|2 In_WallGate 5000")]
	[InlineData(false, true, "NerfLegendaryBuildings", "2 In_Bldg_GuardTower 5640|4 In_Bldg_GuardTower 5640|5 In_Bldg_GuardTower 5640|6 In_Bldg_GuardTower 5640|2 In_Bldg_Fortress 22450|2 In_WallConnector 10500|2 In_WallStraight1 10500|2 In_WallStraight2 10500|2 In_WallStraight5 10500|2 In_WallGate 10500")]
	public void EachTierCreatesOnlyItsOwnHitPointTrigger(bool elite, bool legendary, string trigger, string changes)
	{
		// Each change becomes a line, e.g. "2 In_Bldg_Fortress 10450" gives "  MODIFY P2
		// In_Bldg_Fortress Hitpoints Assign 10450".
		List<string> expected = new List<string> { "TRIGGER " + trigger, "  TIMER 3" };
		foreach (string change in changes.Split('|'))
		{
			string[] parts = change.Split(' ');
			expected.Add("  MODIFY P" + parts[0] + " " + parts[1] + " Hitpoints Assign " + parts[2]);
		}
		List<string> lines = Generate(new RMScript(false, elite, legendary, "Desert", 1, 0));
		// Skips the settings and common lines and stops at the first Force_Age trigger, so only
		// the tier's trigger is compared.
		Assert.Equal(expected, lines.Skip(2).TakeWhile(line => !line.StartsWith("TRIGGER Force_Age")));
	}

	[Fact]
	public void AgeUpTechsFollowEachPlayersActiveStartingTech()
	{
		RMScript coop = new RMScript(false, false, false, "Desert", 1, 3);
		coop.SetTechStatus(1, 74, 2);
		// Status 1 is not the active status 2, so tech 113 selects no row; only 1916 does for
		// player 3.
		coop.SetTechStatus(3, 113, 1);
		coop.SetTechStatus(3, 1916, 2);
		List<string> lines = Generate(coop);
		Assert.Equal(new string[] { "TRIGGER Force_Age_3_P1", "  TECH P1 0 2", "  TECH P1 1 2", "  TECH P1 2 2", "TRIGGER Force_Age_3_P3", "  TECH P3 1917 2", "  TECH P3 1918 2", "  TECH P3 1919 2" }, lines.SkipWhile(line => line != "TRIGGER Force_Age_3_P1"));

		RMScript unknown = new RMScript(false, false, false, "Desert", 1, 0);
		// Tech 999 matches no starting tech, so each of the three ages gets -1.
		unknown.SetTechStatus(1, 999, 2);
		Assert.Equal(new string[] { "  TECH P1 -1 2", "  TECH P1 -1 2", "  TECH P1 -1 2" }, Generate(unknown).SkipWhile(line => line != "TRIGGER Force_Age_3_P1").Skip(1).Take(3));
	}
}
