// Stand-in for the cross-promotion ad plugin's CrossAdsManager (an offerwall): shows nothing.
public class CrossAdsManager
{
    static CrossAdsManager sInstance;

    public static CrossAdsManager Instance
    {
        get
        {
            if (sInstance == null) sInstance = new CrossAdsManager();
            return sInstance;
        }
    }

    public void ShowOfferwall() { }
}
