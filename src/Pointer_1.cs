/*
 * Moves UI_Pointer_playing.Pointer from 0 to 1 on any frame HaveNpc is false; clicking while
 * HaveNpc is true sets it back to 0.
 */
using UnityEngine;

public class Pointer_1 : MonoBehaviour {
	// 鼠标在NPC上 立刻为1
	public static bool HaveNpc = false;

	void Update () {
		if (!HaveNpc) {
			if (UI_Pointer_playing.Pointer == 0) {
				UI_Pointer_playing.Pointer = 1;
			}
		}
	}
	void OnMouseDown() {
		if (HaveNpc) {
			UI_Pointer_playing.Pointer = 0;
		}
	}

	/// <summary>
	/// Other tags leave HaveNpc as it was.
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
