using System.Collections.Generic;
using UnityEngine;

public class GameModesController : ZSingleton<GameModesController>
{

	public List<GameModeData> m_gameModes = new List<GameModeData>();

	public int m_currentMode;

	public GameModeData GetCurrentMode
	{

		get { return m_gameModes[m_currentMode]; }

	}

	public bool SetCurrentModeActive
	{

		//turns the current mode's own objects on or off
		set { GetCurrentMode.m_modeRoot.SetActive(value); }

	}

}

[System.Serializable]
public class GameModeData
{

	public string m_modeName;
	public string m_saveName;
	public ModeType m_ModeType;
	public List<int> m_trophyScores = new List<int>();
	public GameObject m_modeRoot;

}
