/*
 * Destroys any object whose collider leaves a fixed box around this object. Start builds a 9.6 ×
 * 17.04 trigger BoxCollider2D centred on the object and puts it on the Wall layer. OnTriggerExit2D
 * then destroys the GameObject of each collider that exits.
 */
using UnityEngine;

// ------------------------------------------------------------
// 【DestroyArea】
// 機能
// ・画面外に出たら自身を削除
//　・当たり判定の始めにTriggerを使用する
// ------------------------------------------------------------
public class DestroyArea : MonoBehaviour
{
    void Start()
    {
        initDestroyArea();
    }

    void Update()
    {
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        // Removes the whole GameObject of the exiting collider, not just the collider.
        Destroy(collider.gameObject);
    }

    private void initDestroyArea()
    {
        gameObject.AddComponent(typeof(BoxCollider2D));
        gameObject.GetComponent<BoxCollider2D>().center = new Vector2(0, 0);
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(9.6f, 17.04f);
        gameObject.GetComponent<BoxCollider2D>().isTrigger = true;

        gameObject.layer = (int)GameLib.LAYERS.Wall;
    }
}
