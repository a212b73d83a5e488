/*
 * Drives the gossip grid, gossip detail, interview list, demo, on-air script and advert scenes end
 * to end. Each test first writes PlayerPrefs save keys, then starts from the lobby. It taps
 * objects by name and checks sprites, texts, recorded sounds, opened addresses and the keys read
 * back afterwards. The keys follow one pattern across the tests. For GossipNew, an unset key (0)
 * leaves a gossip locked, 1 is found but unread and 2 is read. For InterviewNew, 0 cannot be
 * opened and 2 is seen. Buying an interview spends from Capital.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GossipTests : Boot
{
	/// <summary>
	/// Reads a legacy GUIText if there is one and otherwise a UI Text, so one helper serves scenes
	/// built either way. A missing object fails the assertion with the screen dump rather than with
	/// a null reference.
	/// </summary>
	string Text( string name )
	{
		GameObject g = GameObject.Find( name );
		Assert.True( g != null, name + " is not on the screen:\n" + Screen );
		return g.GetComponent<GUIText>() != null ? g.GetComponent<GUIText>().text : g.GetComponent<UnityEngine.UI.Text>().text;
	}
	string Sprite( string name ) { return GameObject.Find( name ).GetComponent<SpriteRenderer>().sprite.name; }
	// Every text of that name, in the order made (402 has two "goCapitalText2": the capital, then the price).
	string[] Texts( string name ) { return Object.FindObjectsOfType<GUIText>().Where( t => t.name == name ).Select( t => t.text ).ToArray(); }

	void ToLobby()
	{
		Start();
		WaitFor( "101_Lobby" );
	}

	/// <summary>
	/// Taps the grid cell named goGossip plus the id, so the caller must already be on 401_Gossip.
	/// A locked gossip does not open, so that case is tapped directly and the scene is checked
	/// instead.
	/// </summary>
	void ToDetail( int id )
	{
		TapObject( "goGossip" + id );
		WaitFor( "402_GossipDetail" );
	}

	/// <summary>Picks a seen interview on the list (loaded by name) and waits through the cutscene.</summary>
	void OnAir( int id )
	{
		// Both keys are written before ToLobby so they are in place when the scenes load;
		// InterviewNew 2 makes the card selectable on the list.
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "InterviewNew" + id, 2 );
		ToLobby();
		Application.LoadLevel( "501_InterviewList" );
		WaitFor( "501_InterviewList" );
		TapObject( "goInterview" + id );
		// The demo moves on to the on-air scene by itself, so the two waits come in this order.
		// The 60 frames give the first line time to show before callers tap.
		WaitFor( "511_InterviewDemo" );
		WaitFor( "601_InterviewOnAir" );
		Frames( 60 );
	}

	/// <summary>
	/// One board tap, then 60 frames so the next line has shown before the following assertion.
	/// </summary>
	void Board() { TapObject( "goMessageBord" ); Frames( 60 ); }

	[Fact]
	public void TheGridShowsEachGossipBySavedStateAndTappingAFoundOneMarksItRead()
	{
		// 1004 and 1021 are found but unread, 1017 is read, and 1011 is left unset so it stays
		// locked. The two InterviewPow keys feed the interview bonus line checked below.
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "GossipNew1004", 1 );
		PlayerPrefs.SetInt( "GossipNew1021", 1 );
		PlayerPrefs.SetInt( "GossipNew1017", 2 );
		PlayerPrefs.SetInt( "InterviewPow1002", 1 );
		PlayerPrefs.SetInt( "InterviewPow1018", 1 );
		ToLobby();
		TapObject( "goGossip" );
		WaitFor( "401_Gossip" );
		// Each state has its own art: unread 1004 shows info_gosip3, and unread 1021 shows its
		// interview character's button. Read 1017 shows info_gosip and locked 1011 shows
		// info_gosip2.
		Assert.Equal( "info_gosip3", Sprite( "goGossip1004" ) );
		Assert.Equal( "button_interview_judy", Sprite( "goGossip1021" ) );
		Assert.Equal( "info_gosip", Sprite( "goGossip1017" ) );
		Assert.Equal( "info_gosip2", Sprite( "goGossip1011" ) );
		// Counts dump lines for grid cells whose id starts with 1, which is 18 cells.
		Assert.Equal( 18, Screen.Split( '\n' ).Count( l => l.StartsWith( "goGossip1" ) ) );
		Assert.Equal( "Interview bonus\nShot level +2 up", Text( "goInterviewEffectComment" ) );
		// one not found cannot be opened
		TapObject( "goGossip1011" );
		Frames( 60 );
		Assert.Equal( "401_Gossip", Scene );
		ToDetail( 1004 );
		// Opening a found gossip rewrites its GossipNew key from 1 to 2.
		Assert.Equal( 2, PlayerPrefs.GetInt( "GossipNew1004" ) );
		Assert.Equal( "The long line", Text( "goGossipTitleText" ) );
	}

	[Fact]
	public void TheDetailShowsTheGossipAndBuyingItsInterviewPlaysTheDemo()
	{
		// 500 of capital against a 200 price: the detail shows both under one object name (see
		// Texts), and buying leaves 300.
		PlayerPrefs.SetInt( "Capital", 500 );
		PlayerPrefs.SetInt( "GossipNew1021", 2 );
		ToLobby();
		TapObject( "goGossip" );
		WaitFor( "401_Gossip" );
		ToDetail( 1021 );
		Assert.Equal( "Voices of the town", Text( "goGossipTitleText" ) );
		Assert.Equal( "People in town talk about the shop.", Text( "goGossipText" ) );
		Assert.Equal( "I hope they say nice things.", Text( "goMaribelTalk" ) );
		Assert.Equal( new[] { "500", "200" }, Texts( "goCapitalText2_0" ) );
		TapObject( "goReturnButton" );
		WaitFor( "401_Gossip" );
		ToDetail( 1021 );
		// Buying deducts the price and marks the interview seen (InterviewNew 2) before the demo
		// scene loads.
		TapObject( "buttonInterview" );
		Assert.Equal( 300, PlayerPrefs.GetInt( "Capital" ) );
		Assert.Equal( 2, PlayerPrefs.GetInt( "InterviewNew1021" ) );
		WaitFor( "511_InterviewDemo" );
	}

	[Fact]
	public void WithoutCapitalMaribelRefusesASeenInterviewIsDoneAndFreeAndAPlainGossipHasNoPrice()
	{
		// 100 is below 1021's 200 price, 1018's interview is already seen, and 1003 shows no
		// interview button at all.
		PlayerPrefs.SetInt( "Capital", 100 );
		PlayerPrefs.SetInt( "GossipNew1021", 2 );
		PlayerPrefs.SetInt( "GossipNew1018", 2 );
		PlayerPrefs.SetInt( "GossipNew1003", 2 );
		PlayerPrefs.SetInt( "InterviewNew1018", 2 );
		ToLobby();
		TapObject( "goGossip" );
		WaitFor( "401_Gossip" );
		ToDetail( 1021 );
		// With too little capital the tap stays on the detail, changes Maribel's sprite and plays
		// a sys1027 sound. Capital and InterviewNew1021 stay unchanged.
		TapObject( "buttonInterview" );
		Frames( 60 );
		Assert.Equal( "402_GossipDetail", Scene );
		Assert.Equal( "chr_interview_maribel_05_sirome", Sprite( "goMaribel" ) );
		Assert.StartsWith( "sys1027 ", Host.Sounds.Last() );
		Assert.Equal( 100, PlayerPrefs.GetInt( "Capital" ) );
		Assert.Equal( 0, PlayerPrefs.GetInt( "InterviewNew1021" ) );
		TapObject( "goReturnButton" );
		WaitFor( "401_Gossip" );
		ToDetail( 1003 );
		Assert.Null( GameObject.Find( "buttonInterview" ) );
		Assert.Empty( Texts( "goCapitalText2_0" ) );
		TapObject( "goReturnButton" );
		WaitFor( "401_Gossip" );
		ToDetail( 1018 );
		// A seen interview shows Done in place of the price, and replaying it leaves capital at
		// 100.
		Assert.Equal( new[] { "100", "Done" }, Texts( "goCapitalText2_0" ) );
		TapObject( "buttonInterview" );
		WaitFor( "511_InterviewDemo" );
		Assert.Equal( 100, PlayerPrefs.GetInt( "Capital" ) );
	}

	[Fact]
	public void TheInterviewListShowsCardsAndASeenOneOpensItsDemo()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "InterviewNew1018", 2 );
		ToLobby();
		Application.LoadLevel( "501_InterviewList" );
		WaitFor( "501_InterviewList" );
		// A seen card shows its character art. An unseen card shows the missing art and does not
		// open.
		Assert.Equal( "button_interview_goldroyce", Sprite( "goInterview1018" ) );
		Assert.Equal( "button_interview_missing", Sprite( "goInterview1021" ) );
		TapObject( "goInterview1021" );
		Frames( 60 );
		Assert.Equal( "501_InterviewList", Scene );
		TapObject( "goInterview1018" );
		WaitFor( "511_InterviewDemo" );
		// The opened card's id is kept in selectGosIntId; the advert test later sets this field
		// directly to choose an interview.
		Assert.Equal( 1018, SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId );
	}

	[Fact]
	public void TheDemoRunsAndGoesOnToTheInterview()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "InterviewNew1018", 2 );
		ToLobby();
		Application.LoadLevel( "501_InterviewList" );
		WaitFor( "501_InterviewList" );
		TapObject( "goInterview1018" );
		WaitFor( "511_InterviewDemo" );
		// 240 frames lets the demo put up its town, girl and ship and start its music before it
		// moves on.
		Frames( 240 );
		Assert.Equal( "obj_town", Sprite( "goTown" ) );
		Assert.NotNull( GameObject.Find( "goHumanGirl" ) );
		Assert.NotNull( GameObject.Find( "goSideFlicker" ) );
		Assert.Contains( Host.Sounds, s => s.StartsWith( "MusicisVFR_kibun_issin3 " ) );
		WaitFor( "601_InterviewOnAir" );
		Assert.Equal( "Sir what is the secret of your wealth?", Text( "goAdvText" ) );
	}

	[Fact]
	public void EachTapShowsTheNextLineTheLogShowsTheLastSixAndTheEndGoesToTheAd()
	{
		// Interview 1021's script has three spoken lines, and the talk arrow switches side with
		// the speaker.
		OnAir( 1021 );
		Assert.Equal( "Maribel", Text( "goName" ) );
		Assert.Equal( "What do people say about the shop?", Text( "goAdvText" ) );
		Assert.NotNull( GameObject.Find( "goTalkDirL" ) );
		Assert.Equal( "chr_interview_maribel_10_egao", Sprite( "goC1" ) );
		Assert.Equal( "chr_interview_judy_01", Sprite( "goC2" ) );
		Board();
		Assert.Equal( "Townsperson", Text( "goName" ) );
		Assert.Equal( "Cheap and tasty they say.", Text( "goAdvText" ) );
		Assert.Null( GameObject.Find( "goTalkDirL" ) );
		Assert.NotNull( GameObject.Find( "goTalkDirR" ) );
		Board();
		Assert.Equal( "Try this game too.", Text( "goAdvText" ) );
		Assert.Equal( "snap_game", Sprite( "goWindowSnap" ) );
		TapObject( "goWindowSnap" );
		Assert.Equal( "https://example.com/app/en", Host.OpenedUrls.Last() );
		// The log is padded with ...... rows to six lines, so three spoken lines leave three
		// padding rows first.
		TapObject( "goLogButton" );
		Frames( 2 );
		Assert.Equal( "......\n......\n......\nWhat do people say about the shop?\nCheap and tasty they say.\nTry this game too.\n", Text( "goLogText" ) );
		// a tap on the board first closes the log
		Board();
		Assert.Null( GameObject.Find( "goLogText" ) );
		Assert.Equal( "Try this game too.", Text( "goAdvText" ) );
		// The key stays 0 until the tap past the last line, which sets it to 1 and leads on to the
		// advert.
		Assert.Equal( 0, PlayerPrefs.GetInt( "InterviewPow1021" ) );
		Board();
		Assert.Equal( 1, PlayerPrefs.GetInt( "InterviewPow1021" ) );
		WaitFor( "611_Advertise" );
	}

	[Fact]
	public void ShakeBlastAndFadeRowsRunAndMoveTheScriptOn()
	{
		// 1030 is unlocked here so the second half of the test can open it from the list.
		PlayerPrefs.SetInt( "InterviewNew1030", 2 );
		OnAir( 1018 );
		Board();
		// No 60-frame wait after this tap, so the shake is caught within 2 frames while the
		// backgrounds are still offset.
		TapObject( "goMessageBord" );
		Frames( 2 );
		// SHAKE shakes the backgrounds, BLAST fires, and the next line shows
		Assert.NotEqual( 0f, GameObject.Find( "goAdvBg" ).transform.position.x );
		Assert.NotEqual( 0f, GameObject.Find( "goQuad" ).transform.position.x );
		Assert.NotNull( GameObject.Find( "goBlast" ) );
		Assert.Equal( "Then spend it at my shop!", Text( "goAdvText" ) );
		Frames( 60 );
		// After 60 frames the shake has ended and the background is back at (0, 1, 0).
		Assert.Equal( new Vector3( 0, 1, 0 ), GameObject.Find( "goAdvBg" ).transform.position );

		// FADE_OUT and FADE_IN go on by themselves; a tap while fading is ignored
		Application.LoadLevel( "501_InterviewList" );
		WaitFor( "501_InterviewList" );
		TapObject( "goInterview1030" );
		WaitFor( "511_InterviewDemo" );
		WaitFor( "601_InterviewOnAir" );
		Frames( 60 );
		TapObject( "goMessageBord" );
		// Only the second tap writes the Fade in Tap log line. 60 frames later the new background
		// and line are shown.
		Assert.DoesNotContain( "Log: Fade in Tap", Host.Log );
		TapObject( "goMessageBord" );
		Assert.Contains( "Log: Fade in Tap", Host.Log );
		Frames( 60 );
		Assert.Equal( "bg_lab_machine", Sprite( "goAdvBg" ) );
		Assert.Equal( "A machine that bounces!", Text( "goAdvText" ) );
	}

	[Fact]
	public void ACharacterRowTappedToWhileItsSlideInRunsKeepsTheCharacter()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		PlayerPrefs.SetInt( "InterviewNew1002", 2 );
		ToLobby();
		Application.LoadLevel( "501_InterviewList" );
		WaitFor( "501_InterviewList" );
		TapObject( "goInterview1002" );
		WaitFor( "511_InterviewDemo" );
		WaitFor( "601_InterviewOnAir" );
		while( SingletonMonoBehaviour<FadeManager>.Instance.isFading ) Frames( 1 );
		Board();
		Assert.Equal( "Hey! Hands off!", Text( "goAdvText" ) );
		// The character ends at (0, -1, 0) at nearly full height even though the tap came during
		// its slide-in.
		Assert.Equal( new Vector3( 0, -1, 0 ), GameObject.Find( "goC1" ).transform.position );
		Assert.True( GameObject.Find( "goC1" ).transform.localScale.y > 0.9f );
	}

	[Fact]
	public void WithNothingSelectedTheSampleScriptPlaysAndAWaitGoesOnAlone()
	{
		PlayerPrefs.SetInt( "Capital", 0 );
		ToLobby();
		// Loading the on-air scene directly, with no interview chosen, plays a built-in sample
		// script.
		Application.LoadLevel( "601_InterviewOnAir" );
		WaitFor( "601_InterviewOnAir" );
		Assert.Equal( "Here are today's voices of the town!", Text( "goAdvText" ) );
		Board();
		TapObject( "goMessageBord" );
		Assert.Equal( "Thank you!", Text( "goAdvText" ) );
		// a tap during the wait does not move the script on
		TapObject( "goMessageBord" );
		Assert.Equal( "Thank you!", Text( "goAdvText" ) );
		// The wait row moves on by itself within 40 frames, and once the script ends the scene
		// stays put.
		Frames( 40 );
		Assert.Equal( "Tell me more next time.", Text( "goAdvText" ) );
		Frames( 40 );
		Assert.Equal( "601_InterviewOnAir", Scene );
	}

	[Fact]
	public void TheAdOpensTheInterviewsAddressOrTheDefaultAndBackLeadsOn()
	{
		OnAir( 1021 );
		// The first line shows on entry. Two taps show lines two and three, and the third goes
		// past the end to the advert.
		Board();
		Board();
		Board();
		WaitFor( "611_Advertise" );
		Assert.Equal( "snap_game_lateman", Sprite( "goAdvertiseButton" ) );
		TapObject( "goAdvertiseButton" );
		Assert.Equal( "https://play.google.com/store/apps/details?id=com.zendato.broslate", Host.OpenedUrls.Last() );
		TapObject( "goReturnButton" );
		WaitFor( "401_Gossip" );
		// Setting 1002 and reloading the advert shows that its art and address follow
		// selectGosIntId.
		SingletonMonoBehaviour<DataManager>.Instance.selectGosIntId = 1002;
		Application.LoadLevel( "611_Advertise" );
		WaitFor( "611_Advertise" );
		Assert.Equal( "snap_game_zendato", Sprite( "goAdvertiseButton" ) );
		TapObject( "goAdvertiseButton" );
		Assert.Equal( "https://www.facebook.com/zendato", Host.OpenedUrls.Last() );
		Application.LoadLevel( "621_Premium" );
		WaitFor( "621_Premium" );
		Assert.Equal( "About the premium edition\nPlay with no ads", Text( "goPremiumText" ) );
		// The premium button must open exactly one more address, and its return leads back to the
		// advert.
		int opened = Host.OpenedUrls.Count;
		TapObject( "goAdvertiseButton" );
		Assert.Equal( opened + 1, Host.OpenedUrls.Count );
		TapObject( "goReturnButton" );
		WaitFor( "611_Advertise" );
	}
}
