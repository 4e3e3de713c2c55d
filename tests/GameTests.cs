/*
 * Each test rebuilds the scene with NewScene, drives frames through Program.Send and collisions
 * through Program.Land, and then reads the saw, the sound managers or GameScene's score and
 * game-over flag.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's scene is static, so all tests stay in this one class and run one by one.
public class GameTests
{
	static GameObject[] NewScene () {
		// Loading first clears everything an earlier test built, except objects marked to survive
		// loads.
		SceneManager.LoadScene ("game");
		return Program.BuildScene ();
	}

	[Fact]
	public void SawTurnsItsDiskAndBobsBackFromTheTop () {
		GameObject[] scene = NewScene ();
		Saw saw = GameObject.Find ("saw").GetComponent<Saw> ();
		// With a step of 0.1, the first Update leaves the saw at height 0, and the second moves it
		// down by 0.1 times its speed.
		Time.deltaTime = 0.1f;
		Program.Send (scene, "Update");
		Assert.Equal (0, saw.transform.position.y, 4);
		Program.Send (scene, "Update");
		Assert.Equal (-0.1f * saw.speed, saw.transform.position.y, 4);
		Assert.Equal (20, GameObject.Find ("disk").transform.eulerAngles.z);
		// Each resent Start draws a new speed. All twenty draws must fall between 1 and 2.9, and
		// at least one must not be a whole number.
		float[] speeds = Enumerable.Range (0, 20).Select (i => { saw.gameObject.SendMessage ("Start"); return saw.speed; }).ToArray ();
		Assert.All (speeds, speed => Assert.InRange (speed, 1, 2.9f));
		Assert.Contains (speeds, speed => speed != (int)speed);
	}

	[Fact]
	public void SecondSoundManagerDestroysItselfAndTheFirstStays () {
		// Removes any sound manager that an earlier test kept across loads, so that the first one
		// built here is the only survivor.
		GameObject.Destroy (GameObject.FindWithTag ("soundmanager"));
		NewScene ();
		GameObject first = GameObject.FindWithTag ("soundmanager");
		NewScene ();
		Assert.Equal (new[] { first }, GameObject.FindGameObjectsWithTag ("soundmanager"));
	}

	[Fact]
	public void SheepScoresEachNewStandOnceUntilItsFirstFall () {
		GameObject[] scene = null;
		// These are four ways to fall: landing 0.8 off stand 3's x, a contact normal with y 0.9,
		// touching the water, and dropping to y -5 before an Update.
		Action[] falls = {
			() => Program.Land ("stand 3", 3.8f, 1),
			() => Program.Land ("stand 3", 3, 0.9f),
			() => Program.Land ("water", 3, 1),
			() => { GameObject.Find ("sheep").transform.position = new Vector3 (3, -5, 0); Program.Send (scene, "Update"); },
		};
		foreach (Action fall in falls) {
			scene = NewScene ();
			GameScene game = GameObject.Find ("Main Camera").GetComponent<GameScene> ();
			// The first landing on stand 0 scores a point, and the repeat must not.
			Program.Land ("stand 0", 0, 1);
			Program.Land ("stand 0", 0, 1);
			Assert.Equal (1, game.score);
			Assert.False (game.gameOver);
			fall ();
			Assert.True (game.gameOver);
			// After the game is over, even a landing on a new stand leaves the score at 1.
			Program.Land ("stand 6", 6, 1);
			Assert.Equal (1, game.score);
		}
	}
}
