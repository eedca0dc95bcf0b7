//Constants.cs
public static class Constants

{
    /// <summary>
    /// Leaderboard identifiers kept as compile-time constants so callers refer to a name instead of
    /// a literal.
    /// </summary>
    public const string leaderboard_highscore_leaderboard_classic = "CgkI85r1lMsYEAIQAQ";
    public const string leaderboard_highscore_leaderboard_quick = "CgkI85r1lMsYEAIQAg";
    public const string leaderboard_highscore_leaderboard_endless = "CgkI85r1lMsYEAIQAw";
}
