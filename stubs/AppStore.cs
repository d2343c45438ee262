// Stand-in for the game's in-app purchase class. Billing is not rebuilt: every field starts at
// zero, that is unpaid, and nothing in the game or the host raises them; only a test's own call may.
public class AppStore
{
    public static int Soul;
    public static float VIPtimer;
    public static bool VIP;
    public static bool buying;
    public static int FirstBuy;
}
