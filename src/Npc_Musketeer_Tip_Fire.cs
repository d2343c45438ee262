/*
 * Clears the static flag YZ_Npc_Musketeer.Moving while a Warrior-tagged collider overlaps this
 * trigger, and sets it again on that collider's exit or on entering a Tip_Move trigger.
 */
using UnityEngine;

public class Npc_Musketeer_Tip_Fire : MonoBehaviour
{
	void Start ()
	{
		YZ_Npc_Musketeer.Moving = true;
	}


	/// <summary>
	/// Clearing the flag on every physics step halts the musketeer again if one Warrior's exit set
	/// the flag while another Warrior still overlaps.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Musketeer.Moving = false;
		}
	}
	
	
	
	
	
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Musketeer.Moving = true;
		}
		
		
	}
	
	
	
	
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Warrior" )
		{
			YZ_Npc_Musketeer.Moving = false;
		}
		if(other.tag == "Tip_Move" )
		{
			YZ_Npc_Musketeer.Moving = true;
		}
		
	}

}
