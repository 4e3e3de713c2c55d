/*
 * Spins the child disk each frame and moves the object vertically within a six-unit span at a
 * random speed, reversing at each end.
 */
using UnityEngine;

public class Saw : MonoBehaviour {

	GameObject disk;
	public float speed;
	private float dst = 6;
	private float sign = 1;
	
	// Use this for initialization
	void Start () {
		Transform[] transforms = GetComponentsInChildren<Transform>();
		
		foreach (Transform trans in transforms) {
			if (trans.name == "disk") {
				disk = trans.gameObject;
			}
		}
		// Random.Range(0, 20) yields 0 to 19, so speed is 1.0 to 2.9.
		speed = 1 + (Random.Range(0, 20)/10f);
	}
	
	// Update is called once per frame
	void Update () {
		disk.transform.Rotate(Vector3.forward,10);
		
		float changeY = Time.deltaTime * sign * speed;
		dst = dst + changeY;
		// Trims overshoot so each end is hit exactly, which triggers the reversal below.
		if (dst > 6) {
			changeY -= dst - 6;
			dst = 6;
		}
		if (dst < 0) {
			changeY -= dst;
			dst = 0;
		}
		if (dst == 6 || dst == 0) {
			sign = sign * -1;
		}
		transform.position = new Vector3(transform.position.x, transform.position.y + changeY, transform.position.z);
	}
}
