// Stand-in for the Unity engine's assets, components and services that the game's scripts call
// (UnityEngine): sprites, sounds, camera, canvas, 2D physics body, PlayerPrefs, Resources, key input,
// logs and URLs. Nothing is drawn or played: sounds, opened URLs and logs are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{

	public sealed class Sprite : Object
	{
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Component
	{

		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{

			isPlaying = true;
			Console.WriteLine("music: " + clip.name + " plays");

		}

		public void Stop()
		{

			isPlaying = false;
			Console.WriteLine("music: " + clip.name + " stops");

		}

		public void PlayOneShot(AudioClip _clip, float _volumeScale = 1f)
		{

			Console.WriteLine("sound: " + _clip.name + " at " + _volumeScale);

		}

	}

	public sealed class SpriteRenderer : Component
	{

		public Sprite sprite;
		public Color color = Color.white;

	}

	public sealed class CanvasGroup : Component
	{

		public float alpha = 1f;

	}

	public sealed class Canvas : Component
	{

		//there is no layout to rebuild
		public static void ForceUpdateCanvases()
		{
		}

	}

	public sealed class Camera : Component
	{

		public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }

	}

	public enum ForceMode2D
	{
		Force,
		Impulse
	}

	//impulses and torque set its velocities; each frame it falls under gravity and moves its transform
	public sealed class Rigidbody2D : Component
	{

		public Vector2 velocity;
		public float angularVelocity;
		public float rotation;
		public float mass = 1f;
		public float gravityScale = 1f;
		public float inertia = 1f;

		public void AddForce(Vector2 _force, ForceMode2D _mode = ForceMode2D.Force)
		{

			float _factor = (_mode == ForceMode2D.Impulse ? 1f : Time.deltaTime) / mass;
			velocity = new Vector2(velocity.x + _force.x * _factor, velocity.y + _force.y * _factor);

		}

		public void AddTorque(float _torque, ForceMode2D _mode = ForceMode2D.Force)
		{

			angularVelocity += _torque * (_mode == ForceMode2D.Impulse ? 1f : Time.deltaTime) / inertia;

		}

		internal void Simulate(float _deltaTime)
		{

			velocity.y -= 9.81f * gravityScale * _deltaTime;
			rotation += angularVelocity * _deltaTime;
			transform.position = transform.position + new Vector3(velocity.x * _deltaTime, velocity.y * _deltaTime, 0f);

		}

	}

	//kept in memory for the life of the program
	public static class PlayerPrefs
	{

		private static readonly Dictionary<string, int> s_values = new Dictionary<string, int>();

		public static void SetInt(string _key, int _value) { s_values[_key] = _value; }
		public static int GetInt(string _key, int _defaultValue = 0) { return s_values.TryGetValue(_key, out int _value) ? _value : _defaultValue; }
		public static bool HasKey(string _key) { return s_values.ContainsKey(_key); }
		public static void DeleteAll() { s_values.Clear(); }

	}

	public static class Resources
	{

		//one asset per file of the folder Resources/<path> beside the program, named by file, in name order
		public static T[] LoadAll<T>(string _path) where T : Object, new()
		{

			string _folder = Path.Combine(AppContext.BaseDirectory, "Resources", _path);
			if (!Directory.Exists(_folder))
				return new T[0];
			return Directory.GetFiles(_folder).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();

		}

	}

	public enum KeyCode
	{
		P = 112
	}

	public static class Input
	{

		//true in the frame that follows the host's press
		public static bool GetKeyDown(KeyCode _key) { return Engine.s_keysDown.Contains(_key); }

	}

	public static class Debug
	{

		public static void Log(object _message) { Console.WriteLine("log: " + _message); }
		public static void LogWarning(object _message) { Console.WriteLine("warning: " + _message); }
		public static void LogError(object _message) { Console.WriteLine("error: " + _message); }

	}

	public static class Application
	{

		public static void OpenURL(string _url) { Console.WriteLine("open url: " + _url); }

	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{

		public HeaderAttribute(string _header)
		{
		}

	}

}
