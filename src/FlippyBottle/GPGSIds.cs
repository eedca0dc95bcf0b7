/*
 * Google Play Games Services identifiers, stored as compile-time string constants, one per
 * leaderboard or achievement. Each name has a leaderboard_ or achievement_ prefix followed by the
 * entry's name. The class has no state or behaviour and only gives readable names to opaque id
 * strings. Because the fields are const, their values are copied into each calling assembly at
 * compile time, so a changed value reaches another assembly only when that assembly is rebuilt.
 */
namespace FlippyBottle
{
	/// <summary>
	/// Static, so it cannot be instantiated; read a value as GPGSIds.name.
	/// </summary>
	public static class GPGSIds
	{
		/// <summary>
		/// Entries follow no sorted order, so find one by name rather than by position; adding or
		/// moving a line changes no other value.
		/// </summary>
		public const string leaderboard_challenge_leaders = "CgkI3tKnh7YQEAIQHw";
		public const string leaderboard_level_ranking = "CgkI3tKnh7YQEAIQJw";
		/// <summary>
		/// Several modes named in the GameModes enum, such as Shoot, Stack and Voice, each have
		/// three achievements: apprentice, expert and master, each a separate constant.
		/// </summary>
		public const string achievement_shoot_master = "CgkI3tKnh7YQEAIQjQE";
		/// <summary>
		/// Some modes have several leaderboard constants; zen has zen_leaders, zen_leaderboard and
		/// zen_ranking, three distinct ids, so pick the exact one by name.
		/// </summary>
		public const string leaderboard_zen_leaders = "CgkI3tKnh7YQEAIQFw";
		public const string leaderboard_stack_ranking = "CgkI3tKnh7YQEAIQOA";
		public const string achievement_stack_em_up = "CgkI3tKnh7YQEAIQhgE";
		public const string leaderboard_inferno_leaderboard = "CgkI3tKnh7YQEAIQJg";
		public const string achievement_fidget_master = "CgkI3tKnh7YQEAIQfQ";
		public const string achievement_free_master = "CgkI3tKnh7YQEAIQWQ";
		public const string leaderboard_lava_ranking = "CgkI3tKnh7YQEAIQNQ";
		/// <summary>
		/// Leaderboards spell this mode cap_level, while the achievements spell it caplevel, so a
		/// search on one spelling misses the other.
		/// </summary>
		public const string leaderboard_cap_level_leaderboard = "CgkI3tKnh7YQEAIQDQ";
		/// <summary>
		/// Achievements are not all tied to a mode; this one and others such as
		/// master_of_perseverance and bottle_collector stand alone.
		/// </summary>
		public const string achievement_bulls_eye_flipper = "CgkI3tKnh7YQEAIQEA";
		public const string achievement_city_apprentice = "CgkI3tKnh7YQEAIQZw";
		public const string achievement_marker_master = "CgkI3tKnh7YQEAIQbQ";
		public const string achievement_lava_apprentice = "CgkI3tKnh7YQEAIQdw";
		/// <summary>
		/// The flip_in_one achievements form their own family, from double up to decuple, separate
		/// from any single mode.
		/// </summary>
		public const string achievement_septuple_flip_in_one = "CgkI3tKnh7YQEAIQQg";
		public const string achievement_drone_apprentice = "CgkI3tKnh7YQEAIQbw";
		/// <summary>
		/// The reach_level achievements form a family with thresholds in their names: 100, 500,
		/// 1000, 2500 and 5000.
		/// </summary>
		public const string achievement_reach_level_1000 = "CgkI3tKnh7YQEAIQAw";
		/// <summary>
		/// Leaderboards for this mode use the name free_range, while its achievements use only
		/// free, as in achievement_free_master.
		/// </summary>
		public const string leaderboard_free_range_leaders = "CgkI3tKnh7YQEAIQGg";
		public const string achievement_double_flip_in_one = "CgkI3tKnh7YQEAIQXg";
		public const string achievement_marker_flipper = "CgkI3tKnh7YQEAIQbg";
		/// <summary>
		/// Inferno has both inferno_leaderboard and inferno_ranking; as with the other paired
		/// names, they are different ids.
		/// </summary>
		public const string leaderboard_inferno_ranking = "CgkI3tKnh7YQEAIQNw";
		public const string achievement_master_of_perseverance = "CgkI3tKnh7YQEAIQEQ";
		public const string achievement_stack_apprentice = "CgkI3tKnh7YQEAIQgwE";
		public const string achievement_decuple_flip_in_one = "CgkI3tKnh7YQEAIQTg";
		public const string achievement_the_challenger = "CgkI3tKnh7YQEAIQZg";
		public const string achievement_tower_apprentice = "CgkI3tKnh7YQEAIQXw";
		public const string achievement_endless_flipper = "CgkI3tKnh7YQEAIQRg";
		public const string achievement_flip_master = "CgkI3tKnh7YQEAIQPg";
		public const string achievement_free_flipper = "CgkI3tKnh7YQEAIQWg";
		public const string achievement_inferno_apprentice = "CgkI3tKnh7YQEAIQfw";
		public const string leaderboard_table_leaders = "CgkI3tKnh7YQEAIQIw";
		public const string leaderboard_space_level_leaders = "CgkI3tKnh7YQEAIQHA";
		public const string achievement_quadruple_flip_in_one = "CgkI3tKnh7YQEAIQUg";
		public const string leaderboard_challenge_ranking = "CgkI3tKnh7YQEAIQMA";
		public const string achievement_bring_down_that_tower = "CgkI3tKnh7YQEAIQYg";
		public const string achievement_table_master = "CgkI3tKnh7YQEAIQdQ";
		/// <summary>
		/// Endless has three leaderboard constants: endless_leaderboard here, plus endless_leaders
		/// and endless_ranking.
		/// </summary>
		public const string leaderboard_endless_leaderboard = "CgkI3tKnh7YQEAIQBw";
		public const string achievement_reach_level_500 = "CgkI3tKnh7YQEAIQAg";
		public const string achievement_space_master = "CgkI3tKnh7YQEAIQUQ";
		public const string achievement_endless_expert = "CgkI3tKnh7YQEAIQRA";
		public const string achievement_caplevel_master = "CgkI3tKnh7YQEAIQXQ";
		public const string achievement_impossible_apprentice = "CgkI3tKnh7YQEAIQRw";
		public const string leaderboard_impossible_ranking = "CgkI3tKnh7YQEAIQKQ";
		public const string achievement_impossible_expert = "CgkI3tKnh7YQEAIQSA";
		public const string achievement_zen_master = "CgkI3tKnh7YQEAIQTQ";
		public const string leaderboard_drone_leaders = "CgkI3tKnh7YQEAIQIg";
		public const string achievement_drone_master = "CgkI3tKnh7YQEAIQcQ";
		public const string achievement_free_expert = "CgkI3tKnh7YQEAIQWA";
		public const string leaderboard_marker_ranking = "CgkI3tKnh7YQEAIQMg";
		public const string achievement_challenge_expert = "CgkI3tKnh7YQEAIQZA";
		/// <summary>
		/// Space level and plain space entries are separate: space_leaderboard,
		/// space_level_leaderboard, space_level_leaders, space_leaders and space_ranking are five
		/// distinct ids.
		/// </summary>
		public const string leaderboard_space_leaderboard = "CgkI3tKnh7YQEAIQCg";
		public const string leaderboard_city_ranking = "CgkI3tKnh7YQEAIQMQ";
		public const string achievement_shoot_apprentice = "CgkI3tKnh7YQEAIQiwE";
		public const string leaderboard_fidget_ranking = "CgkI3tKnh7YQEAIQNg";
		public const string achievement_voice_expert = "CgkI3tKnh7YQEAIQiAE";
		public const string achievement_level_expert = "CgkI3tKnh7YQEAIQQA";
		public const string achievement_marker_expert = "CgkI3tKnh7YQEAIQbA";
		public const string achievement_free_apprentice = "CgkI3tKnh7YQEAIQVw";
		public const string leaderboard_table_ranking = "CgkI3tKnh7YQEAIQNA";
		public const string achievement_sharpshooter = "CgkI3tKnh7YQEAIQjgE";
		public const string achievement_stack_expert = "CgkI3tKnh7YQEAIQhAE";
		public const string leaderboard_fidget_leaderboard = "CgkI3tKnh7YQEAIQJQ";
		/// <summary>
		/// Achievements spell this name bottlecap, while some leaderboards use bottle_cap and
		/// others bottlecap_level, so match the exact constant name.
		/// </summary>
		public const string achievement_bottlecap_flipper = "CgkI3tKnh7YQEAIQVg";
		public const string achievement_rags_to_riches_ii = "CgkI3tKnh7YQEAIQPA";
		public const string achievement_inferno_master = "CgkI3tKnh7YQEAIQgQE";
		public const string achievement_tower_expert = "CgkI3tKnh7YQEAIQYA";
		public const string achievement_lava_flipper = "CgkI3tKnh7YQEAIQeg";
		public const string achievement_fidget_flipper = "CgkI3tKnh7YQEAIQfg";
		public const string leaderboard_cap_level_ranking = "CgkI3tKnh7YQEAIQLg";
		public const string leaderboard_space_level_leaderboard = "CgkI3tKnh7YQEAIQDg";
		public const string leaderboard_endless_ranking = "CgkI3tKnh7YQEAIQKA";
		public const string leaderboard_level_leaderboard = "CgkI3tKnh7YQEAIQBg";
		public const string leaderboard_tower_ranking = "CgkI3tKnh7YQEAIQLw";
		public const string leaderboard_city_leaders = "CgkI3tKnh7YQEAIQIA";
		public const string achievement_bottlecap_expert = "CgkI3tKnh7YQEAIQVA";
		public const string achievement_bottlecap_apprentice = "CgkI3tKnh7YQEAIQUw";
		public const string leaderboard_shoot_ranking = "CgkI3tKnh7YQEAIQOg";
		public const string achievement_impossible_flipper = "CgkI3tKnh7YQEAIQSg";
		public const string leaderboard_bottlecap_level_leaders = "CgkI3tKnh7YQEAIQHQ";
		public const string achievement_bottle_collector = "CgkI3tKnh7YQEAIQEg";
		public const string leaderboard_endless_leaders = "CgkI3tKnh7YQEAIQFQ";
		public const string achievement_caplevel_apprentice = "CgkI3tKnh7YQEAIQWw";
		/// <summary>
		/// A badges leaderboard that matches none of the GameModes members.
		/// </summary>
		public const string leaderboard_badges_leaderboards = "CgkI3tKnh7YQEAIQjwE";
		public const string achievement_challenge_apprentice = "CgkI3tKnh7YQEAIQYw";
		public const string achievement_level_apprentice = "CgkI3tKnh7YQEAIQPw";
		public const string achievement_bottle_completionist = "CgkI3tKnh7YQEAIQPQ";
		public const string achievement_quintuple_flip_in_one = "CgkI3tKnh7YQEAIQag";
		public const string leaderboard_zen_leaderboard = "CgkI3tKnh7YQEAIQCQ";
		public const string leaderboard_impossible_leaders = "CgkI3tKnh7YQEAIQFg";
		public const string leaderboard_cap_level_leaders = "CgkI3tKnh7YQEAIQGw";
		public const string leaderboard_bottlecap_level_leaderboard = "CgkI3tKnh7YQEAIQDw";
		public const string achievement_endless_master = "CgkI3tKnh7YQEAIQRQ";
		public const string achievement_impossible_master = "CgkI3tKnh7YQEAIQSQ";
		public const string achievement_inferno_expert = "CgkI3tKnh7YQEAIQgAE";
		public const string achievement_voice_apprentice = "CgkI3tKnh7YQEAIQhwE";
		public const string leaderboard_voice_ranking = "CgkI3tKnh7YQEAIQOQ";
		public const string leaderboard_impossible_leaderboard = "CgkI3tKnh7YQEAIQCA";
		public const string achievement_space_apprentice = "CgkI3tKnh7YQEAIQTw";
		public const string achievement_lava_expert = "CgkI3tKnh7YQEAIQeA";
		public const string achievement_challenge_master = "CgkI3tKnh7YQEAIQZQ";
		public const string achievement_fidget_expert = "CgkI3tKnh7YQEAIQfA";
		public const string achievement_zen_apprentice = "CgkI3tKnh7YQEAIQSw";
		public const string leaderboard_drone_ranking = "CgkI3tKnh7YQEAIQMw";
		public const string achievement_level_master = "CgkI3tKnh7YQEAIQQQ";
		public const string achievement_table_apprentice = "CgkI3tKnh7YQEAIQcw";
		public const string achievement_marker_apprentice = "CgkI3tKnh7YQEAIQaw";
		public const string leaderboard_level_leaders = "CgkI3tKnh7YQEAIQFA";
		public const string achievement_tower_master = "CgkI3tKnh7YQEAIQYQ";
		public const string achievement_triple_flip_in_one = "CgkI3tKnh7YQEAIQggE";
		/// <summary>
		/// The compiler cannot check these strings; a wrong value still compiles and only shows up
		/// when the id is used at runtime.
		/// </summary>
		public const string leaderboard_bottle_cap_leaderboard = "CgkI3tKnh7YQEAIQCw";
		public const string achievement_rags_to_riches_i = "CgkI3tKnh7YQEAIQOw";
		public const string leaderboard_tower_leaders = "CgkI3tKnh7YQEAIQHg";
		public const string leaderboard_marker_leaders = "CgkI3tKnh7YQEAIQIQ";
		public const string achievement_city_expert = "CgkI3tKnh7YQEAIQaA";
		public const string leaderboard_bottle_cap_leaders = "CgkI3tKnh7YQEAIQGQ";
		public const string achievement_fidget_apprentice = "CgkI3tKnh7YQEAIQew";
		public const string achievement_city_master = "CgkI3tKnh7YQEAIQaQ";
		public const string leaderboard_zen_ranking = "CgkI3tKnh7YQEAIQKg";
		public const string achievement_bottlecap_master = "CgkI3tKnh7YQEAIQVQ";
		public const string leaderboard_space_ranking = "CgkI3tKnh7YQEAIQKw";
		public const string achievement_reach_level_5000 = "CgkI3tKnh7YQEAIQBQ";
		public const string achievement_table_expert = "CgkI3tKnh7YQEAIQdA";
		public const string achievement_table_flipper = "CgkI3tKnh7YQEAIQdg";
		public const string achievement_shoot_expert = "CgkI3tKnh7YQEAIQjAE";
		public const string achievement_stack_master = "CgkI3tKnh7YQEAIQhQE";
		public const string leaderboard_bottle_cap_ranking = "CgkI3tKnh7YQEAIQLA";
		public const string achievement_space_expert = "CgkI3tKnh7YQEAIQUA";
		public const string achievement_endless_apprentice = "CgkI3tKnh7YQEAIQQw";
		public const string achievement_caplevel_expert = "CgkI3tKnh7YQEAIQXA";
		public const string achievement_lungs_of_steel = "CgkI3tKnh7YQEAIQigE";
		public const string achievement_reach_level_100 = "CgkI3tKnh7YQEAIQAQ";
		public const string leaderboard_free_range_leaderboard = "CgkI3tKnh7YQEAIQDA";
		public const string achievement_reach_level_2500 = "CgkI3tKnh7YQEAIQBA";
		public const string achievement_lava_master = "CgkI3tKnh7YQEAIQeQ";
		public const string achievement_zen_expert = "CgkI3tKnh7YQEAIQTA";
		public const string leaderboard_lava_leaderboard = "CgkI3tKnh7YQEAIQJA";
		public const string achievement_drone_expert = "CgkI3tKnh7YQEAIQcA";
		public const string achievement_voice_master = "CgkI3tKnh7YQEAIQiQE";
		public const string leaderboard_space_leaders = "CgkI3tKnh7YQEAIQGA";
		public const string leaderboard_free_range_ranking = "CgkI3tKnh7YQEAIQLQ";
		public const string achievement_hit_that_drone = "CgkI3tKnh7YQEAIQcg";
	}
}
