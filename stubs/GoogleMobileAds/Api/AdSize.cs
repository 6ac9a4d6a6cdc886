// Stand-in for the ad SDK's AdSize type, which src/GoogleMobileAds names: a plain size, no ad.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public int Width { get; private set; }
		public int Height { get; private set; }

		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}
	}
}
