/*
 * Tracks which of five NPC slots is targeted (Pointer) and which slot a second hit lands on
 * (tag2_Hit). Slot index i corresponds to Pointer_(i+1).HaveNpc, and 5 means no slot. Each Update
 * moves the marker onto Npc_Csys[Pointer], parks Pointer at 5 and hides the marker when every slot
 * is empty, picks the first occupied slot once an NPC appears again, and then derives tag2_Hit
 * from Pointer. UI_Skill_1 reads Pointer to disable itself at 5 and to place hit effects.
 */
using UnityEngine;

public class UI_Pointer_playing : MonoBehaviour
{
    public static int Pointer;
    public static int tag2_Hit;
    public static int tag3_Hit;

    public GameObject Pointer_effect;
    public GameObject Pointer_effect_color;

    /// <summary>
    /// Set when all slots empty out. It makes the first frame with any NPC choose a new Pointer,
    /// and Pointer is not re-chosen otherwise.
    /// </summary>
    bool PointerReturn;

    public GameObject[] Npc_Csys;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Pointer can be 5, so Npc_Csys needs six entries; index 5 is where the marker rests while
        // no NPC is present.
        Pointer_effect.transform.position = Npc_Csys[Pointer].transform.position;



        if (Pointer_1.HaveNpc == false && Pointer_2.HaveNpc == false && Pointer_3.HaveNpc == false && Pointer_4.HaveNpc == false && Pointer_5.HaveNpc == false)
        {
            Pointer_effect_color.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            Pointer = 5;
            PointerReturn = true;
        }
        if (PointerReturn)
        {
            if (Pointer_1.HaveNpc == true || Pointer_2.HaveNpc == true || Pointer_3.HaveNpc == true || Pointer_4.HaveNpc == true || Pointer_5.HaveNpc == true)
            {
                Pointer_effect_color.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                // Scans up from slot 0 past empty slots. For example, with only Pointer_3
                // occupied: 0 moves to 1 because Pointer_1 is empty, 1 moves to 2 because
                // Pointer_2 is empty, and the scan stops at 2.
                Pointer = 0;
                if (Pointer == 0 && Pointer_1.HaveNpc == false)
                {
                    Pointer = 1;
                }
                if (Pointer == 1 && Pointer_2.HaveNpc == false)
                {
                    Pointer = 2;
                }
                if (Pointer == 2 && Pointer_3.HaveNpc == false)
                {
                    Pointer = 3;
                }
                if (Pointer == 3 && Pointer_4.HaveNpc == false)
                {
                    Pointer = 4;
                }
                if (Pointer == 4 && Pointer_5.HaveNpc == false)
                {
                    Pointer = 0;
                }
                PointerReturn = false;
            }
        }

        // tag2_Hit is the next occupied slot after Pointer. It is recomputed every frame while it
        // differs from Pointer.
        if (Pointer != 4 && tag2_Hit != Pointer)
        {
            // Example: Pointer 1 with Pointer_2 empty and Pointer_4 occupied gives 2, then 3, and
            // stops. The later steps wrap through 0 and stop before landing on Pointer itself.
            tag2_Hit = Pointer+1;
            if (tag2_Hit == 1 && Pointer_2.HaveNpc == false)
            {
                tag2_Hit = 2;
            }
            if (tag2_Hit == 2 && Pointer_3.HaveNpc == false)
            {
                tag2_Hit = 3;
            }
            if (tag2_Hit == 3 && Pointer_4.HaveNpc == false)
            {
                tag2_Hit = 4;
            }
            if (tag2_Hit == 4 && Pointer_5.HaveNpc == false)
            {
                tag2_Hit = 0;
            }
            if (tag2_Hit == 0 && Pointer != 0 && Pointer_1.HaveNpc == false)
            {
                tag2_Hit = 1;
            }
            if (tag2_Hit == 1 && Pointer != 1 && Pointer_2.HaveNpc == false)
            {
                tag2_Hit = 2;
            }
            if (tag2_Hit == 2 && Pointer != 2 && Pointer_3.HaveNpc == false)
            {
                tag2_Hit = 3;
            }
        }
        // From the last slot the search restarts at 0. Arriving back at 4 means no other slot
        // holds an NPC.
        if (Pointer == 4 && tag2_Hit != Pointer)
        {
            tag2_Hit = 0;
            if (tag2_Hit == 0 && Pointer_1.HaveNpc == false)
            {
                tag2_Hit = 1;
            }
            if (tag2_Hit == 1 && Pointer_2.HaveNpc == false)
            {
                tag2_Hit = 2;
            }
            if (tag2_Hit == 2 && Pointer_3.HaveNpc == false)
            {
                tag2_Hit = 3;
            }
            if (tag2_Hit == 3 && Pointer_4.HaveNpc == false)
            {
                tag2_Hit = 4;
            }
        }
        // 5 marks that there is no second target. Because 5 differs from any real Pointer, the
        // search runs again on the next frame.
        if (tag2_Hit == Pointer || (Pointer_1.HaveNpc == false && Pointer_2.HaveNpc == false && Pointer_3.HaveNpc == false && Pointer_4.HaveNpc == false && Pointer_5.HaveNpc == false))
        {
            tag2_Hit = 5;
        }

    }

}
