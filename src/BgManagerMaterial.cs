using UnityEngine;

/// <summary>
/// The scrolling, tiled background: one object goQuad (a child of this manager, so kept across
/// scenes) with a sprite from Images/ and a Shaker for AdvController's SHAKE rows.
/// </summary>
public class BgManagerMaterial : SingletonMonoBehaviour<BgManagerMaterial> {

	private GameObject goQuad;
	private Vector2 scroll;
	public Vector2 tile;
	// スクロール位置 (0-1, in tiles)
	public Vector2 offset;

	void Update() {
		offset.x = (offset.x + scroll.x * Time.deltaTime) % 1f;
		offset.y = (offset.y + scroll.y * Time.deltaTime) % 1f;
	}

	public void setBgImage(string name, float scrollX, float scrollY, float tileX, float tileY) {
		if (goQuad == null) {
			goQuad = new GameObject();
			goQuad.name = "goQuad";
			goQuad.transform.parent = transform;
			goQuad.AddComponent<SpriteRenderer>().sortingLayerName = "BackGround";
			goQuad.AddComponent<Shaker>();
		}
		goQuad.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/" + name);
		scroll = new Vector2(scrollX, scrollY);
		tile = new Vector2(tileX, tileY);
	}
}
