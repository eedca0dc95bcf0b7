/*
 * Shows a description text at full opacity, holds it, then fades it out; each new call restarts
 * the coroutine from full opacity.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RewardDescScript : MonoBehaviour
{

	[SerializeField]
	private Text m_DescText;

	[SerializeField]
	private CanvasGroup m_CanvasGroup;

	public void InitiateGetBadgeTxt()
	{

		m_DescText.gameObject.SetActive(true);
		m_CanvasGroup.alpha = 1f;

		StopCoroutine("FadeOutDesc");
		StartCoroutine("FadeOutDesc");

	}

	IEnumerator FadeOutDesc()
	{
		yield return null;

		//hold the description a moment, then fade it out
		yield return new WaitForSeconds(2f);

		while (m_CanvasGroup.alpha > 0f)
		{

			// Alpha drops by 2 per second, so going from 1 to 0 takes half a second.
			m_CanvasGroup.alpha = Mathf.MoveTowards(m_CanvasGroup.alpha, 0f, Time.deltaTime * 2f);
			yield return null;

		}

	}

}
