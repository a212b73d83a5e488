/*
 * Tracks a mouse drag on this object: movement is the pointer's offset since the press in screen
 * pixels, negated and divided by 10; a drag 50 pixels to the right gives -5 in X.
 */
using UnityEngine;

public class SliderButton : MonoBehaviour {

	private Vector2 spBefore;
	private Vector2 spAfter;
	public Vector3 movement;

	void OnMouseDown()
	{
		spBefore = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
	}
	void OnMouseDrag()
	{
		spAfter = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		movement = ((spAfter - spBefore) * -1)/10;
	}
}
