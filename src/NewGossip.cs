/*
 * Builds a "New Gossip!" notice from six scene objects (background panel, heading, gossip title
 * from the gossip table, OK button, character and speech bubble), each fading in over
 * ALART_FADE_TIME. initGossip must be the first call. It loads the table that makeMessageTitle
 * reads, then creates the objects in a fixed order and keeps each one in a field. The OK button is
 * handed the object name goNewGossip and the method name deleteAlart. deleteAlart uses the stored
 * fields to remove the notice: the heading and title at once, the rest after a matching fade-out.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
//X405_徴あり通知
public class NewGossip : MonoBehaviour
{
    //出現、消失時のフェード時間（秒）
    const float ALART_FADE_TIME = 0.3f;

    //演出の背景パネル
    const string backgroundPael = "Images/Common/panel_green";

    //演出オブジェクトの設定をbasisで行うためのオブジェクト（位置決め、削除が一回で済むように）
    GameObject goBaseObject;
    //メッセージ枠（演出時の白い枠）
    GameObject goMessageObject;
    //メッセージ内容部分の設定（テキスト）
    GameObject goMessageTitle;
    //okボタン
    GameObject goOkButton;
    //キャラ
    GameObject goGirlsGossip;
    //吹き出し
    GameObject goHukidashi;

    /// <summary>
    /// Holds the whole gossip table as rows by columns. This class reads only column 2 of the row
    /// passed to initGossip, as the title text.
    /// </summary>
    string[,] csvTableGossip;

    //ゲーム開始時に初期化
    void Start()
    {
    }
    //毎フレーム更新
    void Update()
    {
    }
    //初期化処理まとめ
    //引数：通知を表示したい箇所、ゴシップ表の行
    public void initGossip(Vector3 gosPos,int gossipRow)
    {
        //CsvのDataファイル群をメモリへ展開（最新記事）
        csvTableGossip = SingletonMonoBehaviour<CsvManager>.Instance.getCsv2Array("Csv/csv_Utf8/Gossips");

        // The table load above has to come first because makeMessageTitle indexes csvTableGossip.
        // Every object made here is kept in a field so deleteAlart can destroy it later.
        makeBaseObject(gosPos);
        makeMessageObject();
        // gossipRow must name an existing row of the gossip table.
        makeMessageTitle(gossipRow);
        makeOkButton(gosPos);
        makeGirl();
        makeHukidashi();
    }
    //
    //各演出オブジェクトの作成
    private void makeBaseObject(Vector3 gosPos)
    {
        // The base panel is the only part placed at gosPos, scaled 50 by 30. Its last argument is
        // 10, below the 12 given to the OK button and the 13 given to the character and the
        // bubble.
        goBaseObject = new GameObject();
        goBaseObject.AddComponent(typeof(ButtonPanel));
        goBaseObject.GetComponent<ButtonPanel>().initPanel("goBaseObject",
                                                            backgroundPael,
                                                            gosPos,
                                                            new Vector3(50f, 30f, 0),
                                                            "Info",
                                                            10);
        makeAlpha(goBaseObject);
    }

    private void makeMessageObject()
    {
        goMessageObject = new GameObject();
        goMessageObject.name = "goMessageObject";
        goMessageObject.AddComponent(typeof(Fonter));
        goMessageObject.GetComponent<Fonter>().initFonter(
                    ScreenSize.AJAST(30),
                    Color.white,
                    Color.green,
                    "Images/Common/panel_nonColor",
                    0f, 465f, 640f, 0,
                    2, 1,
                    TextAnchor.MiddleCenter,
                    2);
        goMessageObject.GetComponent<Fonter>().setText("New Gossip!");
        makeAlpha(goMessageObject);
    }


    private void makeMessageTitle(int csvIndex)
    {
        goMessageTitle = new GameObject();
        goMessageTitle.name = "goMessageTitle";
        goMessageTitle.AddComponent(typeof(Fonter));
        goMessageTitle.GetComponent<Fonter>().initFonter(
                    ScreenSize.AJAST(24),
                    Color.white,
                    Color.green,
                    "Images/Common/panel_nonColor",
                    0f, 565f, 640f, 0,
                    2, 1,
                    TextAnchor.MiddleCenter,
                    2);
        goMessageTitle.GetComponent<Fonter>().setText(csvTableGossip[csvIndex,2]);
        makeAlpha(goMessageTitle);
    }

    private void makeOkButton(Vector3 gosPos)
    {
        goOkButton = new GameObject();
        goOkButton.AddComponent(typeof(ButtonPanel));
        // The button gets the object name goNewGossip and the method name deleteAlart. deleteAlart
        // is private and nothing in this class calls it directly, so it is reached only through
        // that name.
        goOkButton.GetComponent<ButtonPanel>().initExecButton("goOkButton",
                                                            "Images/button_ok",
                                                            new Vector3(0f, -0.9f, 0f),
                                                            new Vector3(0.6f, 0.6f, 0f),
                                                            "Info",
                                                            12,
                                                            8,
                                                            "goNewGossip",
                                                            "deleteAlart");
        makeAlpha(goOkButton);
    }

    private void makeGirl()
    {
        goGirlsGossip = new GameObject();
        goGirlsGossip.AddComponent(typeof(ButtonPanel));
        goGirlsGossip.GetComponent<ButtonPanel>().initPanel("goGirlsGossip",
                                                            "Animation/chr_h02/chr_h02_run_01",
                                                            new Vector3(-1.9f, 0.9f, 0f),
                                                            new Vector3(0.6f, 0.6f, 0f),
                                                            "Info",
                                                            13);
        makeAlpha(goGirlsGossip);
    }

    private void makeHukidashi()
    {
        //吹き出し
        goHukidashi = new GameObject();
        goHukidashi.AddComponent(typeof(ButtonPanel));
        goHukidashi.GetComponent<ButtonPanel>().initPanel("goHukidashi",
                                                            "Images/info_gosip",
                                                            new Vector3(1.9f, 0.9f, 0f),
                                                            new Vector3(0.6f, 0.6f, 0f),
                                                            "Info",
                                                            13);
        makeAlpha(goHukidashi);
    }

    private void makeAlpha(GameObject go)
    {
        // Every object gets its own AlphaFade that runs once from alpha 0 to 1 over
        // ALART_FADE_TIME (0.3 s), so all parts fade in together.
        go.AddComponent<AlphaFade>().Init(0.0f, 1.0f, ALART_FADE_TIME,AlphaFade.PLAY_STYLE.Once);
    }

    public void moveGossip()
    {
    }

    //演出の消失
    private void deleteAlart()
    {
        //データ処理系をいち早く消去
        Destroy(GameObject.Find("goNewGossip"), ALART_FADE_TIME);

        //演出系をフェードさせて削除
        deleteAlartAlpha(goBaseObject);
        //メッセージは移動もなし速攻で消して良いかな
        Destroy(goMessageObject,0);
        Destroy(goMessageTitle, 0);

        // The OK button, character, bubble and base panel are each destroyed after
        // ALART_FADE_TIME, the same span as their fade-out, so they disappear only once fully
        // transparent.
        deleteAlartAlpha(goOkButton);
        deleteAlartAlpha(goGirlsGossip);
        deleteAlartAlpha(goHukidashi);
    }
    //演出オブジェクトをフェードアウトさせて削除
    private void deleteAlartAlpha(GameObject go)
    {
        // A second AlphaFade runs from 1 to 0 alongside the fade-in component. Destroy uses the
        // same 0.3 s, so the object is removed just as the fade ends.
        go.AddComponent<AlphaFade>().Init(1.0f, 0f, ALART_FADE_TIME, AlphaFade.PLAY_STYLE.Once);
        Destroy(go,ALART_FADE_TIME);
    }
}
