/*
 * Plays a one-shot explosion animation on the GameObject it is attached to. init adds a
 * SpriteRenderer, shows the first frame, places and scales the object, attaches an AlphaFade and
 * only then sets flgInitBomb. From then on, Update calls move once per frame. move steps through
 * six sprites and destroys the object when the sequence ends. Before init runs, Update does
 * nothing.
 */
using UnityEngine;

// ------------------------------------------------------------
// 【爆発（Bomb）】
// 
// 機能
// ・指定した座標（画面中央あたりが都合いい）にて、
//  アニメするオブジェクト（爆発：Bomb.cs）を配置する
// 
// 使用時
// ・「 cBomb = gameObject.AddComponent<Bomb>();」として、
// 　「 cBomb.init(Position,BombScale);」として初期化する
// ------------------------------------------------------------
public class Bomb : MonoBehaviour
{
	/// <summary>
	/// Frames each sprite stays up: sprites change at counts 0, 3, 6, 9, 12 and 15, and the object
	/// is destroyed when the count reaches 18.
	/// </summary>
	private const int animInterval = 3;
	/// <summary>
	/// Set only as the last step of init, so move never runs before the SpriteRenderer exists.
	/// </summary>
	private bool flgInitBomb = false;
	private int intAnimCount = 0;

	void Start()
	{

	}

	void Update()
	{
		if (flgInitBomb == true)
		{
			move();
		}
	}


	/// <summary>
	/// 爆発アニメーション　動作
	/// </summary>
	public void move()
	{
		if (flgInitBomb == true)
		{
			string spriteName = string.Empty;

            // Only exact multiples of animInterval match a case. Counts in between fall to default
            // and keep the current sprite.
            switch (intAnimCount)
            {
                // Count 0 reassigns the same first frame that init already set.
                case 0:
					spriteName = "Images/stg/sys_003_031_01";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                case (animInterval):
					spriteName = "Images/stg/sys_003_031_02";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                case (animInterval * 2):
					spriteName = "Images/stg/sys_003_031_03";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                case (animInterval * 3):
					spriteName = "Images/stg/sys_003_031_04";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                case (animInterval * 4):
					spriteName = "Images/stg/sys_003_031_05";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                case (animInterval * 5):
					spriteName = "Images/stg/sys_003_031_06";
					gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);
                    break;
                // Destroy takes effect at the end of the frame, so the increment below still runs
                // once more.
                case (animInterval * 6):
                    Destroy(gameObject);
                    break;
                default:
                    break;
            }

			intAnimCount += 1;

		}

	}

	/// <summary>
	/// 爆発アニメーション　初期化
	/// </summary>
	public void init(Vector3 _goPos, float _scale)
	{
		gameObject.name = "goBomb";

		// Sprite
		gameObject.AddComponent(typeof(SpriteRenderer));
		string spriteName = "Images/stg/sys_003_031_01";
		// The first frame is set here so the sprite is visible before the first Update.
		gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);

		// Position
		gameObject.transform.position = new Vector3(_goPos.x, _goPos.y, 0);

		// Scale
		gameObject.transform.localScale = new Vector3(_scale, _scale, 0);

		// Layer
		gameObject.renderer.sortingLayerName = "Charactor";
		// A high order within the Charactor layer, so the explosion draws above lower-ordered
		// sprites on that layer.
		gameObject.renderer.sortingOrder = 999;

		gameObject.AddComponent<AlphaFade>().Init(0.0f, 1.0f, 0.02f, AlphaFade.PLAY_STYLE.Once);

		// レイヤーを設定
		gameObject.layer = 0;

		// Must stay last, because move reads the SpriteRenderer added above.
		flgInitBomb = true;
	}


}
