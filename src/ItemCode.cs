/// <summary>
/// Item codes. NONE is passed as the kind of a plain enemy (AbstractEnemyBase.KIND_ZAKO).
/// </summary>
public class ItemCode {
	public const int NONE = 0;
}
