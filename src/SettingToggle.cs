/*
 * A two-state settings switch backed by a PlayerPrefs key. Its state picks colours from two-entry
 * arrays and places the knob at plus or minus m_switchedOffset. Clicking flips the state, saves
 * it, animates the knob and, for the sound and music keys, pushes the value to GameScene. The isOn
 * setter only stores the value, and the visuals follow on Start or the next toggle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SettingToggle : MonoBehaviour
{

	[SerializeField]
    private string m_playerPref; 

	[Space]
	[SerializeField]
	private RectTransform m_ToggleSwitcherRect;
	[SerializeField]
	private float m_switchedOffset;
	[SerializeField]
	private bool m_isOn;
	 
	[Space]
	[SerializeField]
	private Image m_toggleSwitcherImg;
	[SerializeField]
	private Image m_toggleInnerImg;

	[Space]
	[SerializeField]
	private Color[] m_toggleColorsTop;
	[SerializeField]
	private Color[] m_toggleColorsInner;

	public bool isOn
    {
        set { m_isOn = value; }
    }

    void Start()
	{

		RefreshToggleState();

	}

	float targetXPosition
	{
        // On gives +offset and off gives -offset; with an offset of 20 the knob sits at x 20 or
        // -20.
        get { return (m_switchedOffset * (m_isOn ? 1 : -1)); }

    }

	void RefreshToggleState(bool _toAnim = false)
	{

		//1 - determine which setting to retrieve (on or off)
		Vector2 _normalAnchorPos = m_ToggleSwitcherRect.anchoredPosition;
		// Index 0 holds the off colour and 1 the on colour, so both arrays need at least two
		// entries.
		int _index = m_isOn ? 1 : 0;
		m_toggleSwitcherImg.color = m_toggleColorsTop[_index];
		m_toggleInnerImg.color = m_toggleColorsInner[_index];

		//2 = offset the slider to either left or right depending on toggle value
		if (!_toAnim)
        {


			m_ToggleSwitcherRect.anchoredPosition = new Vector2(targetXPosition, _normalAnchorPos.y);


		}
        else
        {


			StopCoroutine("AnimateToggle");
			StartCoroutine("AnimateToggle");

		}

	}

	IEnumerator AnimateToggle()
    {

		float _currentTime = 0f;

		while (_currentTime < 1f)
        {

			yield return new WaitForEndOfFrame();
			// At 4.5 per second, progress reaches 1 in about 0.22 seconds. Each step lerps from
			// the knob's current x, so the knob moves fast at first and lands exactly on the
			// target when progress hits 1.
			_currentTime = Mathf.MoveTowards(_currentTime, 1f, Time.deltaTime * 4.5f);
			m_ToggleSwitcherRect.anchoredPosition = new Vector2(Mathf.Lerp(m_ToggleSwitcherRect.anchoredPosition.x,
				targetXPosition, _currentTime), m_ToggleSwitcherRect.anchoredPosition.y);

		}

	}

    public void ToggleChange()
    {

		m_isOn = !m_isOn;
		PlayerPrefs.SetInt(m_playerPref, m_isOn ? 1 : 0);

		//transition
		RefreshToggleState(true);

		//resolve what is the function
		switch (m_playerPref)
        {

			case "SoundOn":
				GameScene.instance.m_SoundOn = m_isOn;
				break;

			case "MusicOn":
				GameScene.instance.m_MusicOn = m_isOn;

				//switch music according to settings
				BgmObj[] _bgms = FindObjectsOfType<BgmObj>();

				foreach (BgmObj _items in _bgms)
				{

					_items.BgmSettingCheck();

				}

				break;

        }

		//play click sfx
		ZSingleton<ZAudioMgr>.Instance.PlaySFX(AudioClips.buttonDown, 1f);

	}

}
