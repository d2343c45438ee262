/*
 * Advances UI_Pointer_playing.Pointer from 2 to 3 while HaveNpc is false; clicking with HaveNpc
 * true restores 2.
 */
using UnityEngine;

public class Pointer_3 : MonoBehaviour {
	// 鼠标在NPC上 立刻为1
	public static bool HaveNpc = false;

	void Update () {
		if (!HaveNpc) {
			if (UI_Pointer_playing.Pointer == 2) {
				UI_Pointer_playing.Pointer = 3;
			}
		}
	}
	void OnMouseDown() {
		if (HaveNpc) {
			UI_Pointer_playing.Pointer = 2;
		}
	}
	
	/// <summary>
	/// HaveNpc is static, so every instance of this class shares it; it changes only on Npc or
	/// NpcFalse triggers.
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
