/*
 * Each frame, sets the shared HaveWarrior flag from the static Battle and Dead fields of six
 * warrior classes. The checks run in a fixed order and each one overwrites the last. When several
 * warriors have Battle == 1, the last one checked decides the flag (Warrior_LionKing over
 * Warrior_Dullahan, and so on). When none has Battle == 1, the flag keeps its previous value.
 */
using UnityEngine;

public class WARRIOR_Csys : MonoBehaviour {
    void Update()
    {
        // A Dead value other than 0 or 1 leaves the flag as an earlier check set it.
        if (Warrior_DevilMaid.Battle == 1)
        {
            if (Warrior_DevilMaid.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_DevilMaid.Dead == 1)
            {
                HaveWarrior = false;
            }
        }

        if (Warrior_DragonLady.Battle == 1)
        {
            if (Warrior_DragonLady.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_DragonLady.Dead == 1)
            {
                HaveWarrior = false;
            }
        }

        if (Warrior_DarkSwordsman.Battle == 1)
        {
            if (Warrior_DarkSwordsman.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_DarkSwordsman.Dead == 1)
            {
                HaveWarrior = false;
            }
        }

        if (Warrior_Baphomet.Battle == 1)
        {
            if (Warrior_Baphomet.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_Baphomet.Dead == 1)
            {
                HaveWarrior = false;
            }
        }

        if (Warrior_Dullahan.Battle == 1)
        {
            if (Warrior_Dullahan.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_Dullahan.Dead == 1)
            {
                HaveWarrior = false;
            }
        }

        if (Warrior_LionKing.Battle == 1)
        {
            if (Warrior_LionKing.Dead == 0)
            {
                HaveWarrior = true;
            }
            if (Warrior_LionKing.Dead == 1)
            {
                HaveWarrior = false;
            }
        }
    }
    /// <summary>
    /// Static, so other classes read it without an instance. It starts false and becomes true only
    /// after a warrior with Battle == 1 and Dead == 0 is seen.
    /// </summary>
    public static bool HaveWarrior = false;
}
