/*
 * Flies toward negative x at 10 units per second. On touching a Warrior it writes the archers'
 * shared Attack, crit 30 and hitrate 70 into Game, then explodes and destroys itself.
 */
using UnityEngine;

public class YZ_Npc_Archer_Fire : MonoBehaviour {
	public GameObject       baozha;
	void Update () {
		GetComponent<Rigidbody2D>().velocity = Vector2.right*(-10);
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Warrior") {
			Game.Npc_Attack_temp = YZ_Npc_Archer.Attack;
			Game.Npc_Crit=30;
			Game.Npc_Hitrate=70;
			Instantiate(baozha,transform.position,transform.rotation);
			Destroy(this.gameObject);
		}
	}
}
