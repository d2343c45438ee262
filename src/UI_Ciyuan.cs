/*
 * Drives a results panel from static fields on Game. Each frame it shows a win count, a loss
 * count, a win percentage, a countdown and a reward preview. Update first copies those values into
 * its labels. Then, if Game.CY_timer has reached zero or below while Game.CY_firing is false, it
 * restarts the timer at 1800 and rolls a new reward type into Game.CY_WPtemp and a quantity into
 * Game.CY_MUNtemp. A switch on the reward type then writes the reward text into label_jiangli and
 * makes one WP_icon sprite opaque while hiding the others in indices 1 to 25. The rolled values
 * are stored on Game rather than in this component, so they persist between frames and between
 * rolls.
 */
using UnityEngine;


/// <summary>
/// Unity component whose public label and sprite fields must be assigned in the inspector before it
/// runs. Update dereferences all of them every frame without null checks, so an unassigned field
/// throws a NullReferenceException on the first frame.
/// </summary>
public class UI_Ciyuan : MonoBehaviour {
	
	/// <summary>
	/// Receives Game.CY_winner converted to text each frame.
	/// </summary>
	public UILabel label_winner ;
	/// <summary>
	/// Receives Game.CY_loser converted to text each frame.
	/// </summary>
	public UILabel label_loser ;
	/// <summary>
	/// Receives the share of wins among all results, as a number times 100 with a "%" appended. It
	/// is not rounded, so values like 66.66667% can appear.
	/// </summary>
	public UILabel label_sl  ;

	/// <summary>
	/// Receives Game.CY_timer formatted as two zero-padded fields separated by a colon. The first
	/// field is the whole sixties and the second is the remainder.
	/// </summary>
	public UILabel label_cy_timer ;
	/// <summary>
	/// Receives Game.WP_hell converted to text each frame. Nothing else in this class reads or
	/// writes that value.
	/// </summary>
	public UILabel label_shishi ;
	
	/// <summary>
	/// Receives the reward name from the active switch case, followed by " ×" and the rolled
	/// quantity.
	/// </summary>
	public UILabel label_jiangli ;
	/// <summary>
	/// Scratch field holding the raw 0 to 9998 roll used to pick a quantity tier. Only the reset
	/// block reads it, and its value is meaningless outside that block.
	/// </summary>
	int MUNtemp ;

	/// <summary>
	/// Reward sprites indexed by reward type. The switch writes indices 1 through 25 and never
	/// touches index 0, so the array must hold at least 26 elements or the first matching case
	/// throws IndexOutOfRangeException. Element 0 keeps whatever colour it had in the inspector.
	/// </summary>
	public UISprite[] WP_icon ;
	
	/// <summary>
	/// Left empty: every label and sprite is set from Update, so nothing needs initialising here.
	/// </summary>
	void Start () {
	
	}

	/// <summary>
	/// Runs once per frame. It rewrites all labels, possibly rolls a new reward, then re-applies
	/// the reward text and sprite alphas even when nothing has changed since the last frame.
	/// </summary>
	void Update () {

		// Concatenating with an empty string converts the value to text; the same idiom is used
		// for the loser and WP_hell labels.
		label_winner.text = Game.CY_winner + "" ;
		label_loser.text = Game.CY_loser + "" ;
		// The cast makes the division floating point, so it does not truncate to 0 or 1. For
		// example, 3 winners and 1 loser give 3 / 4f = 0.75, times 100 shows "75%". With 1 winner
		// and 2 losers it shows "33.33333%".
		label_sl.text = Game.CY_winner / ( float ) ( Game.CY_winner + Game.CY_loser ) * 100  + "%" ;
		// Both fields are clamped to 0..59 before the int cast, so a negative timer shows "00:00"
		// and anything at 3600 or above shows 59 in the first field. For example, 1800 gives
		// 1800/60 = 30 and 1800%60 = 0, displayed "30:00". A value of 125 gives 2 and 5, displayed
		// "02:05".
		label_cy_timer.text = ((int)Mathf.Clamp( Game.CY_timer / 60 , 0 , 59 )).ToString("00")  + ":" + ((int)Mathf.Clamp ( Game.CY_timer % 60 , 0 , 59 )).ToString("00") ;
		// Shown as-is with no formatting.
		label_shishi.text = Game.WP_hell + "" ;


		// A new reward is rolled only when the countdown has expired and Game.CY_firing is false.
		// While CY_firing stays true, the timer can sit at or below zero and no roll happens.
		// Because the labels above were already written this frame, the countdown shows the
		// expired value for one frame before the reset appears.
		if( Game.CY_timer <= 0 && ! Game.CY_firing )
        {
            // Setting the timer back above zero makes the condition false on the next frame, so
            // each expiry produces exactly one roll.
            Game.CY_timer = 1800;
            // Unity's integer Random.Range excludes its upper bound, so this yields 1 to 25. That
            // matches the case labels of the switch below exactly.
            Game.CY_WPtemp = Random.Range(1, 26);

            // Integer Random.Range excludes 9999, so the roll is one of the 9999 values 0 to 9998.
            // The five following tests split that range into disjoint tiers, so exactly one of
            // them assigns Game.CY_MUNtemp.
            MUNtemp = Random.Range(0, 9999);
            // Rolls 0 through 8000, which is 8001 of the 9999 values (about 80%), give a quantity
            // of 1.
            if (MUNtemp <= 8000)
            {
                Game.CY_MUNtemp = 1;
            }
            // Rolls 8001 through 9000, which is 1000 values (about 10%), give a quantity of 2. The
            // lower bound repeats the previous test's upper bound so the tiers cannot overlap.
            if (MUNtemp > 8000 && MUNtemp <= 9000)
            {
                Game.CY_MUNtemp = 2;
            }
            // Rolls 9001 through 9700, which is 700 values (about 7%), give a quantity of 3.
            if (MUNtemp > 9000 && MUNtemp <= 9700)
            {
                Game.CY_MUNtemp = 3;
            }
            // Rolls 9701 through 9900, which is 200 values (about 2%), give a quantity of 4.
            if (MUNtemp > 9700 && MUNtemp <= 9900)
            {
                Game.CY_MUNtemp = 4;
            }
            // Rolls 9901 through 9998, which is 98 values (just under 1%), give a quantity of 5. A
            // roll of 9999 would also land here, but the exclusive upper bound of Random.Range
            // means it never occurs.
            if (MUNtemp > 9900)
            {
                Game.CY_MUNtemp = 5;
            }
        }


		// Runs every frame, not just after a roll, so the panel always reflects the current
		// Game.CY_WPtemp and Game.CY_MUNtemp. If the value is outside 1..25 no case matches, and
		// the label and sprites keep whatever they showed last. Each case follows one pattern:
		// name plus " ×" plus quantity, WP_icon at the case number gets alpha 1, and every other
		// index from 1 to 25 gets alpha 0.
		switch ( Game.CY_WPtemp )
        {
            // Reward type 1: WP_icon[1] becomes opaque and indices 2 to 25 are hidden. With a
            // quantity of 1 the label ends in " ×1".
            case 1:
			label_jiangli.text =  "转生之魂" + " ×" + Game.CY_MUNtemp ;
			// Colour stays white so the sprite's own colours show unchanged; only the fourth
			// component, alpha, switches between 1 (visible) and 0 (hidden).
			WP_icon[1].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 2: WP_icon[2] becomes opaque while 1 and 3 to 25 are set to alpha 0.
            // Writing every index each frame hides whichever icon a previous roll had shown.
            case 2:
			label_jiangli.text =  "史诗碎片" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 3: WP_icon[3] is the only visible icon among 1 to 25. A quantity of 3
            // from the 9001..9700 tier makes the label end in " ×3".
            case 3:
			label_jiangli.text =  "炽热之血" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 4: WP_icon[4] is shown and the rest of 1 to 25 are hidden. The label
            // text combines the name string with the current Game.CY_MUNtemp.
            case 4:
			label_jiangli.text =  "亡灵护甲" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 5: WP_icon[5] is shown. Because the label reads Game.CY_MUNtemp every
            // frame, a later change to that field updates the text even without a new roll.
            case 5:
			label_jiangli.text =  "攻击之印" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 6: WP_icon[6] is shown and indices 1 to 5 and 7 to 25 are hidden.
            case 6:
			label_jiangli.text =  "小蓝晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 7: WP_icon[7] is shown. For example, with Game.CY_MUNtemp at 2 the label
            // becomes the name followed by " ×2".
            case 7:
			label_jiangli.text =  "小金晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 8: WP_icon[8] is shown and the other indices from 1 to 25 are set to
            // alpha 0.
            case 8:
			label_jiangli.text =  "小黑晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 9: WP_icon[9] is shown. Index 0 of WP_icon is left untouched here as in
            // every case.
            case 9:
			label_jiangli.text =  "小红晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 10: WP_icon[10] is shown and all other indices from 1 to 25 are hidden.
            case 10:
			label_jiangli.text =  "小绿晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 11: WP_icon[11] is shown. The case number and the sprite index are
            // always equal, so the inspector order of WP_icon must follow the reward-type
            // numbering.
            case 11:
			label_jiangli.text =  "小灰晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 12: WP_icon[12] is shown and the rest of 1 to 25 are hidden.
            case 12:
			label_jiangli.text =  "大蓝晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 13: WP_icon[13] is shown. A quantity of 5, from the rarest tier, gives a
            // label ending in " ×5".
            case 13:
			label_jiangli.text =  "大金晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 14: WP_icon[14] is shown and every other icon in 1 to 25 gets alpha 0.
            case 14:
			label_jiangli.text =  "大黑晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 15: WP_icon[15] is shown; the label pairs this case's name with the
            // rolled quantity.
            case 15:
			label_jiangli.text =  "大红晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 16: WP_icon[16] is shown and the remaining indices from 1 to 25 are
            // hidden.
            case 16:
			label_jiangli.text =  "大绿晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 17: WP_icon[17] is shown. Each of the 25 types has the same 1-in-25
            // chance from the roll, independent of the quantity tier.
            case 17:
			label_jiangli.text =  "大灰晶石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 18: WP_icon[18] is shown and the other 24 icons in 1 to 25 are hidden.
            case 18:
			label_jiangli.text =  "纯洁宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 19: WP_icon[19] is shown; all other indices from 1 to 25 get alpha 0.
            case 19:
			label_jiangli.text =  "灿烂宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 20: WP_icon[20] is shown and the rest are hidden, following the same
            // pattern as the cases before it.
            case 20:
			label_jiangli.text =  "混沌宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 21: WP_icon[21] is shown and indices 1 to 20 and 22 to 25 are hidden.
            case 21:
			label_jiangli.text =  "深红宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 22: WP_icon[22] is shown while every other index from 1 to 25 is set
            // transparent.
            case 22:
			label_jiangli.text =  "翠绿宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 23: WP_icon[23] is shown and the others in 1 to 25 are hidden.
            case 23:
			label_jiangli.text =  "深空宝石" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 24: WP_icon[24] is shown and the rest of 1 to 25 are hidden. For
            // example, a quantity of 4 from the 9701..9900 tier makes the label end in " ×4".
            case 24:
			label_jiangli.text =  "小经验卡" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 1  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 0  ) ;
            break;
            // Reward type 25, the highest value the roll can produce: WP_icon[25] is shown and
            // indices 1 to 24 are hidden. Adding a 26th type would need a wider Random.Range, a
            // new case here, and a longer WP_icon array.
            case 25:
			label_jiangli.text =  "大经验卡" + " ×" + Game.CY_MUNtemp ;
			WP_icon[1].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[2].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[3].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[4].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[5].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[6].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[7].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[8].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[9].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[10].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[11].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[12].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[13].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[14].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[15].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[16].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[17].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[18].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[19].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[20].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[21].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[22].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[23].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[24].color = new Color( 1 , 1 , 1 , 0  ) ;
			WP_icon[25].color = new Color( 1 , 1 , 1 , 1  ) ;
            break;

        }
		
	}





}
