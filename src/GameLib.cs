/// <summary>
/// Shared game values.
/// </summary>
public class GameLib {

	/// <summary>
	/// Collision layers. Player shots use 13 (Q6Shot, Q6Wave, EyeonicBlastStg).
	/// </summary>
	public enum LAYERS {
		SideFlicker = 11,
		Enemy = 12,
		EnemyShot = 14,
		ItemGossip = 15,
		Wall = 16,
	}
}
