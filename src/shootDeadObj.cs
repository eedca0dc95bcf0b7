/*
 * On enable, plays a grow-and-back scale pulse and throws the rigidbody upward toward a random
 * side with a spin; the object deactivates once it falls below y -16.
 */
using UnityEngine;

public class shootDeadObj : MonoBehaviour
{

	[SerializeField]
	private Rigidbody2D m_rigidBody;

    [SerializeField]
    private Transform m_MeshTransform;

	float m_normalScale = 20.45702f;

	public void catchXScale(float _getScale)
	{

		Vector3 _getLocalScale = m_MeshTransform.localScale;
		// Keeps the mesh's width but mirrors it to match the sign of the given scale, e.g. -3
		// makes x negative.
		_getLocalScale.x = Mathf.Abs(_getLocalScale.x) * (_getScale < 0 ? -1 : 1);

		m_MeshTransform.localScale = _getLocalScale;

	}

	void OnEnable()
	{

		LeanTween.cancel(gameObject);
		float _getScale = m_normalScale + 10;
		LeanTween.scale(gameObject, new Vector3(_getScale, _getScale, _getScale), 0.5f).
			setRepeat(2).setLoopPingPong();

		// Range(0, 100) returns 0 to 99, so values 51 and up, 49 out of 100, push left.
		m_rigidBody.AddForce(new Vector2(85f * ((Random.Range(0, 100) > 50) ? -1f : 1f), 185), ForceMode2D.Impulse);
		m_rigidBody.AddTorque(-950f);

	}

	void Update()
	{

		//disable when object is out of bounds
		if (transform.position.y < -16f)
		{

			gameObject.SetActive(false);

		}

	}

}
