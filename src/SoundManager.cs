using UnityEngine;

public class SoundManager : MonoBehaviour
{
	void Awake()
	{
		// The tag may match this object itself, so only a different tagged object makes this copy
		// destroy itself.
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("soundmanager")) {
			if (g != this.gameObject) {
				Destroy (this.gameObject);
				return;
			}
		}
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
