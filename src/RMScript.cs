/*
 * Sets up the map after initialisation by logging its settings, running CommonMapSetup with the
 * repeat, elite and legendary flags, and creating timed triggers. One trigger assigns building
 * hitpoints according to the map mode, and the others push the main and coop players through ages
 * 1 to 3. The class also holds tables this file does not read: terrain and animal lookups, three
 * trigger index counters, rows of tech ids, and granary level and nugget stats.
 */
using System.Collections.Generic;

using RandomMapBuilder;

public partial class RMScript : RandomMap
{
	///////////////////////////
	/// Post Map Setup
	///////////////////////////

	private void PostInitSetup()
	{

		// Map setting info
		if (_isMapCoop)
		{
			// In coop maps the log line also carries the coop player id; in both forms the three
			// mode flags go through ToString.
			Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat.ToString() + "], bIsELITE:[" + _bIsElite.ToString() + "], bIsLEGENDARY:[" + _bIsLegendary.ToString() + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "], CoopPlayerID:[" + _coopPlayerId + "]");
		}
		else
		{
			Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat.ToString() + "], bIsELITE:[" + _bIsElite.ToString() + "], bIsLEGENDARY:[" + _bIsLegendary.ToString() + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "]");
		}

		// Post Init
		CommonMapSetup(_bIsRepeat, _bIsElite, _bIsLegendary);

		// Nerf the player and allied buildings, if this map has legendary mode turned on
		if (_bIsLegendary)
		{
			// Legendary is checked first, so a map with both the legendary and elite flags set
			// takes only this branch. Each trigger is created first, then given its timer
			// condition and then its effects, in that order.
			CreateTrigger("NerfLegendaryBuildings", true, true);
			TriggerCondition_Timer(3.0f);
			// Guard towers get the same 5640 hitpoints for players 2, 4, 5 and 6, while the
			// fortress and wall pieces below are set for player 2 alone.
			TriggerEffect_ModifyProtounit(2, "In_Bldg_GuardTower", ModifyProtoUnitFields.Hitpoints, 5640.0f, "Assign");
			TriggerEffect_ModifyProtounit(4, "In_Bldg_GuardTower", ModifyProtoUnitFields.Hitpoints, 5640.0f, "Assign");
			TriggerEffect_ModifyProtounit(5, "In_Bldg_GuardTower", ModifyProtoUnitFields.Hitpoints, 5640.0f, "Assign");
			TriggerEffect_ModifyProtounit(6, "In_Bldg_GuardTower", ModifyProtoUnitFields.Hitpoints, 5640.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_Bldg_Fortress", ModifyProtoUnitFields.Hitpoints, 22450.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallConnector", ModifyProtoUnitFields.Hitpoints, 10500.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight1", ModifyProtoUnitFields.Hitpoints, 10500.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight2", ModifyProtoUnitFields.Hitpoints, 10500.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight5", ModifyProtoUnitFields.Hitpoints, 10500.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallGate", ModifyProtoUnitFields.Hitpoints, 10500.0f, "Assign");
		}
		// Nerf the player and allied buildings if this map has elite mode turned on
		else if (_bIsElite)
		{
			// Elite leaves guard towers untouched and sets lower values than legendary: the
			// fortress gets 16450 against 22450, and the wall pieces get 5000 against 10500.
			CreateTrigger("NerfEliteBuildings", true, true);
			TriggerCondition_Timer(3.0f);
			TriggerEffect_ModifyProtounit(2, "In_Bldg_Fortress", ModifyProtoUnitFields.Hitpoints, 16450.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallConnector", ModifyProtoUnitFields.Hitpoints, 5000.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight1", ModifyProtoUnitFields.Hitpoints, 5000.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight2", ModifyProtoUnitFields.Hitpoints, 5000.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallStraight5", ModifyProtoUnitFields.Hitpoints, 5000.0f, "Assign");
			TriggerEffect_ModifyProtounit(2, "In_WallGate", ModifyProtoUnitFields.Hitpoints, 5000.0f, "Assign");
		}
		// Nerf the player and allied buildings if this map has classic mode turned on
		else
		{
			// When neither flag is set, only player 2's fortress changes, to 10450, three seconds
			// in like the other modes.
			CreateTrigger("NerfFortress", true, true);
			TriggerCondition_Timer(3.0f);
			TriggerEffect_ModifyProtounit(2, "In_Bldg_Fortress", ModifyProtoUnitFields.Hitpoints, 10450.0f, "Assign");
		}

		// trigger for main player age up
		CreateTrigger("Force_Age_3_P" + _mainPlayerId, true, true, false, 3, false, false);
		// The Active status grants each age tech directly, so ages 1 to 3 are applied in order
		// without research; the coop block below repeats this for _coopPlayerId.
		TriggerEffect_SetTechStatus(_mainPlayerId, UtilsCH_GetAgeTechID(_mainPlayerId, 1), m_TechStatusActive);
		TriggerEffect_SetTechStatus(_mainPlayerId, UtilsCH_GetAgeTechID(_mainPlayerId, 2), m_TechStatusActive);
		TriggerEffect_SetTechStatus(_mainPlayerId, UtilsCH_GetAgeTechID(_mainPlayerId, 3), m_TechStatusActive);

		// trigger for Coop player age up
		CreateTrigger("Force_Age_3_P" + _coopPlayerId, true, true, false, 3, false, false);
		// The trigger name carries the player id, so with main id 1 and coop id 2 the two triggers
		// are Force_Age_3_P1 and Force_Age_3_P2 and have distinct names.
		TriggerEffect_SetTechStatus(_coopPlayerId, UtilsCH_GetAgeTechID(_coopPlayerId, 1), m_TechStatusActive);
		TriggerEffect_SetTechStatus(_coopPlayerId, UtilsCH_GetAgeTechID(_coopPlayerId, 2), m_TechStatusActive);
		TriggerEffect_SetTechStatus(_coopPlayerId, UtilsCH_GetAgeTechID(_coopPlayerId, 3), m_TechStatusActive);

	}

	///////////////////////////
	/// Map Specific Functions
	///////////////////////////

///////////////////////////////
// Terrain Data and Pickers //
/////////////////////////////

public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

// Class //
private Class playerGroupingClass = new Class("player Grouping");

private string m_PopupTextResourceBonus = "{61954}";

//Legend Tech//

private int m_CurrentCTTriggerIndex = 1001;
/// <summary>
/// The trigger index counters start at 1001, the same starting value as _gtCurrentTrackingIndex
/// below.
/// </summary>
private int m_CurrentCHTriggerIndex = 1001;
/// <summary>
/// The Active value is the one PostInitSetup passes for every forced age tech.
/// </summary>
private int m_TechStatusActive = 2; // Obtainable:1, Active:2
private int m_TechStatusObtainable = 1;
/// <summary>
/// Eight ids, matching the eight rows of each age table below.
/// </summary>
private int[] m_TechData_Start =
{
	74,
	113,
	780,
	833,
	1916,
	1420,
	1576,
	2364
};

/// <summary>
/// Each row holds three tech ids, and rows line up by index across these tables. For example, row 1
/// is {110, 111, 112} in both m_TechData_Age and m_TechData_ChampionAge, while row 2 differs in its
/// first column, 773 against 1777.
/// </summary>
private int[,] m_TechData_Age = { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
private int[,] m_TechData_ChampionAge = { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
/// <summary>
/// Here -1 marks an entry with no id; only rows 1 and 5 carry real values.
/// </summary>
private int[,] m_TechData_DummyAge = { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };

//Granary//

private int _gtCurrentTrackingIndex = 1001;

private readonly int _gtLevelsPerTier = 5;
private readonly int _gtMaxPlayerLevel = 40;
/// <summary>
/// The three nugget stat arrays each have five entries, at indices 0 to 4; melee and ranged dps
/// differ only in the first two, 0.18 against 0.15.
/// </summary>
private readonly float[] _gtNuggetHp = new float[] { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
private readonly string _gtPlayerTier = "GT_PlayerTier";
private readonly int _gtStartingPlayerLevel = 20;

}
