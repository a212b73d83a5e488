/*
 * A player-side shot that rises from the goSideFlicker object and destroys enemy shots it touches.
 * initShot builds the sprite, collider and fade, converts the angle to radians, switches to MOVE
 * mode and looks up goGM and goSideFlicker. Update depends on those references, so initShot must
 * run before the first Update. While the GM pause flag is set, nothing moves. Otherwise move steps
 * the shot, keeps its x on the side flicker and widens it, then destroys it above y = 10.
 */
using UnityEngine;

// ------------------------------------------------------------
//【Q6エイム】
// ------------------------------------------------------------
public class EyeonicBlastFakeShot : MonoBehaviour
{
    /// <summary>
    /// initShot sets APPEAR first and replaces it with MOVE before it returns.
    /// </summary>
    public const int SHOT_STATE_APPEAR = 0;
    public const int SHOT_STATE_STANDBY = 1;
    public const int SHOT_STATE_MOVE = 2;

    public const float SHOT_SPEED = 0.75f;
    public const float SHOT_POWER = 0f;

    public int shotMode;
    public float shotRadian;
    public float shotSpeed;
    public float shotPower;
    public int hitCount;
    private GM rGM;
    private GameObject rSideFlicker;


    void Start()
    {
    }

    void Update()
    {
        // rGM is assigned only in initShot; GameObject.Find returns null when goGM is missing, and
        // the GetComponent call on it would then throw.
        if (rGM.gamePause == true) return;

        if (shotMode == SHOT_STATE_MOVE)
        {
            move();
        }
    }

    void OnDestroy()
    {
    }


    // 動き
    private void move()
    {
        // Steps along shotRadian at shotSpeed per frame. At 90° this is about 0 in x and 0.75 in
        // y. The x part is overwritten on the next line, which sets world x to the side flicker's
        // x, so only the y step lasts.
        gameObject.transform.AddLocalPositionX(Mathf.Cos(shotRadian) * shotSpeed);
        gameObject.transform.AddLocalPositionY(Mathf.Sin(shotRadian) * shotSpeed);

        // サイドフリッカーに追従
        gameObject.transform.position = new Vector3(rSideFlicker.transform.position.x, gameObject.transform.position.y, 0);

        // Width grows 0.03 per frame from the initial 0.5; for example, after 10 frames it is 0.8.
        gameObject.transform.AddLocalScaleX(0.03f);

        // Compared in world units, so a shot that never climbs above y = 10 stays alive.
        if (gameObject.transform.position.y > 10.0f)
        {
            Destroy(gameObject);
        }
    }


    public void initShot(Vector3 pos, float angle)
    {
        gameObject.name = "goFakeShot";

        shotMode = SHOT_STATE_APPEAR;
        shotSpeed = SHOT_SPEED;
        shotPower = SHOT_POWER;

        hitCount = 0;

        gameObject.AddComponent(typeof(CircleCollider2D));
        gameObject.AddComponent(typeof(SpriteRenderer));
        gameObject.AddComponent(typeof(AlphaFade));

        // Sprite
        string spriteName = "Images/obj_powor";
        gameObject.GetComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader(spriteName);

        // Position
        gameObject.transform.position = new Vector3(pos.x, pos.y + 0.22f, pos.z);
        // The shot starts half-width and full-height, with z scale 0.
        gameObject.transform.localScale = new Vector3(0.5f, 1f, 0);


        gameObject.renderer.sortingLayerName = "Charactor";
        gameObject.renderer.sortingOrder = 999;

        // A trigger circle of radius 0.5 in local units, so its hit area scales with the
        // transform.
        gameObject.GetComponent<CircleCollider2D>().center = new Vector2(0, 0);
        gameObject.GetComponent<CircleCollider2D>().radius = 0.5f;
        gameObject.GetComponent<CircleCollider2D>().isTrigger = true;

        gameObject.GetComponent<AlphaFade>().Init(0.4f, 0.4f, 0.00f, AlphaFade.PLAY_STYLE.Once);


        // Degrees to radians: 90° becomes π/2, which cos and sin in move expect.
        gameObject.GetComponent<EyeonicBlastFakeShot>().shotRadian = angle * Mathf.Deg2Rad;

        // レイヤーを設定
        gameObject.layer = (int)GameLib.LAYERS.SideFlicker;

        // =============================================
        shotMode = SHOT_STATE_MOVE;

        // Looked up once and reused every frame.
        rGM = GameObject.Find("goGM").GetComponent<GM>();
        rSideFlicker = GameObject.Find("goSideFlicker");


    }


    void OnTriggerEnter2D(Collider2D collision)
    {
        //Collider2DオブジェクトのgameObjectプロパティからレイヤーを判定
        int layerMask = collision.gameObject.layer;
        // Only the EnemyShot layer is handled. The enemy shot is destroyed and this shot survives,
        // so it can clear several enemy shots.
        if (layerMask == (int)GameLib.LAYERS.EnemyShot)
        {
            Destroy(collision.gameObject);
            return;
        }
    }
}
