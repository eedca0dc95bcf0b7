// Stand-in for the Unity engine's scene objects and life cycle (UnityEngine), which cannot run here:
// only the members that the game's scripts call, behaving as Unity documents them, plus Engine, the
// few calls through which a host loads a scene, runs its frames and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{

	/// <summary>
	/// Keeps every object in one process-wide list of roots, with child lists under each transform;
	/// Engine walks these trees to find objects, sends Awake, OnEnable, Start, Update and
	/// LateUpdate by reflection, and steps coroutines once after Update and once at the end of each
	/// frame.
	/// </summary>
	public class Object
	{

		public string name;

		public static GameObject Instantiate(GameObject _original, Transform _parent, bool _worldPositionStays)
		{

			Dictionary<Object, Object> _copies = new Dictionary<Object, Object>();
			Engine.s_loading++;
			GameObject _clone = Copy(_original, _copies);
			_clone.name = _original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> _pair in _copies)
			{

				if (_pair.Key is Component)
					CopyFields(_pair.Key, _pair.Value, _copies);

			}
			_clone.transform.SetParent(_parent, _worldPositionStays);
			Engine.s_loading--;
			Engine.Enabled(_clone);
			return _clone;

		}

		static GameObject Copy(GameObject _original, Dictionary<Object, Object> _copies)
		{

			GameObject _copy = new GameObject(_original.name, _original.transform.GetType());
			_copy.SetActive(_original.activeSelf);
			_copies[_original] = _copy;
			_copies[_original.transform] = _copy.transform;
			foreach (Component _component in _original.m_components.Skip(1))
				_copies[_component] = _copy.AddComponent(_component.GetType());
			foreach (Transform _child in _original.transform.m_children)
				Copy(_child.gameObject, _copies).transform.SetParent(_copy.transform, false);
			return _copy;

		}

		//serialized fields are copied; references into the copied hierarchy point at the copies
		static void CopyFields(Object _from, Object _to, Dictionary<Object, Object> _copies)
		{

			for (Type _type = _from.GetType(); _type != typeof(Component); _type = _type.BaseType)
			{

				foreach (FieldInfo _field in _type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{

					if (!_field.IsPublic && !_field.IsDefined(typeof(SerializeField)))
						continue;
					object _value = _field.GetValue(_from);
					// Only arrays are cloned: a List or other object in a field stays shared
					// between original and copy, where Unity gives the copy its own serialized
					// lists and classes.
					if (_value is Array _array)
					{

						_array = (Array)_array.Clone();
						for (int i = 0; i < _array.Length; i++)
							_array.SetValue(Remap(_array.GetValue(i), _copies), i);
						_value = _array;

					}
					_field.SetValue(_to, Remap(_value, _copies));

				}

			}

		}

		static object Remap(object _value, Dictionary<Object, Object> _copies)
		{

			return _value is Object _object && _copies.TryGetValue(_object, out Object _copy) ? _copy : _value;

		}

		public static void DestroyImmediate(Object _object)
		{

			// Takes only a GameObject, so a component throws here, where Unity destroys just that
			// component; no OnDisable or OnDestroy is sent, where Unity sends both.
			GameObject _gameObject = (GameObject)_object;
			Engine.Disabled(_gameObject);
			_gameObject.transform.SetParent(null);
			Engine.s_roots.Remove(_gameObject);
			_gameObject.m_destroyed = true;

		}

		public static T FindObjectOfType<T>() where T : Object
		{

			return FindObjectsOfType<T>().FirstOrDefault();

		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{

			return Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.m_components).OfType<T>().ToArray();

		}

	}

	public sealed class GameObject : Object
	{

		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_destroyed;
		private bool m_activeSelf = true;

		public GameObject(string _name, params Type[] _components)
		{

			name = _name;
			Engine.s_roots.Add(this);
			AddComponent(_components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (Type _type in _components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
				AddComponent(_type);

		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_activeSelf; } }

		public bool activeInHierarchy
		{

			get { return m_activeSelf && !m_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }

		}

		public T GetComponent<T>()
		{

			return m_components.OfType<T>().FirstOrDefault();

		}

		public T[] GetComponents<T>()
		{

			return m_components.OfType<T>().ToArray();

		}

		public T AddComponent<T>() where T : Component
		{

			return (T)AddComponent(typeof(T));

		}

		internal Component AddComponent(Type _type)
		{

			Component _component = (Component)Activator.CreateInstance(_type);
			_component.m_gameObject = this;
			m_components.Add(_component);
			if (activeInHierarchy && _component is MonoBehaviour _behaviour)
				Engine.SendEnable(_behaviour);
			return _component;

		}

		public void SetActive(bool _value)
		{

			bool _wasActive = activeInHierarchy;
			m_activeSelf = _value;
			// Going inactive only stops coroutines, where Unity also sends OnDisable.
			if (_wasActive && !activeInHierarchy)
				Engine.Disabled(this);
			else if (!_wasActive && activeInHierarchy)
				Engine.Enabled(this);

		}

	}

	public class Component : Object
	{

		internal GameObject m_gameObject;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }

		public T GetComponent<T>()
		{

			return m_gameObject.GetComponent<T>();

		}

	}

	public class Transform : Component
	{

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		private Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		public Transform parent { get { return m_parent; } }
		public int childCount { get { return m_children.Count; } }

		public Vector3 position
		{

			// Adds the parent's position only, where Unity's world position also applies the
			// parent's scale and rotation.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }

		}

		public Transform GetChild(int _index)
		{

			return m_children[_index];

		}

		public void SetParent(Transform _parent, bool _worldPositionStays = true)
		{

			Vector3 _position = position;
			if (m_parent != null)
				m_parent.m_children.Remove(this);
			else
				Engine.s_roots.Remove(gameObject);
			m_parent = _parent;
			if (_parent != null)
				_parent.m_children.Add(this);
			else if (!gameObject.m_destroyed)
				Engine.s_roots.Add(gameObject);
			if (_worldPositionStays)
				position = _position;

		}

	}

	//the rect values are plain values; position is still the parent's plus localPosition
	public sealed class RectTransform : Transform
	{

		public Vector2 anchoredPosition;
		public Vector2 pivot;
		public Vector2 anchorMin;
		public Vector2 anchorMax;
		public Vector2 offsetMin;
		public Vector2 offsetMax;

	}

	public class MonoBehaviour : Component
	{

		internal bool m_awoken;
		internal bool m_started;
		internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator _routine)
		{

			return StartCoroutine(_routine, null);

		}

		public Coroutine StartCoroutine(string _methodName)
		{

			return StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), _methodName).Invoke(this, null), _methodName);

		}

		public void StopCoroutine(string _methodName)
		{

			m_coroutines.RemoveAll(c => c.m_methodName == _methodName);

		}

		Coroutine StartCoroutine(IEnumerator _routine, string _methodName)
		{

			if (!gameObject.activeInHierarchy)
			{

				Debug.LogError("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return null;

			}
			Coroutine _coroutine = new Coroutine(this, _routine, _methodName);
			m_coroutines.Add(_coroutine);
			_coroutine.Step();
			return _coroutine;

		}

	}

	public sealed class Coroutine
	{

		private readonly MonoBehaviour m_owner;
		private readonly IEnumerator m_routine;
		internal readonly string m_methodName;
		private object m_wait;
		private int m_yieldFrame;
		private float m_resumeTime;

		internal Coroutine(MonoBehaviour _owner, IEnumerator _routine, string _methodName)
		{

			m_owner = _owner;
			m_routine = _routine;
			m_methodName = _methodName;

		}

		internal bool IsRunning { get { return m_owner.m_coroutines.Contains(this); } }

		//runs to the next yield; a WaitUntil that already holds does not wait
		internal void Step()
		{

			do
			{

				if (!Engine.Guard(() => m_routine.MoveNext(), false))
				{

					m_owner.m_coroutines.Remove(this);
					return;

				}
				m_wait = m_routine.Current;

			} while (m_wait is WaitUntil _until && _until.m_predicate());
			m_yieldFrame = Engine.s_frame;
			if (m_wait is WaitForSeconds _seconds)
				m_resumeTime = Time.time + _seconds.m_seconds;

		}

		internal bool IsReady(bool _endOfFrame)
		{

			if (m_wait is WaitForEndOfFrame)
				return _endOfFrame;
			if (_endOfFrame || Engine.s_frame <= m_yieldFrame)
				return false;
			if (m_wait is WaitForSeconds)
				return Time.time >= m_resumeTime;
			// A yielded Coroutine or IEnumerator lands here and resumes on the next frame, where
			// Unity waits for the nested routine to finish.
			return !(m_wait is WaitUntil _until) || _until.m_predicate();

		}

	}

	public sealed class WaitForEndOfFrame
	{
	}

	public sealed class WaitForSeconds
	{

		internal readonly float m_seconds;

		public WaitForSeconds(float _seconds)
		{

			m_seconds = _seconds;

		}

	}

	public sealed class WaitUntil
	{

		internal readonly Func<bool> m_predicate;

		public WaitUntil(Func<bool> _predicate)
		{

			m_predicate = _predicate;

		}

	}

	//for the host only: loads a scene it builds, runs frames and presses keys
	public static class Engine
	{

		internal static readonly List<GameObject> s_roots = new List<GameObject>();
		internal static int s_loading;
		internal static int s_frame;
		internal static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
		private static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

		//destroys the old scene, builds the new one, then sends Awake and OnEnable as a scene load does
		public static void LoadScene(Action _build)
		{

			foreach (GameObject _root in s_roots.ToList())
				Object.DestroyImmediate(_root);
			LeanTween.s_tweens.Clear();
			Time.timeScale = 1f;
			s_loading++;
			_build();
			s_loading--;
			foreach (GameObject _root in s_roots.ToList())
				Enabled(_root);

		}

		public static void RunFrames(float _seconds, float _step = 1f / 60f)
		{

			for (int i = 0; i < Mathf.Max(1, Mathf.RoundToInt(_seconds / _step)); i++)
				Frame(_step);

		}

		public static void PressKey(KeyCode _key)
		{

			s_keysDown.Add(_key);

		}

		static void Frame(float _step)
		{

			s_frame++;
			Time.deltaTime = _step * Time.timeScale;
			Time.time += Time.deltaTime;
			// Bodies are simulated once per frame by the scaled frame time; Unity steps physics at
			// a fixed timestep and sends FixedUpdate, which is never sent here.
			foreach (Rigidbody2D _body in Object.FindObjectsOfType<Rigidbody2D>())
				_body.Simulate(Time.deltaTime);
			MonoBehaviour[] _behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour _behaviour in _behaviours.Where(b => !b.m_started && b.gameObject.activeInHierarchy))
			{

				_behaviour.m_started = true;
				Send(_behaviour, "Start");

			}
			foreach (MonoBehaviour _behaviour in _behaviours)
				Send(_behaviour, "Update");
			LeanTween.Update();
			ResumeCoroutines(false);
			foreach (MonoBehaviour _behaviour in _behaviours)
				Send(_behaviour, "LateUpdate");
			ResumeCoroutines(true);
			s_keysDown.Clear();

		}

		static void ResumeCoroutines(bool _endOfFrame)
		{

			foreach (Coroutine _coroutine in Object.FindObjectsOfType<MonoBehaviour>().SelectMany(b => b.m_coroutines).ToList())
			{

				if (_coroutine.IsRunning && _coroutine.IsReady(_endOfFrame))
					_coroutine.Step();

			}

		}

		internal static IEnumerable<GameObject> AllObjects()
		{

			return s_roots.ToList().SelectMany(Subtree);

		}

		internal static IEnumerable<GameObject> Subtree(GameObject _root)
		{

			return new[] { _root }.Concat(_root.transform.m_children.ToList().SelectMany(c => Subtree(c.gameObject)));

		}

		internal static void Enabled(GameObject _root)
		{

			if (s_loading > 0)
				return;
			foreach (GameObject _object in Subtree(_root).ToList())
			{

				foreach (MonoBehaviour _behaviour in _object.m_components.OfType<MonoBehaviour>().ToList())
					SendEnable(_behaviour);

			}

		}

		internal static void SendEnable(MonoBehaviour _behaviour)
		{

			if (!_behaviour.m_awoken && _behaviour.gameObject.activeInHierarchy)
			{

				_behaviour.m_awoken = true;
				Send(_behaviour, "Awake");

			}
			Send(_behaviour, "OnEnable");

		}

		//deactivating stops the coroutines of every behaviour under the object
		internal static void Disabled(GameObject _root)
		{

			foreach (GameObject _object in Subtree(_root))
			{

				foreach (MonoBehaviour _behaviour in _object.m_components.OfType<MonoBehaviour>())
					_behaviour.m_coroutines.Clear();

			}

		}

		static void Send(MonoBehaviour _behaviour, string _message)
		{

			if (!_behaviour.gameObject.activeInHierarchy)
				return;
			MethodInfo _method = FindMethod(_behaviour.GetType(), _message);
			// A message declared as IEnumerator is invoked but its body never runs, where Unity
			// starts it as a coroutine.
			if (_method != null)
				Guard(() => _method.Invoke(_behaviour, null), null);

		}

		internal static MethodInfo FindMethod(Type _type, string _name)
		{

			if (!s_methods.TryGetValue((_type, _name), out MethodInfo _method))
			{

				for (Type t = _type; _method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					_method = t.GetMethod(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				s_methods[(_type, _name)] = _method;

			}
			return _method;

		}

		//as in Unity, an exception in a script is logged and the frame goes on
		internal static T Guard<T>(Func<T> _call, T _onError)
		{

			try
			{

				return _call();

			}
			catch (Exception _exception)
			{

				Exception _inner = _exception is TargetInvocationException ? _exception.InnerException : _exception;
				Debug.LogError(_inner.GetType().Name + ": " + _inner.Message);
				return _onError;

			}

		}

	}

}
