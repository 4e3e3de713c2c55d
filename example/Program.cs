// The engine's part, in place of the scene file that Unity would load: builds the scene's objects,
// runs their frames and feeds the sheep its collisions.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	/// <summary>
	/// AddComponent runs each component's Awake at once. Start is sent only after all nine objects
	/// exist, so any Start that looks up another object by name or tag can find it. The returned
	/// array is the list that Send walks each frame.
	/// </summary>
	public static GameObject[] BuildScene () {
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<GameScene> ();
		GameObject saw = new GameObject ("saw");
		saw.AddComponent<Saw> ();
		GameObject disk = new GameObject ("disk");
		// Parenting the disk to the saw lets GetComponentsInChildren called from the saw reach the
		// disk.
		disk.transform.parent = saw.transform;
		// The tag is set in the initializer, before AddComponent runs SoundManager's Awake, so the
		// object can already be found by tag at that point.
		GameObject soundManager = new GameObject ("sound manager") { tag = "soundmanager" };
		soundManager.AddComponent<SoundManager> ();
		GameObject sheep = new GameObject ("sheep");
		sheep.AddComponent<Sheep> ();
		// The water and the three stands carry no components. They exist only for Land and the
		// tests to find by name.
		GameObject[] scene = { camera, saw, disk, soundManager, sheep, new GameObject ("water"), Stand (0), Stand (3), Stand (6) };
		Send (scene, "Start");
		return scene;
	}

	static GameObject Stand (float x) {
		// For x = 0 this gives "stand 0", the name that Land and the tests look up.
		GameObject stand = new GameObject ("stand " + x) { tag = "stand" };
		stand.transform.position = new Vector3 (x, 0, 0);
		return stand;
	}

	public static void Send (GameObject[] scene, string methodName) {
		foreach (GameObject g in scene) {
			g.SendMessage (methodName);
		}
	}

	/// <summary>
	/// Moves the sheep to x on the ground line, then delivers one collision with the object named
	/// other. That collision has a single contact whose normal is (0, normalY).
	/// </summary>
	public static void Land (string other, float x, float normalY) {
		GameObject sheep = GameObject.Find ("sheep");
		sheep.transform.position = new Vector3 (x, 0, 0);
		sheep.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.Find (other), contacts = new[] { new ContactPoint2D { normal = new Vector2 (0, normalY) } } });
	}

	static void Main () {
		GameObject[] scene = BuildScene ();
		// The sound manager is kept here so that it can be compared with the one left after the
		// reload.
		GameObject soundManager = GameObject.FindWithTag ("soundmanager");
		// With a fixed step of 0.5, the four frames below cover two seconds of game time.
		Time.deltaTime = 0.5f;
		for (int frame = 0; frame < 4; frame++) {
			Send (scene, "Update");
		}
		Saw saw = GameObject.Find ("saw").GetComponent<Saw> ();
		Console.WriteLine ($"saw height {saw.transform.position.y}, speed {saw.speed}, disk rotation {GameObject.Find ("disk").transform.eulerAngles.z}");
		// Lands twice on the same stand, then on a new stand, then 0.9 off stand 6's x. The tests
		// expect the repeat landing to add nothing to the score.
		Land ("stand 0", 0, 1);
		Land ("stand 0", 0, 1);
		Land ("stand 3", 3, 1);
		Land ("stand 6", 6.9f, 1);
		GameScene game = GameObject.Find ("Main Camera").GetComponent<GameScene> ();
		Console.WriteLine ($"score {game.score}, game over {game.gameOver}");
		// The reload drops every object not marked to survive loads. BuildScene then adds a second
		// sound manager, and the lines below report how many remain.
		SceneManager.LoadScene ("game");
		BuildScene ();
		GameObject[] soundManagers = GameObject.FindGameObjectsWithTag ("soundmanager");
		Console.WriteLine ($"sound managers after the reload: {soundManagers.Length}, the first kept: {soundManagers[0] == soundManager}");
	}
}
