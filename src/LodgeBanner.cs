/*
 * Builds a banner object that opens a link from system text 9002 when tapped. initLodgeBanner
 * picks the sprite by build type, puts it at the top or bottom, sets the draw layer and adds the
 * collider that touch handling needs.
 */
using UnityEngine;

public class LodgeBanner : MonoBehaviour {
    public const int LODGE_BANNER_TOP    = 0;		// 上に配置
    public const int LODGE_BANNER_BOTTOM = 1;		// 下に配置

    private const float TURN_SPD = 4.0f;
    private int turnCount = 800;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>ラッジによるタッチ処理を行います</summary>
    void OnMouseUp()
    {
        Application.OpenURL(DataManager.Instance.getSysText(9002));
    }
    /// <summary>ラッジを回します</summary>
    private void turnLogo() {
        turnCount++;
        // Rotation happens only while the counter mod 1000 is below 90. Starting from 800, the
        // 200th call reaches 1000, and the next 90 calls of 4 degrees make one full 360-degree
        // turn.
        if (turnCount % 1000 < 90f)
        {
            gameObject.transform.Rotate(new Vector3(TURN_SPD, 0f, 0f));
        }
    }
    /// <summary>ラッジ用のオブジェクトを初期化します</summary>
    /// <param name="pos">LODGE_BANNER_TOP or LODGE_BANNER_BOTTOM</param>
    public void initLodgeBanner(int pos)
    {
        name = "goLodgeBanner";

        if (!Debug.isDebugBuild)
        {
            gameObject.AddComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader("Images/Common/banner_lodge");
        }
        else // development buildのみ
        {
            // 開発表示オブジェクト追加
            gameObject.AddComponent<SpriteRenderer>().sprite = OtherManager.Instance.SpriteLoader("Images/Common/banner_Debug-Mode");
        }

        // pos 0 puts the banner at y 5.18 and pos 1 at y -5.18, mirrored about the centre.
        gameObject.transform.position = new Vector3(0f, 5.18f - 10.36f * pos, 0f);
        gameObject.transform.localScale = new Vector3(1f, 1f, 0f);
        gameObject.renderer.sortingLayerName = "Info";
        gameObject.renderer.sortingOrder = 0;

        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Info";
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;

        // OnMouseUp only fires on an object with a collider.
        gameObject.AddComponent(typeof(BoxCollider2D));
        gameObject.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0f);
        gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
    }
}
