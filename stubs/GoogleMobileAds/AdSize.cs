// Stand-in for the ads plugin's AdSize: a banner's size, which the banner client takes.
namespace GoogleMobileAds.Api {
	public class AdSize {
	}
}
