using UnityEngine;

public class PlusMoveRotate : MonoBehaviour
{

	private float rotateSpd;

	// Update is called once per frame
	void Update()
	{
		// The rotation is in degrees per frame, so the spin speed depends on frame rate.
		this.gameObject.transform.Rotate(new Vector3(0.0f, 0.0f, rotateSpd));
	}

	public void init(float _rotateSpd)
	{
		rotateSpd = _rotateSpd;
	}
}
