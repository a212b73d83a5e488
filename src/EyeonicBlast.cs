using UnityEngine;

/// <summary>
/// The blast of an interview script's BLAST row: the in-game blast image grows at the given point,
/// then shrinks and destroys itself. Unlike EyeonicBlastStg it is tied to no ship or gauge.
/// </summary>
public class EyeonicBlast : MonoBehaviour {

	//画像表示増加スケール数
	private const float ADD_SCALE_SPD = 0.05f;
	//画像表示縮小スケール数
	private const float SUB_SCALE_SPD = 0.15f;

	private float addScale;
	private bool isShrink = false;

	void Update () {
		// Grows to full size in about 20 frames, then shrinks three times faster.
		if (!isShrink) {
			addScale += ADD_SCALE_SPD;
			isShrink = (addScale >= 1f);
		} else {
			addScale -= SUB_SCALE_SPD;
			if (addScale <= 0f) Destroy(gameObject);
		}
		transform.localScale = new Vector3(addScale, addScale, 0f);
	}

	public void initBlast(Vector3 pos) {
		gameObject.AddComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader("Images/stg/stg_eyeonic_blast2");
		transform.position = pos;
		transform.localScale = Vector3.zero;
		renderer.sortingLayerName = "Charactor";
		renderer.sortingOrder = 1999;
		gameObject.AddComponent<AlphaFade>().Init(0f, 0.5f, 0.02f, AlphaFade.PLAY_STYLE.Once);
		AudioManager.Instance.PlaySE("KOUKAON_LAB_beamgun1");
	}
}
