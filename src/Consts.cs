/// <summary>
/// Define game constants.
/// </summary>
public class Consts {
	public const float WorldRadius = 50.0f;
	/// <summary>
	/// Squared radius lets distance checks skip a square root; here 2500.
	/// </summary>
	public static readonly float WorldRadiusSquared = WorldRadius * WorldRadius;
	/// <summary>
	/// 60% of the squared radius is 1500, roughly 77% of the radius.
	/// </summary>
	public static readonly float VisibleBorderMoveThreshold = 0.6f * WorldRadiusSquared;
	public const int InitialSnakeLength = 7;
	public const int FoodAmount = 400;
	public const int SkinsCount = 6;
}
