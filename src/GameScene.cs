using UnityEngine;

public class GameScene : MonoBehaviour {

	public int score;
	public bool gameOver;

	// The sheep reports here: each new stand it lands on scores a point, and its first fall ends
	// the game, after which nothing counts.
	public void eventsCallback (string eventName) {
		Debug.Log(eventName);
		if (gameOver) {
			return;
		}
		if (eventName == "sheepOnStand") {
			score++;
		}
		if (eventName == "sheepDown") {
			gameOver = true;
		}
	}
}
