using UnityEngine;

public class CameraManager : SingletonMonoBehaviour<CameraManager> {

	/// <summary>
	/// 640x1136 at 100 pixels a unit: x runs -3.2 to 3.2 and y -5.68 to 5.68.
	/// </summary>
	public void CameraSetup() {
		Camera.main.orthographic = true;
		Camera.main.orthographicSize = 5.68f;
		Camera.main.transform.position = new Vector3(0f, 0f, -10f);
	}
}
