/*
 * Wraps UI_Pointer_playing.Pointer from 4 back to 0 while HaveNpc is false, closing the cycle
 * Pointer_1 to Pointer_4 advance; a click with HaveNpc true restores 4.
 */
using UnityEngine;

public class Pointer_5 : MonoBehaviour {
	// 鼠标在NPC上 立刻为1
	public static bool HaveNpc = false;

	void Update () {
		if (!HaveNpc) {
			if (UI_Pointer_playing.Pointer == 4) {
				UI_Pointer_playing.Pointer = 0;
			}
		}
	}
	void OnMouseDown() {
		if (HaveNpc) {
			UI_Pointer_playing.Pointer = 4;
		}
	}
	
	/// <summary>
	/// Npc sets HaveNpc, NpcFalse clears it, and other tags leave it.
	/// </summary>
	void OnTriggerStay2D (Collider2D other)
	{
		if (other.tag == "Npc") {
			HaveNpc = true;
		}
		if (other.tag == "NpcFalse") {
			HaveNpc = false;
		}
	}
}
