/*
 * Flies right at 10 units per second; on hitting an Npc it writes the shared archer Attack with 30
 * crit and 70 hit odds to Game.Warrior_*, spawns baozha and removes itself.
 */
using UnityEngine;

public class YZ_SkeletonArcher_Fire : MonoBehaviour
{

	public GameObject baozha;

	void Update () 
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.right * 10;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Npc")
		{
			Game.Warrior_Attack_temp = YZ_SkeletonArcher.Attack;
			Game.Warrior_Crit = 30;
			Game.Warrior_Hitrate = 70;
			
			Instantiate(baozha, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
