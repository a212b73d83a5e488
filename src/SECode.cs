/// <summary>
/// SE names, as loaded from Sounds/Se/ by AudioManager.
/// </summary>
public class SECode {
	public const string maoudamashii_se_car02 = "maoudamashii_se_car02";
	public const string maoudamashii_se_syber01_2 = "maoudamashii_se_syber01_2";
	public const string maoudamashii_system45 = "maoudamashii_system45";
	public const string maoudamashii_system45_2 = "maoudamashii_system45_2";
}
