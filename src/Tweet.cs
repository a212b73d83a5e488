/*
 * Builds the text of a post and opens it in a browser. initTweet clears strTweet, then fills it
 * from DataManager system texts and the score according to a mode constant. execTweet sends the
 * URL-escaped text to the Twitter web intent. Call initTweet before getStrTweet or execTweet, or
 * they see an empty or stale text.
 */
using UnityEngine;

// <summary>
// Twitterへの共有用ゲームオブジェクト
// </summary>
public class Tweet : MonoBehaviour
{
	/// <summary>
	/// Sales modes 11 to 16 share one layout and differ only in the texts they pick; mode 21 uses
	/// the interview text.
	/// </summary>
	public const int TWEET_MODE_BAD_SALE = 11;
	public const int TWEET_MODE_NORMAL_SALE = 12;
	public const int TWEET_MODE_HEIGHEST_SALE_1 = 13;
	public const int TWEET_MODE_HEIGHEST_SALE_2 = 14;
	public const int TWEET_MODE_HEIGHEST_SALE_3 = 15;
	public const int TWEET_MODE_HEIGHEST_SALE_4 = 16;
	public const int TWEET_MODE_INTERVIEW = 21;
	/// <summary>
	/// Offset added to selectGosIntId in interview mode, so an id of 5 reads system text 6005.
	/// </summary>
	public const int TWEET_MODE_INTERVIEW_BASE = 6000;//ID6000~ ツイート用メッセージ


	public string strTweet = string.Empty; // <summary>ツイート文言</summary>

	void Start () {}
	void Update () {}

	// ---------------------------------
	// <summary>ツイート文言を返す</summary>
	// ---------------------------------
	public string getStrTweet()
	{
		return this.strTweet;
	}

	// ---------------------------------
	// <summary>ツイートタグ生成</summary>
	// @param tweetMode ツイートの文言のモード
	// ---------------------------------
	public void initTweet( int tweetMode )
	{
		// Cleared first so that a repeated call does not add to the previous text.
		this.strTweet = string.Empty;

		switch( tweetMode )
		{
			// Each sales case builds the same layout: opening text, space, score, space, middle
			// text, space, closing text. The bad and normal cases use middle text 6091.
			case TWEET_MODE_BAD_SALE: // 売上げが悪い時
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6001 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6091 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6011 ) ;
				break;

			case TWEET_MODE_NORMAL_SALE: // 売上げが普通の時
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6002 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6091 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6012 ) ;
				break;

			// All four high patterns use opening 6003 and middle 6092 and differ only in the
			// closing text, 6013 to 6016.
			case TWEET_MODE_HEIGHEST_SALE_1: // 売上げが高パターン1
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6003 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6092 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6013 ) ;
				break;

			case TWEET_MODE_HEIGHEST_SALE_2: // 売上げが高パターン2
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6003 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6092 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6014 ) ;
				break;

			case TWEET_MODE_HEIGHEST_SALE_3: // 売上げが高パターン3
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6003 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6092 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6015 ) ;
				break;

			case TWEET_MODE_HEIGHEST_SALE_4: // 売上げが高パターン4
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6003 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.pdScore;
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6092 );
				this.strTweet += " ";
				this.strTweet += SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6016 ) ;
				break;
			case TWEET_MODE_INTERVIEW: // インタビューについて

				// An id of 9999 is handled apart and reads text 7021 in place of the offset id.
				if( SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId == 9999 )
				{
					this.strTweet += SingletonMonoBehaviour <DataManager>.Instance.getSysText	( 7021 );
				}
				else
				{
					int getId = SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId;
					this.strTweet += SingletonMonoBehaviour <DataManager>.Instance.getSysText( getId + TWEET_MODE_INTERVIEW_BASE );
				}
				break;
			// An unknown mode adds nothing here, but the trailing texts below are still added, so
			// the result then begins with a space.
			default: // 該当しない場合は、スルー
				break;
		}
		
		// Added for every mode: a space, text 6096, a space, then text 6094.
		this.strTweet += " " + SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6096) + " " + SingletonMonoBehaviour<DataManager>.Instance.getSysText( 6094);
	}


	// ---------------------------------
	// <summary>実行</summary>
	// ツイート文言（ハッシュタグアリで）を投稿画面に渡す
	// ---------------------------------
	public void execTweet()
	{
		Debug.Log( "SocialPost.twitter( message )" + this.strTweet);
		// EscapeURL percent-encodes the text so that spaces and symbols survive as the query
		// value.
		Application.OpenURL ("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL( this.strTweet ) ) ;
	}
}
