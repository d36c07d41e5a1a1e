using UnityEngine;

// mixage: 5 valcov s liniami ako SPIN_STRATEGY_DEFAULT, ale matica zo vsetkych 10 symbolov naraz;
// vyhry su vzacnejsie, preto vyssi nasobok (priemerna vyhra na spin vychadza ako pri DEFAULT)
public class SPIN_STRATEGY_OLD : MonoBehaviour
{
    private static float LOCAL_WIN_MULTIPLIER = 1.75f;

    public static void DEFAULT_WORLDS_start_spinning_proces2()
    {
        SPIN_STRATEGY_DEFAULT.start_spinning_proces(true, LOCAL_WIN_MULTIPLIER);
    }
}
