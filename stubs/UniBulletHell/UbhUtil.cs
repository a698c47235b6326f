// Small working stand-in for the UniBulletHell utilities: a wait in game time for coroutines.
public static class UbhUtil
{
    public static UnityEngine.WaitForSeconds WaitForSeconds(float waitTime) => new UnityEngine.WaitForSeconds(waitTime);
}
