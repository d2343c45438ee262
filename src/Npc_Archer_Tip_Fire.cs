/*
 * Clears the static flag YZ_Npc_Archer.Moving while a Warrior-tagged collider overlaps this
 * trigger, and sets it again on that collider's exit or on entering a Tip_Move trigger.
 */
using UnityEngine;

public class Npc_Archer_Tip_Fire : MonoBehaviour {
	
	void Start ()
	{
		YZ_Npc_Archer.Moving = true;
		
	}


	/// <summary>
	/// Clearing the flag on every physics step halts the archer again if one Warrior's exit set the
	/// flag while another Warrior still overlaps.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Archer.Moving = false;
		}
	}




	
	
	
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Archer.Moving = true;
		}
		
		
	}





	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Archer.Moving = false;
		}
		if(other.tag == "Tip_Move" )
		{
			YZ_Npc_Archer.Moving = true;
		}
		
	}
	
}
