// Stand-in for the game's in-app purchase class. Billing is not rebuilt: VIPtimer, VIP, buying and
// FirstBuy start at zero, that is unpaid, and nothing in the game or the host raises them; only a
// test's own call may. Soul is the soul balance that play raises and spends, kept in PlayerPrefs
// with the saved game.
using UnityEngine;

public class AppStore
{
    public static int Soul
    {
        get { return PlayerPrefs.GetInt("Soul"); }
        set { PlayerPrefs.SetInt("Soul", value); }
    }
    public static float VIPtimer;
    public static bool VIP;
    public static bool buying;
    public static int FirstBuy;
}
