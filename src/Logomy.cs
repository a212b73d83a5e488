/*
 * A message panel, built as an AbstractEnemyBase, that pops in and removes itself after opt1
 * frames. It can also move StageController to a new phase. Each unpaused Update grows the appear
 * scale, calls move and counts a frame. init reads opt1, chooses whether to animate the
 * appearance, and adds a translucent white backing panel unless the sprite is named panel_clear.
 * On expiry a nonzero opt2 becomes StageController.fase with sinkou reset. FASE_STAGE_NEXT also
 * advances the stage.
 */
using UnityEngine;

// --------------------------------------------------------------------
// 【ロゴミー】
// --------------------------------------------------------------------
public class Logomy : AbstractEnemyBase
{
	/// <summary>
	/// Counts unpaused Update calls since the panel appeared; move compares it with dispTime.
	/// </summary>
	private int moveCount = 0;
	private float appereScale = 0;
	private float dispTime = 0;

	private void Update()
	{
		// While paused, neither the appear animation nor the countdown advances.
		if (GameObject.Find("goGM").GetComponent<GM>().gamePause == true) return;

		appereScaleAjast();

		move();
		moveCount++;
	}

	private void appereScaleAjast()
	{
		// Appear
		if (appereScale < 1.0f) { appereScale += 0.07f; } else { appereScale = 1.0f; }

		// x grows 0.07 per frame while y = 2 − x. Starting from 0, the 15th call gives 1.05, which
		// is drawn as 1.05 × 0.95, and the next call clamps to exactly 1 × 1.
		gameObject.transform.localScale = new Vector3(appereScale, 2.0f - appereScale, 0.0f);
		// The sprite child gets the same squash so both stay in step.
		gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.transform.localScale = new Vector3(appereScale, 2.0f - appereScale, 0.0f);
	}


	public override void move()
	{
		// The test is strict and runs before the increment. With opt1 = 60, the panel is removed
		// on the call where moveCount is 61, the 62nd unpaused Update.
		if (moveCount > dispTime)
		{
			// A zero opt2 only removes the panel and leaves the stage state alone.
			if (opt2 != 0.0f)
			{
                // テロップの fase , sinkou
                GameObject goSC = GameObject.Find("goStageController");
                // opt2 is truncated to an int phase number.
                goSC.GetComponent<StageController>().fase = (int)opt2;
                goSC.GetComponent<StageController>().sinkou = 0;

                // 特別処理
                //ロゴミー消去かつステージ難易度UP直前のテロップが消去されたら
                if (opt2 == StageController.FASE_STAGE_NEXT)
                {
                    // ステージ難易度アップ
                    goSC.GetComponent<StageController>().stage++;

                    // テロップの fase , sinkou
                    goSC.GetComponent<StageController>().fase = StageController.FASE_HARF_FIRST_DEMO;
                    goSC.GetComponent<StageController>().sinkou = 0;

                }

                // Checked after the FASE_STAGE_NEXT increment, so leaving stage 3 wraps to stage 1 and
                // adds a loop.
                if (goSC.GetComponent<StageController>().stage > StageController.STAGE_NUM)
                {
                    // ステージループ
                    goSC.GetComponent<StageController>().loop++;
                    goSC.GetComponent<StageController>().stage = 1;

                    // テロップの fase , sinkou
                    goSC.GetComponent<StageController>().fase = StageController.FASE_HARF_FIRST_DEMO;
                    goSC.GetComponent<StageController>().sinkou = 0;

                }
            }

			// 使用した場合はテロップを消去
			Destroy(gameObject);
		}
	}

	public void init()
	{
        // opt1 is read here, so it must already be set when init is called.
        dispTime = opt1;

		// Only a zero x and y scale animates from 0. Any other preset is replaced by 1 × 1 on the
		// first Update.
		if (gameObject.transform.localScale.x==0 && gameObject.transform.localScale.y==0)
		{
			appereScale = 0;
		}
		else
		{
			appereScale = 1.0f;
		}
		// MessageSpriteは Panel よりも前面に
        gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingLayerName = "Info";
        // Order 1 draws the message above the backing panel, which uses order 0 on the same Info
        // layer.
        gameObject.GetComponent<AbstractEnemyBase>().enemySpriteObject.GetComponent<SpriteRenderer>().renderer.sortingOrder = 1;

        if (gameObject.GetComponent<Logomy>().enemySpriteObject.GetComponent<SpriteRenderer>().sprite.name != "panel_clear")
        {
            GameObject goPanel = new GameObject();
            goPanel.AddComponent<SpriteRenderer>().sprite = SingletonMonoBehaviour<OtherManager>.Instance.SpriteLoader("Images/Common/panel_white_a50");
            goPanel.GetComponent<SpriteRenderer>().renderer.sortingLayerName = "Info";
            goPanel.GetComponent<SpriteRenderer>().renderer.sortingOrder = 0;
            // Parented, so the 70 × 15 backing follows the panel's pop-in scaling.
            goPanel.transform.parent = gameObject.transform;
            goPanel.transform.localScale = new Vector3(70f, 15f, 0f);

        }
    }
}
