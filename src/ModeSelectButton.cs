/*
 * One entry in the mode-selection list, set up from the mode's index in GameModesController. Setup
 * copies the mode name, tint colours and a stat label format, and loads icon frames from Resources
 * by the lowercased mode name. Clicking switches the current mode, shows this button's selection
 * graphic and tells the owning ModeSelectController, which clears the previous highlight.
 * RefreshModeButton fills in the trophy count and the best score or level saved under the mode's
 * save name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelectButton : MonoBehaviour
{

	[SerializeField]
	private ModeSelectController m_ModesSelector;
	[SerializeField]
	private int m_ModeID;

	[Space]
	[SerializeField]
	private ModeIconAnimObj m_ModeAnimObj;
	[Header("For Tint")]
	[SerializeField]
	private Image m_outerImg;
	[SerializeField]
	private Image m_InnerImg;

	[Space]
	[SerializeField]
	private Text m_ModeNameTxt;
	[SerializeField]
	private Text m_trophiesCountText;
	[SerializeField]
	private Text m_StatsText;
	[SerializeField]
	private Image m_BadgeImage;

	[SerializeField]
	private GameObject m_SelectedGfx;

	public GameObject SelectedGfx
	{

		get { return m_SelectedGfx; }

	}

	[SerializeField]
	private string m_NormalBestText;

	public void InitModeButton(ModeSelectController _getController, int _getID, ModeSelectBtnStruct _getModeBtnStruct, ModeType _modeType)
	{
        m_ModesSelector = _getController;
		GameModesController _gameModeController = FindObjectOfType<GameModesController>();

		m_ModeID = _getID;
		m_ModeNameTxt.text = _gameModeController.m_gameModes[m_ModeID].m_modeName;

		m_InnerImg.color = _getModeBtnStruct.m_InnerColor;
		m_outerImg.color = _getModeBtnStruct.m_OuterColor;

		m_StatsText.color = _getModeBtnStruct.BestColor;
		m_trophiesCountText.color = _getModeBtnStruct.BestColor;

		// Builds a format string such as "BEST {0}". It is kept in m_NormalBestText because
		// RefreshModeButton later overwrites the text with the filled-in value.
		m_StatsText.text = (_modeType == ModeType.HighScore ? "BEST" : "LEVEL") + " {0}";
		m_NormalBestText = m_StatsText.text;

		//find animation folder
		Sprite[] _getFrames = Resources.LoadAll<Sprite>("ModeSheets/" + _gameModeController.m_gameModes[_getID].m_modeName.ToLower());
		// An empty folder means no icon, and the name text then takes nearly the full width;
		// otherwise 30 units are left free on the right for the icon.
		bool hasAnim = _getFrames.Length > 0;

		//offset the text to align properly
		m_ModeNameTxt.rectTransform.offsetMin = new Vector2(hasAnim ? 0f : -1.9f, m_ModeNameTxt.rectTransform.offsetMin.y);
		m_ModeNameTxt.rectTransform.offsetMax = new Vector2(hasAnim ? -30f : -1.9f, m_ModeNameTxt.rectTransform.offsetMax.y);

		m_ModeAnimObj.gameObject.SetActive(hasAnim);

		if (m_ModeAnimObj.gameObject.activeSelf)
        {

			m_ModeAnimObj.initFramesFromEditor(_getFrames);

		}

	}

	public void ModeButtonCallback()
	{


		//reject if this is the selected mode
		if (GameScene.instance.GetCurrentMode() == m_ModeID)
		{

			return;

		}

		// The new index is stored on GameModesController, with its active flag cleared, before
		// GameScene changes mode.
		ZSingleton<GameModesController>.Instance.SetCurrentModeActive = false;
		ZSingleton<GameModesController>.Instance.m_currentMode = m_ModeID;

		//change mode to current id
		GameScene.instance.ChangeMode(m_ModeID);
		RefreshSelection();

		//communicate to the controller that a new mode was selected
		m_ModesSelector.NewSelectedMode(this);

	}

	public void RefreshModeButton()
	{

		RefreshSelection();
		m_trophiesCountText.text = string.Format("{0}", GameScene.instance.TrophiesCount[m_ModeID]);
		// PlayerPrefs.GetInt returns 0 for a key with no saved value, so a mode never played
		// shows, e.g., "BEST 0".
		m_StatsText.text = string.Format(m_NormalBestText, PlayerPrefs.GetInt(ZSingleton<GameModesController>.Instance.m_gameModes[m_ModeID].m_saveName));

	}

	public void RefreshSelection()
	{

		m_SelectedGfx.SetActive(GameScene.instance.GetCurrentMode() == m_ModeID);

	}

}

/// <summary>
/// Per-mode colours set in the Inspector; BestColor tints both the stat text and the trophy count
/// text.
/// </summary>
[System.Serializable]
public struct ModeSelectBtnStruct
{

	public Color m_InnerColor;
	public Color m_OuterColor;

	[SerializeField]
	private Color m_BestColor;

	public Color BestColor
	{
        get { return m_BestColor; }

	}

}
