using UnityEngine;

/// <summary>
/// Destroys its object once the seconds given to init have passed. A later init restarts the count.
/// </summary>
public class DestroyTimer : MonoBehaviour {

	private float timeLeft;

	void Update () {
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0f) {
			Destroy(gameObject);
		}
	}

	public void init(float seconds) {
		timeLeft = seconds;
	}
}
