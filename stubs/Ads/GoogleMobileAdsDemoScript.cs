// Stand-in for the Google Mobile Ads interstitial script: shows no ad. It counts how often one was
// requested and shown.
public class GoogleMobileAdsDemoScript
{
    public static int requested, shown;

    public static void RequestInterstitial() { requested++; }

    public static void ShowInterstitial() { shown++; }
}
