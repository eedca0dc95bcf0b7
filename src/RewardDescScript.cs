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

	}

	IEnumerator FadeOutDesc()
	{
		yield return null;

	}

}
