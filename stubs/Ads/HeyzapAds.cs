// Stand-in for the Heyzap ads SDK: no ad service is here. It keeps what it was started with.
public class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    public static string publisherId;
    public static int options;

    public static void start(string publisherId, int options)
    {
        HeyzapAds.publisherId = publisherId;
        HeyzapAds.options = options;
    }
}
