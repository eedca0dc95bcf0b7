using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the tests share the engine's static state, so they run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//each test starts from a fresh scene built by the scene host, with nothing saved and the store unpaid
public abstract class SceneTest : IDisposable
{

	private readonly TextWriter m_console = Console.Out;
	private readonly StringWriter m_output = new StringWriter();

	protected SceneTest()
	{

		PlayerPrefs.DeleteAll();
		StoreBilling.AnswerPaid(false);
		Console.SetOut(m_output);
		SceneHost.Build();

	}

	public void Dispose()
	{

		Console.SetOut(m_console);

	}

	//what was printed since the last call
	protected string TakeOutput()
	{

		string _output = m_output.ToString();
		m_output.GetStringBuilder().Clear();
		return _output;

	}

	protected static void Do(params string[] _lines)
	{

		foreach (string _line in _lines)
			SceneHost.Do(_line);

	}

	protected static T Get<T>(string _name) { return SceneHost.Find(_name).GetComponent<T>(); }
	protected static string TextOf(string _name) { return Get<Text>(_name).text; }
	protected static string SpriteOf(string _name) { return Get<Image>(_name).sprite.name; }
	protected static bool Shown(string _name) { return SceneHost.Find(_name).activeInHierarchy; }
	protected static Vector3 PositionOf(string _name) { return SceneHost.Find(_name).transform.position; }
	protected static Vector3 ScaleOf(string _name) { return SceneHost.Find(_name).transform.localScale; }

}
