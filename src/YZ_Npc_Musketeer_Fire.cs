/*
 * Flies left at 10 units per second; on hitting a Warrior it writes the shared musketeer Attack
 * with 30 crit and 70 hit odds to Game, spawns baozha and removes itself.
 */
using UnityEngine;

public class YZ_Npc_Musketeer_Fire : MonoBehaviour
{
	
	public GameObject baozha;
	
	void Update () 
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.right * -10;
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Warrior")
		{
			Game.Npc_Attack_temp = YZ_Npc_Musketeer.Attack;
			Game.Npc_Crit = 30;
			Game.Npc_Hitrate = 70;
			
			Instantiate(baozha, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
