using UnityEngine;
using UnityEngine.UI;

public class IapBuyButtonObj : MonoBehaviour
{

	//the product id, also the PlayerPrefs key saved once it is bought
	[SerializeField]
	private string m_inAppIdBasis;

	//the bottles this collection grants
	[SerializeField]
	private string[] m_bottlePlayerPrefs;

	[Space]
	[SerializeField]
	private Text m_priceText;
	[SerializeField]
	private string m_price;

	public string inAppIdBasis
	{

		get { return m_inAppIdBasis; }

	}

	public string[] bottlePlayerPrefs
	{

		get { return m_bottlePlayerPrefs; }

	}

	public void refreshButton()
	{

		m_priceText.text = PlayerPrefs.HasKey(m_inAppIdBasis) ? "OWNED" : m_price;

	}

}
