/*
 * Extension methods that change one component of a Transform's world position, local position or
 * local scale and keep the other components. Transform.position and its kin return Vector3 copies,
 * so each method builds a whole new vector and assigns it. The Add methods read the current value
 * and pass the sum to the matching Set method.
 */
using UnityEngine;

/// <summary>
/// Sets or adds to one axis of a Transform's position or scale.
/// </summary>
public static class TransformExtensions {

	public static void SetPositionX(this Transform t, float x) {
		t.position = new Vector3(x, t.position.y, t.position.z);
	}

	public static void SetPositionY(this Transform t, float y) {
		t.position = new Vector3(t.position.x, y, t.position.z);
	}

	public static void AddPositionX(this Transform t, float x) {
		t.SetPositionX(t.position.x + x);
	}

	public static void AddPositionY(this Transform t, float y) {
		t.SetPositionY(t.position.y + y);
	}

	public static void AddPositionZ(this Transform t, float z) {
		t.position = new Vector3(t.position.x, t.position.y, t.position.z + z);
	}

	/// <summary>
	/// The local forms work relative to the parent; on an object with no parent they act as the
	/// world forms do.
	/// </summary>
	public static void SetLocalPositionX(this Transform t, float x) {
		t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z);
	}

	public static void SetLocalPositionY(this Transform t, float y) {
		t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z);
	}

	public static void AddLocalPositionX(this Transform t, float x) {
		t.SetLocalPositionX(t.localPosition.x + x);
	}

	public static void AddLocalPositionY(this Transform t, float y) {
		t.SetLocalPositionY(t.localPosition.y + y);
	}

	public static void SetLocalScaleX(this Transform t, float x) {
		t.localScale = new Vector3(x, t.localScale.y, t.localScale.z);
	}

	public static void AddLocalScaleX(this Transform t, float x) {
		t.SetLocalScaleX(t.localScale.x + x);
	}
}
