// Stand-ins for Google Play Games services and Google Mobile Ads types that the interfaces in src/
// name. Nothing in the game calls them: they are empty, so that those interfaces compile.
using System;

namespace Com.Google.Android.Gms.Common.Api
{

	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}

}

namespace Com.Google.Android.Gms.Games.Stats
{

	public class Stats_LoadPlayerStatsResultObject
	{
	}

}

namespace GoogleMobileAds.Api
{

	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

}
