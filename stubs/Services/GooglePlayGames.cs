// Stand-in for the Google Play Games sign-in plugin: records that sign-in was started.
public static class GooglePlayGamesApi
{
    public static int activateCount { get; private set; }

    public static void Activate()
    {
        activateCount++;
    }
}
