// Stand-in for LeanTween, the tweening library the scripts call: a small working replacement written
// from its callers. Tweens move, scale and fade for real, each frame in scaled time (Engine runs them).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeOutExpo,
	easeInOutCubic,
	easeOutBounce,
	easeOutSine,
	easeInSine,
	easeOutCubic
}

public class LTDescr
{

	internal GameObject m_target;
	private readonly Action<float> m_apply;
	private readonly float m_duration;
	private float m_passed;
	private LeanTweenType m_ease;
	private Action m_onComplete;
	private int m_loopCount = 1;
	private bool m_pingPong;
	private bool m_reversed;

	internal LTDescr(GameObject _target, float _duration, Action<float> _apply)
	{

		m_target = _target;
		m_duration = _duration;
		m_apply = _apply;

	}

	public LTDescr setEase(LeanTweenType _ease) { m_ease = _ease; return this; }
	public LTDescr setOnComplete(Action _onComplete) { m_onComplete = _onComplete; return this; }
	public LTDescr setLoopCount(int _loopCount) { m_loopCount = _loopCount; return this; }
	public LTDescr setRepeat(int _repeat) { return setLoopCount(_repeat); }
	public LTDescr setLoopPingPong() { m_pingPong = true; return this; }

	//advances the tween; true once it has finished. With ping-pong each loop is one way.
	internal bool Update(float _deltaTime)
	{

		m_passed = Math.Min(m_passed + _deltaTime, m_duration);
		float _ratio = m_duration > 0f ? m_passed / m_duration : 1f;
		m_apply?.Invoke(Ease(m_ease, m_reversed ? 1f - _ratio : _ratio));
		if (m_passed < m_duration)
			return false;
		if (--m_loopCount > 0)
		{

			m_passed = 0f;
			m_reversed = m_pingPong && !m_reversed;
			return false;

		}
		m_onComplete?.Invoke();
		return true;

	}

	static float Ease(LeanTweenType _ease, float t)
	{

		switch (_ease)
		{

			case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
			case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(-2 * t + 2, 3) / 2f;
			case LeanTweenType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case LeanTweenType.easeInSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
			case LeanTweenType.easeOutCubic: return 1f - (float)Math.Pow(1 - t, 3);
			case LeanTweenType.easeOutBounce:
				if (t < 1f / 2.75f) return 7.5625f * t * t;
				if (t < 2f / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default: return t;

		}

	}

}

public static class LeanTween
{

	internal static readonly List<LTDescr> s_tweens = new List<LTDescr>();

	public static LTDescr scale(GameObject _target, Vector3 _to, float _time)
	{

		Vector3 _from = _target.transform.localScale;
		return Add(_target, _time, t => _target.transform.localScale = Lerp(_from, _to, t));

	}

	//fades the SpriteRenderer's colour
	public static LTDescr alpha(GameObject _target, float _to, float _time)
	{

		SpriteRenderer _renderer = _target.GetComponent<SpriteRenderer>();
		Color _from = _renderer.color;
		return Add(_target, _time, t => _renderer.color = new Color(_from.r, _from.g, _from.b, _from.a + (_to - _from.a) * t));

	}

	public static LTDescr moveLocal(GameObject _target, Vector3 _to, float _time)
	{

		Vector3 _from = _target.transform.localPosition;
		return Add(_target, _time, t => _target.transform.localPosition = Lerp(_from, _to, t));

	}

	public static LTDescr moveY(GameObject _target, float _to, float _time)
	{

		float _from = _target.transform.position.y;
		return Add(_target, _time, t =>
		{

			Vector3 _position = _target.transform.position;
			_position.y = _from + (_to - _from) * t;
			_target.transform.position = _position;

		});

	}

	public static LTDescr delayedCall(float _time, Action _callback)
	{

		return Add(null, _time, null).setOnComplete(_callback);

	}

	public static void cancel(GameObject _target)
	{

		s_tweens.RemoveAll(t => t.m_target == _target);

	}

	internal static void Update()
	{

		foreach (LTDescr _tween in s_tweens.ToList())
		{

			if (s_tweens.Contains(_tween) && _tween.Update(Time.deltaTime))
				s_tweens.Remove(_tween);

		}

	}

	static LTDescr Add(GameObject _target, float _time, Action<float> _apply)
	{

		LTDescr _tween = new LTDescr(_target, _time, _apply);
		s_tweens.Add(_tween);
		return _tween;

	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float t)
	{

		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

	}

}
