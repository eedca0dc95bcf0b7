/*
 * Swaps which child popup window is shown, indexed by the PopUps enum, and pauses the game for
 * every popup except the change log. ClosePopup resumes time and hides the whole container.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class PopupScript : MonoBehaviour
{

	public GameObject[] m_PopupWindows;

	PopUps m_currentPopUp;

	public void InitPopup(PopUps _WhichPopup)
	{

		//pause game
		Canvas.ForceUpdateCanvases();
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);

		if (_WhichPopup != PopUps.ShowChangeLog)
			Time.timeScale = 0f;

		// Hides the previous window; before the first call m_currentPopUp holds the enum's
		// default, index 0.
		m_PopupWindows[(int)m_currentPopUp].SetActive(false);

		m_currentPopUp = _WhichPopup;
		m_PopupWindows[(int)m_currentPopUp].SetActive(true);
		Canvas.ForceUpdateCanvases();

	}

	public void ClosePopup()
	{

		//play click sfx
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);
		Time.timeScale = 1f;
		gameObject.SetActive(false);

	}

}
