/*
 * Holds string constants naming Google Play Games achievement and leaderboard IDs, so calls can
 * refer to each ID by name rather than repeating the string. The class is static and only groups
 * these values; it has no state and no methods. Of the 41 constants, 40 are achievements and one
 * is a leaderboard. Because each is a const, its value is built into every piece of compiled code
 * that references it, so other assemblies that use these IDs must be rebuilt after a value
 * changes.
 */
using UnityEngine;

/// <summary>
/// Entries are not in any sorted order; search by name when adding or checking one.
/// </summary>
public static class GPGSIds {
    public const string achievement_the_boss = "<achievement_the_boss_id>";
    public const string achievement_snorkeler = "<achievement_snorkeler_id>";
    public const string achievement_tinkerer = "<achievement_tinkerer_id>";
    public const string achievement_upgrader = "<achievement_upgrader_id>";
    public const string achievement_bottled = "<achievement_bottled_id>";
    public const string achievement_paladin = "<achievement_paladin_id>";
    public const string achievement_coin_hoarder = "<achievement_coin_hoarder_id>";
    public const string achievement_maxed_out = "<achievement_maxed_out_id>";
    public const string achievement_coin_king = "<achievement_coin_king_id>";
    public const string achievement_legendary = "<achievement_legendary_id>";
    public const string achievement_supporter = "<achievement_supporter_id>";
    public const string achievement_new_kid = "<achievement_new_kid_id>";
    public const string achievement_coin_banker = "<achievement_coin_banker_id>";
    public const string achievement_power_up = "<achievement_power_up_id>";
    public const string achievement_aquaman = "<achievement_aquaman_id>";
    public const string achievement_the_wolf = "<achievement_the_wolf_id>";
    public const string achievement_adventurer = "<achievement_adventurer_id>";
    public const string achievement_coin_master = "<achievement_coin_master_id>";
    public const string achievement_thumbs_up = "<achievement_thumbs_up_id>";
    public const string achievement_platinum_chip = "<achievement_platinum_chip_id>";
    /// <summary>
    /// The only leaderboard ID here; every other entry is an achievement.
    /// </summary>
    public const string leaderboard_hall_of_fame = "<leaderboard_hall_of_fame_id>";
    public const string achievement_coin_emperor = "<achievement_coin_emperor_id>";
    public const string achievement_casino_lord = "<achievement_casino_lord_id>";
    public const string achievement_millionaire = "<achievement_millionaire_id>";
    public const string achievement_first_steps = "<achievement_first_steps_id>";
    public const string achievement_master_quester = "<achievement_master_quester_id>";
    public const string achievement_captain = "<achievement_captain_id>";
    public const string achievement_coin_shark = "<achievement_coin_shark_id>";
    public const string achievement_wayfarer = "<achievement_wayfarer_id>";
    public const string achievement_mythical = "<achievement_mythical_id>";
    public const string achievement_dreamer = "<achievement_dreamer_id>";
    public const string achievement_coin_player = "<achievement_coin_player_id>";
    public const string achievement_high_roller = "<achievement_high_roller_id>";
    public const string achievement_hunter = "<achievement_hunter_id>";
    public const string achievement_trader = "<achievement_trader_id>";
    public const string achievement_unlocker = "<achievement_unlocker_id>";
    public const string achievement_manipulator = "<achievement_manipulator_id>";
    public const string achievement_onearm_bandit = "<achievement_onearm_bandit_id>";
    public const string achievement_coin_collector = "<achievement_coin_collector_id>";
    public const string achievement_coin_accumulator = "<achievement_coin_accumulator_id>";
    public const string achievement_game_show = "<achievement_game_show_id>";

}
