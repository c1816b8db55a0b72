// Stand-in for the Heyzap ads SDK: shows no ad. It counts how often one was asked for.
public class HZInterstitialAd
{
    public static int shown;

    public static void show() { shown++; }
}
