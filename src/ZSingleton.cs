using UnityEngine;

public class ZSingleton<T> : MonoBehaviour where T : MonoBehaviour
{

	public static T Instance
	{

		//the scene's active object of this type
		get { return FindObjectOfType<T>(); }

	}

}
