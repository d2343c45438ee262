/*
 * Clears the static flag YZ_SkeletonArcher.Moving while an Npc-tagged collider overlaps this
 * trigger, and sets it again on that collider's exit or on entering a Tip_Move trigger.
 */
using UnityEngine;

public class SkeletonArcher_Tip_Fire : MonoBehaviour {
	
	void Start ()
	{
		YZ_SkeletonArcher.Moving = true;
	}

	
	/// <summary>
	/// Clearing the flag on every physics step halts it again if one Npc's exit set the flag while
	/// another Npc still overlaps.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "Npc" )
		{
			YZ_SkeletonArcher.Moving = false;
		}
	}
	
	
	
	
	
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Npc" )
		{
			YZ_SkeletonArcher.Moving = true;
		}
		
		
	}
	
	
	
	
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Npc" )
		{
			YZ_SkeletonArcher.Moving = false;
		}
		if(other.tag == "Tip_Move" )
		{
			YZ_SkeletonArcher.Moving = true;
		}
		
	}
	
}
