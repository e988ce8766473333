/// <summary>
/// Lists ad placements; none is 0, so an unset AdType field reads as none.
/// </summary>
public enum AdType
{
	none,
	main_menu_ad,
	background_ad,
	ad_at_start_game,
	ad_after_gameplay,
	pause_ad
}
