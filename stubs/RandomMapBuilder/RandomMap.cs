// Stand-in for the game's random-map host, which loads map scripts and cannot run here. It holds
// only the members the map script calls: each call appends one readable line to Recorded, in call
// order, and nothing else happens (no trigger is run).
using System.Collections.Generic;
using System.Globalization;

namespace RandomMapBuilder
{
	public enum ModifyProtoUnitFields
	{
		Hitpoints
	}

	public enum TerrainPickerRegionType
	{
	}

	public class TerrainData
	{
	}

	public class AnimalCollective
	{
	}

	public class Class
	{
		public Class(string name)
		{
		}
	}

	public abstract class RandomMap
	{
		public List<string> Recorded = new List<string>();
		private Dictionary<(int, int), int> _techStatus = new Dictionary<(int, int), int>();

		/// <summary>
		/// The game's call to build the map.
		/// </summary>
		public abstract void Generate();

		public void Info(string text)
		{
			Recorded.Add("INFO " + text);
		}

		public void CommonMapSetup(bool isRepeat, bool isElite, bool isLegendary)
		{
			Recorded.Add("COMMON repeat:" + isRepeat + " elite:" + isElite + " legendary:" + isLegendary);
		}

		public void CreateTrigger(string name, bool enabled, bool runOnce, bool looping = false, int priority = 0, bool option5 = false, bool option6 = false)
		{
			Recorded.Add("TRIGGER " + name);
		}

		public void TriggerCondition_Timer(float seconds)
		{
			Recorded.Add("  TIMER " + seconds.ToString(CultureInfo.InvariantCulture));
		}

		public void TriggerEffect_ModifyProtounit(int playerId, string protoUnit, ModifyProtoUnitFields field, float value, string operation)
		{
			Recorded.Add("  MODIFY P" + playerId + " " + protoUnit + " " + field + " " + operation + " " + value.ToString(CultureInfo.InvariantCulture));
		}

		public void TriggerEffect_SetTechStatus(int playerId, int techId, int status)
		{
			Recorded.Add("  TECH P" + playerId + " " + techId + " " + status);
		}

		/// <summary>
		/// The tech status the game holds for the player, 0 where never set.
		/// </summary>
		public int GetTechStatus(int playerId, int techId)
		{
			return _techStatus.GetValueOrDefault((playerId, techId));
		}

		public void SetTechStatus(int playerId, int techId, int status)
		{
			_techStatus[(playerId, techId)] = status;
		}
	}
}
