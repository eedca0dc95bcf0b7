// Stand-in for the app store's billing service, which cannot be reached here: a purchase opens the
// store's dialog, which answers on a later frame (also while the game is paused), and always unpaid.
// Only a test's own call to AnswerPaid makes it answer paid.
using System;
using UnityEngine;

public class StoreBilling : MonoBehaviour
{

	private static bool s_answerPaid;

	private string m_productId;
	private Action<bool> m_onAnswer;

	//for tests only
	public static void AnswerPaid(bool _isPaid)
	{

		s_answerPaid = _isPaid;

	}

	public static void Purchase(string _productId, Action<bool> _onAnswer)
	{

		StoreBilling _dialog = new GameObject("StorePurchaseDialog").AddComponent<StoreBilling>();
		_dialog.m_productId = _productId;
		_dialog.m_onAnswer = _onAnswer;
		Debug.Log("store: purchase of " + _productId + " asked");

	}

	void Update()
	{

		DestroyImmediate(gameObject);
		Debug.Log("store: purchase of " + m_productId + (s_answerPaid ? " paid" : " cancelled"));
		m_onAnswer(s_answerPaid);

	}

}
