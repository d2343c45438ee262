/*
 * Acts as a one-shot spawner: while the map number is 1..7 it counts up three seconds, then
 * creates one enemy prefab at its own position and destroys itself. Game.Fuben limits which slice
 * of Npc_all can be chosen. When Game.Helling is 1 a per-frame roll can pick Npc_helling or
 * Npc_hero instead. Both map ranges run the same selection logic.
 */
using UnityEngine;

public class Npc : MonoBehaviour {
	
		/// <summary>
		/// Only read here. While true, rolls that would pick an Npc_hero pick an Npc_helling
		/// instead.
		/// </summary>
		public static bool heroing = false;
	
		public GameObject[] Npc_all;
		public GameObject[] Npc_helling;
		public GameObject[] Npc_hero;
		/// <summary>
		/// Shared by all branches, and at most one branch adds to it per frame, so the three
		/// seconds run whichever pool is chosen.
		/// </summary>
		float timer;
		int temp_or;
		int temp;
		int min;
		int max;
		int temp_helling;
		int temp_hero;
    
		// Update is called once per frame
		void Update () {
			
			if(Game.Map_Mun == 1)
			{
				// Only Helling 0 and 1 are handled. Any other value, or a map number of 0 or above
				// 7, stops the timer and nothing spawns.
				switch (Game.Helling) {
				case 0:
					// Later stages shift the window toward higher indices. Npc_all must hold at
					// least 25 entries for stages 7..13.
					switch (Game.Fuben) {
					case 0:
						min = 0;
						max = 5;
						break;
					case 1:
						min = 0;
						max = 5;
						break;
					case 2:
						min = 0;
						max = 10;
						break;
					case 3:
						min = 5;
						max = 13;
						break;
					case 4:
						min = 5;
						max = 16;
						break;
					case 5:
						min = 10;
						max = 19;
						break;
					case 6:
						min = 10;
						max = 22;
						break;
					case 7:
						min = 15;
						max = 25;
						break;
					case 8:
						min = 15;
						max = 25;
						break;
					case 9:
						min = 15;
						max = 25;
						break;
					case 10:
						min = 15;
						max = 25;
						break;
					case 11:
						min = 15;
						max = 25;
						break;
					case 12:
						min = 15;
						max = 25;
						break;
					case 13:
						min = 15;
						max = 25;
						break;
					}
					
					// The pick is rerolled every frame, so only the roll on the frame the timer
					// passes three seconds matters. The int maximum is exclusive: Fuben 3 chooses
					// indices 5..12.
					temp = Random.Range (min, max);
					
					timer += Time.deltaTime;
					if (timer >= 3.0f) {
						Instantiate (Npc_all [temp], transform.position, transform.rotation);
						Destroy (gameObject);
					}
					
					break;
				case 1:
					// The roll is 1..999. Values 1..950 use the staged Npc_all pick, 951..990 pick
					// from Npc_helling, and 991..999 pick from Npc_hero unless heroing is set. The
					// odds are 950, 40 and 9 in 999.
					temp_or = Random.Range (1, 1000);				
					if (temp_or <= 950) {
						switch (Game.Fuben) {
						case 0:
							min = 0;
							max = 5;
							break;
						case 1:
							min = 0;
							max = 5;
							break;
						case 2:
							min = 0;
							max = 10;
							break;
						case 3:
							min = 5;
							max = 13;
							break;
						case 4:
							min = 5;
							max = 16;
							break;
						case 5:
							min = 10;
							max = 19;
							break;
						case 6:
							min = 10;
							max = 22;
							break;
						case 7:
							min = 15;
							max = 25;
							break;
						case 8:
							min = 15;
							max = 25;
							break;
						case 9:
							min = 15;
							max = 25;
							break;
						case 10:
							min = 15;
							max = 25;
							break;
						case 11:
							min = 15;
							max = 25;
							break;
						case 12:
							min = 15;
							max = 25;
							break;
						case 13:
							min = 15;
							max = 25;
							break;
						}
					
						temp = Random.Range (min, max);
						
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_all [temp], transform.position, transform.rotation);
							Destroy (gameObject);
						}					
					}					
					if ((temp_or > 950 && temp_or <= 990) || (temp_or > 990 && heroing == true)) {
						// Indices 0..5, so Npc_helling and Npc_hero each need at least six
						// entries.
						temp_helling = Random.Range (0, 6);
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_helling [temp_helling], transform.position, transform.rotation);
							Destroy (gameObject);
						}
					}
					if ((temp_or > 990) && heroing == false) {
						temp_hero = Random.Range (0, 6);
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_hero [temp_hero], transform.position, transform.rotation);
							Destroy (gameObject);
						}
					}
					break;
				}
			}
		
		// Maps 2..7 repeat the map 1 selection unchanged.
		if(Game.Map_Mun >= 2 && Game.Map_Mun <= 7)
			{
				switch (Game.Helling) {
				case 0:
					switch (Game.Fuben) {
					case 0:
						min = 0;
						max = 5;
						break;
					case 1:
						min = 0;
						max = 5;
						break;
					case 2:
						min = 0;
						max = 10;
						break;
					case 3:
						min = 5;
						max = 13;
						break;
					case 4:
						min = 5;
						max = 16;
						break;
					case 5:
						min = 10;
						max = 19;
						break;
					case 6:
						min = 10;
						max = 22;
						break;
					case 7:
						min = 15;
						max = 25;
						break;
					case 8:
						min = 15;
						max = 25;
						break;
					case 9:
						min = 15;
						max = 25;
						break;
					case 10:
						min = 15;
						max = 25;
						break;
					case 11:
						min = 15;
						max = 25;
						break;
					case 12:
						min = 15;
						max = 25;
						break;
					case 13:
						min = 15;
						max = 25;
						break;
					}
					
					temp = Random.Range (min, max);
					
					timer += Time.deltaTime;
					if (timer >= 3.0f) {
						Instantiate (Npc_all [temp], transform.position, transform.rotation);
						Destroy (gameObject);
					}
					
					break;
				case 1:
					temp_or = Random.Range (1, 1000);				
					if (temp_or <= 950) {
						switch (Game.Fuben) {
						case 0:
							min = 0;
							max = 5;
							break;
						case 1:
							min = 0;
							max = 5;
							break;
						case 2:
							min = 0;
							max = 10;
							break;
						case 3:
							min = 5;
							max = 13;
							break;
						case 4:
							min = 5;
							max = 16;
							break;
						case 5:
							min = 10;
							max = 19;
							break;
						case 6:
							min = 10;
							max = 22;
							break;
						case 7:
							min = 15;
							max = 25;
							break;
						case 8:
							min = 15;
							max = 25;
							break;
						case 9:
							min = 15;
							max = 25;
							break;
						case 10:
							min = 15;
							max = 25;
							break;
						case 11:
							min = 15;
							max = 25;
							break;
						case 12:
							min = 15;
							max = 25;
							break;
						case 13:
							min = 15;
							max = 25;
							break;
						}
					
						temp = Random.Range (min, max);
						
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_all [temp], transform.position, transform.rotation);
							Destroy (gameObject);
						}					
					}					
					if ((temp_or > 950 && temp_or <= 990) || (temp_or > 990 && heroing == true)) {
						temp_helling = Random.Range (0, 6);
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_helling [temp_helling], transform.position, transform.rotation);
							Destroy (gameObject);
						}
					}
					if ((temp_or > 990) && heroing == false) {
						temp_hero = Random.Range (0, 6);
						timer += Time.deltaTime;
						if (timer >= 3.0f) {
							Instantiate (Npc_hero [temp_hero], transform.position, transform.rotation);
							Destroy (gameObject);
						}
					}
					break;
				}
			}

		}
}
