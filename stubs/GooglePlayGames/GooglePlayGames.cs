// Stand-in for the Google Play Games types that the vendored Com.Google.Android.Gms files name:
// declarations only, as nothing calls them.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }

	public class GoogleApiClient { }

	public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
}
