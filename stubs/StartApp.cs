// A plain stand-in for the StartApp ad SDK: no ad is shown, and the requests are counted.
namespace StartApp;

public static class StartAppWrapper
{
    public static int requests;
    public static void loadAd() => requests++;
}
