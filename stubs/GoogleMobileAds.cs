// Stand-in for the ad plug-in's AdSize and AdRequest: no ad service is run, and nothing calls
// their members.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
