/*
 * Groups achievement and leaderboard identifiers as public string constants; being const, each
 * value is copied into calling code at compile time, so changes require recompiling callers.
 */
namespace Pooch
{
	public static class IDs
	{
		//GooglePlay IDs
		public const string achievement_jump = "YOUR_ACHIEVEMENT_JUMP_ID";
		/// <summary>
		/// The only leaderboard identifier here; the other five constants name achievements.
		/// </summary>
		public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";
		public const string achievement_bad_dog = "YOUR_ACHIEVEMENT_BAD_DOG_ID";
		public const string achievement_dont_stop_jumping = "YOUR_ACHIEVEMENT_DONT_STOP_JUMPING_ID";
		public const string achievement_good_boy = "YOUR_ACHIEVEMENT_GOOD_BOY_ID";
		public const string achievement_hey_boy = "YOUR_ACHIEVEMENT_HEY_BOY_ID";
	}
}
