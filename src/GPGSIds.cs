/// <summary>
/// Holds compile-time string constants for several achievement identifiers, one leaderboard
/// identifier and an app package name, so that code can refer to each one by member name instead of
/// repeating the literal.
/// </summary>
public static class GPGSIds {
	public const string achievement_jump = "ACHIEVEMENT_JUMP_ID_PLACEHOLDER";
	public const string achievement_dont_stop_jumping = "ACHIEVEMENT_DONT_STOP_JUMPING_ID_PLACEHOLDER";
	public const string leaderboard_leaderboard = "LEADERBOARD_ID_PLACEHOLDER";
	public const string achievement_bad_dog = "ACHIEVEMENT_BAD_DOG_ID_PLACEHOLDER";
	public const string package_name = "com.RenvaTix.Pooch";
	public const string achievement_good_boy = "ACHIEVEMENT_GOOD_BOY_ID_PLACEHOLDER";
	public const string achievement_hey_boy = "ACHIEVEMENT_HEY_BOY_ID_PLACEHOLDER";
}
