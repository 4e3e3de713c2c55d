/*
 * Reports sheep events by string to the GameScene on the Main Camera: falling below y = -4 or
 * hitting water reports it down, and landing on a stand is scored once per new stand.
 */
using UnityEngine;

public class Sheep : MonoBehaviour {

	GameScene gameScene;
	public GameObject lastStand;
	
	// Use this for initialization
	void Start () {
		gameScene = GameObject.Find("Main Camera").GetComponent<GameScene>();
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y < -4)
		{
			gameScene.eventsCallback("sheepDown");
		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		gameScene.eventsCallback("sheepCollision");

		if (col.gameObject.name == "water") {
			gameScene.eventsCallback("sheepDown");
		}

		if (col.gameObject.tag == "stand") {
			ContactPoint2D pt = col.contacts[0];
			float posDiff = Mathf.Abs(col.gameObject.transform.position.x - transform.position.x);
			Debug.Log(posDiff+" "+pt.normal.y);
			// Counts only a near-vertical contact within 0.7 units of the stand's centre; a side
			// hit such as normal.y 0.5 reports the sheep down.
			if (pt.normal.y > 0.92f && posDiff < 0.7f) {
				if (lastStand != col.gameObject) {
					lastStand = col.gameObject;
					gameScene.eventsCallback("sheepOnStand");
				}
			} else {
				gameScene.eventsCallback("sheepDown");
			}
		}
	}
}
