using RandomMapBuilder;

public partial class RMScript : RandomMap
{
	private bool _isMapCoop;
	private bool _bIsRepeat;
	private bool _bIsElite;
	private bool _bIsLegendary;
	private string region;
	private int _mainPlayerId;
	private int _coopPlayerId;

	/// <summary>
	/// The map's settings from the game; a coop map is one with a coop player, and 0 means none.
	/// </summary>
	public RMScript(bool isRepeat, bool isElite, bool isLegendary, string mapRegion, int mainPlayerId, int coopPlayerId)
	{
		_isMapCoop = coopPlayerId != 0;
		_bIsRepeat = isRepeat;
		_bIsElite = isElite;
		_bIsLegendary = isLegendary;
		region = mapRegion;
		_mainPlayerId = mainPlayerId;
		_coopPlayerId = coopPlayerId;
	}

	public override void Generate()
	{
		PostInitSetup();
	}

	/// <summary>
	/// The tech of age 1 to 3 for the player's civilization: the row of m_TechData_Age whose starting
	/// tech is active for the player, or -1 where no row's is.
	/// </summary>
	private int UtilsCH_GetAgeTechID(int playerId, int age)
	{
		for (int i = 0; i < m_TechData_Start.Length; i++)
		{
			if (GetTechStatus(playerId, m_TechData_Start[i]) == m_TechStatusActive)
			{
				return m_TechData_Age[i, age - 1];
			}
		}
		return -1;
	}
}
