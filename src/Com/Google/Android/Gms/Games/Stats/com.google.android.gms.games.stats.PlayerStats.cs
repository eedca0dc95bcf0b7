using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	///  <para>A representation of stats for a player.  </para>
	/// </summary>
	public interface PlayerStats
	{
		/// <summary>
		/// Probabilities, percentiles, lengths and spend figures are floats. Counts of sessions,
		/// purchases and days are ints.
		/// </summary>
		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
		float getSpendProbability();
		float getHighSpenderProbability();
		float getTotalSpendNext28Days();
	}
	/// <summary>
	///  <para>An interface for accessing player stats.  </para>
	/// </summary>
	public interface Stats
	{
		/// <summary>
		/// The stats are not returned directly. They come back through the PendingResult, along
		/// with the call's Status.
		/// </summary>
		global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	/// <summary>
	/// The load result: a Status inherited from Result, plus the player's stats.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult
		: global::Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
