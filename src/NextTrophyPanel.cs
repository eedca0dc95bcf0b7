/*
 * Shows progress toward the current mode's next trophy as a bar and a "score / target" label. The
 * panel slides in from 220 units above its resting position. InitiateNextTrophy must run first,
 * because it records the resting and off-screen positions that every later move uses.
 * UpdateTrophyTween refreshes the numbers, then either slides in, waits and slides back out, or
 * snaps into place when a trophy was just won. NormalizePanel stops the running sequence and
 * tweens so that a new show or hide does not clash with an old one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class NextTrophyPanel : MonoBehaviour
{

	[SerializeField]
	private Color[] m_barColors;

	[SerializeField]
	private RectTransform m_RectTransform;
	[SerializeField]
	private Text m_TrophiesCountText;
	[SerializeField]
	private Text m_TrophyNumberText;

	private bool m_gotTrophy;

	[SerializeField]
	private Image m_TrophyBarImage;

	private Vector2 m_normalPosition;
	private Vector2 m_offPosition;


	public void InitiateNextTrophy()
    {

		m_normalPosition = transform.position;
		m_offPosition = new Vector2(m_normalPosition.x, m_normalPosition.y + 220f);
		transform.position = m_offPosition;

		gameObject.SetActive(false);

	}


	//update percentage from last to new
	public void RefreshTrophyStatus()
	{

		//determining percentages
		int _getModeID = GameScene.instance.GetCurrentMode();
		List<int> _scoreTrophies = ZSingleton<GameModesController>.Instance.GetCurrentMode.m_trophyScores;

		// Hides the panel when no trophies are defined or the count is past the last index. With 3
		// scores, a count of 3 hides it, while a count of 2 targets the third score.
		if (_scoreTrophies.Count <= 0 || 
			GameScene.instance.TrophiesCount[_getModeID] > _scoreTrophies.Count - 1)
        {

			gameObject.SetActive(false);
			return;

		}

		float _maxTrophyProgress = _scoreTrophies[GameScene.instance.TrophiesCount[_getModeID]];
		float _currentTrophyProgress = GameScene.instance.GetScore;

		//update UI speciality
		m_TrophiesCountText.text = _currentTrophyProgress.ToString() + " / " + _maxTrophyProgress.ToString();
		// A score of 50 against a target of 200 fills a quarter of the bar. Image clamps the fill
		// to 0..1, so a score at or above the target fills the bar and picks the second colour.
		m_TrophyBarImage.fillAmount = (_currentTrophyProgress / _maxTrophyProgress);

		m_TrophyBarImage.color = (m_TrophyBarImage.fillAmount == 1) ? m_barColors[1] : m_barColors[0];

		//update the trophy level number
		m_TrophyNumberText.text = (1 + GameScene.instance.TrophiesCount[_getModeID]).ToString();

	}

	//call this to play the little bar update sequence
	public void UpdateTrophyTween(bool _gotTrophy = false)
    {

		RefreshTrophyStatus();
		m_gotTrophy = _gotTrophy;

		StopCoroutine("UpdateTrophySequence");
		StartCoroutine("UpdateTrophySequence");

	}

	public void DisappearNotification()
    {

		NormalizePanel();
		gameObject.SetActive(false);

	}

	IEnumerator UpdateTrophySequence()
	{

		transform.position = m_offPosition;

		//animate showing the update
		LeanTween.cancel(gameObject);

		if (!m_gotTrophy)
        {


			LeanTween.moveY(gameObject, m_normalPosition.y, 0.5f).setEase(LeanTweenType.easeOutSine);

			// With this flag set the panel slides in and stays, skipping the hide steps below.
			if (GameScene.instance.m_winTrophyNoInterrupt)
				yield break;

			yield return new WaitForSeconds(2.5f);
			returnToOffPos();

			//hide the panel then
			yield return new WaitForSeconds(0.5f);
			gameObject.SetActive(false);

		}
        else
        {

			// After a trophy win the panel appears in place at once, with no slide.
			transform.position = m_normalPosition;

		}


	}

	public void placeStaticAndUpdate()
    {

		NormalizePanel();
		RefreshTrophyStatus();
		ChangeRectTransform(true);

	}

	public void ChangeRectTransform(bool _isStatic)
    {

		//change pivot to center instead on middle
		float _getXPivot = _isStatic ? 1f : 0.5f;
		// Static mode pins the pivot and anchors to the top-right and lowers the panel 48 units;
		// otherwise they sit at the top centre.
		m_RectTransform.pivot = new Vector2(_getXPivot, 1);
		m_RectTransform.anchorMin = new Vector2(_getXPivot, 1);
		m_RectTransform.anchorMax = new Vector2(_getXPivot, 1);
		m_RectTransform.position = new Vector2(0f, m_normalPosition.y);
		m_RectTransform.anchoredPosition = new Vector2(0, m_RectTransform.anchoredPosition.y - (_isStatic ? 48f : 0f));


	}

	public void returnToOffPos(bool _bypassAnimation = false)
    {

		NormalizePanel();

		if (_bypassAnimation)
        {

			transform.position = m_offPosition;
			DisappearNotification();

		}
        else
        {

		LeanTween.moveY(gameObject, m_offPosition.y, 0.5f).setEase(LeanTweenType.easeInSine).setOnComplete(DisappearNotification);


		}

	}

	void NormalizePanel()
    {

		StopCoroutine("UpdateTrophySequence");
		LeanTween.cancel(gameObject);

	}

}
