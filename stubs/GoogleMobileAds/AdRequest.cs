// Stand-in for the ads plugin's AdRequest: a request for an ad, made by its Builder.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}
}
