/// <summary>
/// Voice names, as loaded from Sounds/Voice/ by AudioManager.
/// </summary>
public class VoiceCode {
	/// <summary>
	/// Each value equals its constant's name, so a call can pass the constant or the literal text
	/// alike; a misspelled constant fails to compile, where a misspelled literal still compiles.
	/// </summary>
	public const string sys4002 = "sys4002";
	public const string sys4004 = "sys4004";
	public const string sys4005 = "sys4005";
	public const string sys4006b = "sys4006b";
	public const string sys4008 = "sys4008";
	public const string sys4009 = "sys4009";
	public const string sys4019 = "sys4019";
	public const string sys4020 = "sys4020";
	/// <summary>
	/// Names run in ascending order of their number within each sys4 and sys5 group; a new name
	/// kept in that order is easy to find.
	/// </summary>
	public const string sys5001 = "sys5001";
	public const string sys5002 = "sys5002";
	public const string sys5003 = "sys5003";
	public const string sys5004 = "sys5004";
	public const string sys5005 = "sys5005";
	public const string sys5006 = "sys5006";
	public const string sys5007 = "sys5007";
	public const string sys5008 = "sys5008";
	public const string sys5009 = "sys5009";
	public const string sys5010 = "sys5010";
	public const string sys5011 = "sys5011";
	public const string sys5012 = "sys5012";
	public const string sys5014 = "sys5014";
	public const string sys5015 = "sys5015";
	public const string sys5016 = "sys5016";
	public const string sys5017 = "sys5017";
	public const string sys5018 = "sys5018";
	public const string sys5019 = "sys5019";
}
