// Stand-in for the ad SDK's AdRequest type, which src/GoogleMobileAds names: an empty request; no
// ad is loaded or shown.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
