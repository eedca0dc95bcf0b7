/*
 * Follows the main camera vertically every frame: x and z keep their starting values, and the
 * starting y becomes an offset from the camera's y.
 */
using UnityEngine;

public class objStickToCamera : MonoBehaviour
{

	Vector3 m_NormalPos;

	void Awake()
	{

		m_NormalPos = transform.position;
		RefreshPos();

	}

	private void LateUpdate()
	{
		
		RefreshPos();

	}

	void RefreshPos()
	{

		Vector3 _newPos = Camera.main.transform.position;
		_newPos.x = m_NormalPos.x;
		_newPos.y += m_NormalPos.y;
		_newPos.z = m_NormalPos.z;

		transform.position = _newPos;

	}

}
