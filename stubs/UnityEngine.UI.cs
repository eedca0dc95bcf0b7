// Stand-in for Unity's UI components (UnityEngine.UI) and scene access (UnityEngine.SceneManagement):
// only the members that the game's scripts and the scene host use. Nothing is drawn.
namespace UnityEngine.UI
{

	public class Graphic : Component
	{

		public Color color = Color.white;

		public RectTransform rectTransform { get { return transform as RectTransform; } }

	}

	public sealed class Text : Graphic
	{

		public string text = string.Empty;

	}

	public sealed class Image : Graphic
	{

		public Sprite sprite;

		private float m_fillAmount = 1f;

		public float fillAmount
		{

			get { return m_fillAmount; }
			set { m_fillAmount = Mathf.Clamp(value, 0f, 1f); }

		}

	}

	public sealed class ScrollRect : Component
	{

		public float verticalNormalizedPosition;

	}

}

namespace UnityEngine.SceneManagement
{

	public struct Scene
	{

		public GameObject[] GetRootGameObjects() { return Engine.s_roots.ToArray(); }

	}

	public static class SceneManager
	{

		public static Scene GetActiveScene() { return new Scene(); }

	}

}
