/*
 * Restores Game.Helling from PlayerPrefs when the scene starts.
 */
using UnityEngine;

public class Map_hell_state : MonoBehaviour {
	
	void Start () {
		Game.Helling=PlayerPrefs.GetInt("Helling");
	}
}
