/*
 * Closes an information panel on click. OnClick plays the panel's alpha and scale tweens in
 * reverse and clears UI_Information_look_keepup.keepup_on. It then restores the sprite of the
 * warrior selected by UI_Information_look.warrior_num, and the BY, HJ and CS effect sprites that
 * match that warrior's SLv. Update waits 0.1 s and then moves the panel to (1000, 0, 0), the same
 * place UI_Information.Start parks its panel. OnClick and Update share only on and timer, so a
 * second click during the wait replays the tweens but does not extend the delay, because timer is
 * not reset there.
 */
using UnityEngine;

public class UI_Close : MonoBehaviour
{
	/// <summary>
	/// Panel being closed; it must carry TweenAlpha and TweenScale components, since OnClick looks
	/// both up by type.
	/// </summary>
	public UIPanel UI;

	/// <summary>
	/// Seconds counted since the close started; it goes back to 0 only when the panel is moved.
	/// </summary>
	float timer;
	/// <summary>
	/// Set by OnClick and cleared by Update after the move; while it is false, Update does nothing.
	/// </summary>
	bool on = false;

	/// <summary>
	/// Indexed directly by UI_Information_look.warrior_num values 0 to 6, so it needs at least
	/// seven entries.
	/// </summary>
	public GameObject[] warrior_Animator;
	//特效辅助
	public GameObject BY_effect;
	/// <summary>
	/// HJ_effect, CS_effect and BY_effect are shown or hidden only through the alpha of their
	/// SpriteRenderer colour.
	/// </summary>
	public GameObject HJ_effect;
	public GameObject CS_effect;
	
	void Update()
	{
		if (on) {
						// The add sits inside the test, so time accrues on every frame while on is
						// set; at 60 fps (deltaTime ≈ 0.0167) the move fires around the sixth or
						// seventh frame.
						if ((timer += Time.deltaTime) >= 0.1f) {
								// The move waits until the reverse tweens have played for 0.1 s.
								UI.transform.position = new Vector3 (1000, 0, 0);
								on = false;
								timer = 0;
						}
				}
	}

	/// <summary>
	/// Starts the close; setting on is what lets Update finish it later.
	/// </summary>
	void OnClick()
	{
		on = true;
				// PlayReverse runs each tween back toward its start, so the panel fades and
				// shrinks during the 0.1 s wait.
				UI.GetComponent<TweenAlpha> ().PlayReverse ();
				UI.GetComponent<TweenScale> ().PlayReverse ();

		//更新面板
		UI_Information_look_keepup.keepup_on = false;

		//显示角色
		switch (UI_Information_look.warrior_num)
		{
		// Warrior 0 restores only its own sprite; the effect sprites keep their alpha, which
		// UI_Information.OnClick sets to 0.
		case 0:
			warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			break;
		// Cases 1 to 6 share one pattern: show warrior_Animator[n], then choose the effects from
		// that warrior's own static SLv.
		case 1:
			warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			// SLv 1 shows no effect, 2 shows BY only, 3 shows HJ only, and 4 shows HJ and CS; any
			// other SLv leaves all three as they were.
			switch (Warrior_DevilMaid.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    // Level 4 keeps HJ visible and adds CS, while BY stays hidden.
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
					break;
			}
			break;
		// Same effect table as case 1, driven by Warrior_DragonLady.SLv.
		case 2:
			warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			switch (Warrior_DragonLady.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
					break;
			}
			break;
		// Same table, driven by Warrior_DarkSwordsman.SLv.
		case 3:
			warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			switch (Warrior_DarkSwordsman.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
				break;
			}
			break;
		// Same table, driven by Warrior_Baphomet.SLv.
		case 4:
			warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			switch (Warrior_Baphomet.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
					break;
			}
			break;
		// Same table, driven by Warrior_Dullahan.SLv.
		case 5:
			warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			switch (Warrior_Dullahan.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
					break;
			}
			break;
		// Last slot; a warrior_num above 6 matches no case, so only the tweens and the timed move
		// happen.
		case 6:
			warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			switch (Warrior_LionKing.SLv)
			{
			    case 1:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 2:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 3:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
					break;
			    case 4:
			    	BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			    	HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			    	CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
					break;
			}
			break;
		}
	}
}
