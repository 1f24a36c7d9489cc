/*
 * Sends a player's leaderboard entry to a server and fetches the top lists and the player's own
 * rank, using plain HTTP GET requests through Unity's WWW, each run as a coroutine by a public
 * start method. A post puts id_phone, name, cup, tajrobe and avator_and_team in the query string,
 * along with an MD5 hex digest of name, cup and secretKey. A fetch splits the reply on '-' and
 * hands the pieces to btnRelateBacktory_in_HS. The _haftegi starters pick the _h_zoj or _h_fard
 * URL from the parity of whole weeks since Time_for_subtract. They store it in the shared _haftegi
 * field, then start the coroutine that reads that field.
 */
using System.Collections;
using UnityEngine;
using System;
using norlatro.Tag_ConnectToServer;
using UnityEngine.UI;

public class HSController : MonoBehaviour {
	public btnRelateBacktory btnRelateBacktory_in_HS;
	/// <summary>
	/// Appended to queries unescaped. The rank fetches overwrite it with
	/// SystemInfo.deviceUniqueIdentifier, so a later post sends the device id unless something sets
	/// the field again.
	/// </summary>
	public string id_phone;
	public string name;
	public int cup;
	public int cup_haftegi;
	public int tajrobe;
	public int avator_and_team;
	/// <summary>
	/// Reference point for the week parity in the _haftegi starters. Being public and static, any
	/// script can move it and so flip which URL set is used.
	/// </summary>
	public static DateTime Time_for_subtract=new DateTime(2019,7,6,0,1,0);
	void Start () {
	}

	private string secretKey = "YOUR_SECRET_KEY"; // Edit this value and make sure it's the same as the one stored on the server

	private string addScoreURL = "leaderboard.example/esm_php/addscore14.php?";
	private string highscoreURL= "leaderboard.example/esm_php/display8.php";
	private string myscoreURL= "leaderboard.example/esm_php/myRank.php?";


	/// <summary>
	/// These three _haftegi fields are what the coroutines read. The starters overwrite each one
	/// with a _h_zoj or _h_fard URL just before starting the coroutine.
	/// </summary>
	private string addScoreURL_haftegi = "leaderboard.example/addscore14_haftegi.php?";
	private string highscoreURL_haftegi = "leaderboard.example/display8_haftegi.php";
	private string myscoreURL_haftegi = "leaderboard.example/myRank_haftegi.php?";

	private string addScoreURL_h_fard = "leaderboard.example/esm_php/addscore_h_fard.php?";
	private string highscoreURL_h_fard = "leaderboard.example/esm_php/display_h_fard.php";
	private string myscoreURL_h_fard = "leaderboard.example/esm_php/myRank_h_fard.php?";

	private string addScoreURL_h_zoj = "leaderboard.example/esm_php/addscore_h_zoj.php?";
	private string highscoreURL_h_zoj = "leaderboard.example/esm_php/display_h_zoj.php";
	private string myscoreURL_h_zoj = "leaderboard.example/esm_php/myRank_h_zoj.php?";

	public static int x_fard=-1;
	public static int x_zoj=-1;

    /// <summary>
    /// The coroutines are private, so these wrappers are the way in. Each returns at once while its
    /// request runs across frames.
    /// </summary>
    public void startGetScores() {
        StartCoroutine(GetScores());
    }

    public void startGetMyRank() {
        StartCoroutine (GetMyRank ());
	}

	public void startPostScores(){
        StartCoroutine (PostScores ());
	}

	public void startGetScores_haftegi(){
		
		// Whole days divided by 7 gives whole weeks: an even count picks _h_zoj and an odd count
		// picks _h_fard. At 20 days, 20/7 = 2, so _h_zoj; at 10 days it is 1, so _h_fard. Before
		// the reference point, division truncates toward zero: -3 days gives 0, which is even; -8
		// days gives -1, and -1 % 2 = -1, so _h_fard.
		if ((DateTime.Now.Subtract (Time_for_subtract).Days /7 )%2==0) {
			highscoreURL_haftegi = highscoreURL_h_zoj;
			StartCoroutine (GetScores_haftegi());

		} else {
			highscoreURL_haftegi = highscoreURL_h_fard;
			StartCoroutine (GetScores_haftegi());
		}
	}

	public void startGetScores_haftegi_gozashte(){
	}

	public void startGetMyRank_haftegi(){
		if ((DateTime.Now.Subtract (Time_for_subtract).Days /7 )%2==0) {
			myscoreURL_haftegi = myscoreURL_h_zoj;
			StartCoroutine (GetMyRank_haftegi());

		} else {
			myscoreURL_haftegi = myscoreURL_h_fard;
			StartCoroutine (GetMyRank_haftegi());
		}
	}

	public void startPostScores_haftegi() {
		// Uses the same parity, so in a given week posts go to the set that the list and rank
		// fetches read.
		if ((DateTime.Now.Subtract (Time_for_subtract).Days / 7) % 2 == 0) {
			addScoreURL_haftegi = addScoreURL_h_zoj;
			StartCoroutine (PostScores_haftegi());

		} else {
			addScoreURL_haftegi=addScoreURL_h_fard;
			StartCoroutine (PostScores_haftegi());


		}
	}

	public void updateOnlineHighscoreData(){
		
	}

	/// <summary>
	/// Hashes the input's UTF-8 bytes with MD5 and writes each of the 16 bytes as two lowercase hex
	/// digits. Convert.ToString(b, 16) drops a leading zero, which PadLeft(2) puts back: byte 10
	/// gives "a", padded to "0a". The final PadLeft(32) never adds anything, since 16 bytes always
	/// yield 32 digits.
	/// </summary>
	public string Md5Sum(string strToEncrypt)
	{
		System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);

		// encrypt bytes
		System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] hashBytes = md5.ComputeHash(bytes);

		// Convert the encrypted bytes back to a string (base 16)
		string hashString = "";

		for (int i = 0; i < hashBytes.Length; i++)
		{
			hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}

		return hashString.PadLeft(32, '0');
	}

	// remember to use StartCoroutine when calling this function!
	IEnumerator PostScores() {
		print ("PostScores");
		//this is a new user, create a new highscore entry
		string hash = Md5Sum(name+cup+secretKey);
		string post_url = addScoreURL + "id_phone=" + id_phone + "&name=" + WWW.EscapeURL(name) + "&cup=" + cup + "&tajrobe=" + tajrobe+"&avator_and_team="+avator_and_team + "&hash=" + hash;
		print ("post_url:   "+post_url);

		// Post the URL to the site and create a download object to get the result.
		WWW hs_post = new WWW("http://"+post_url);
		yield return hs_post; // Wait until the download is done

		if (hs_post.error != null)
		{
			print ("There was an error posting the high score: " + hs_post.error);
		}
	}



	// remember to use StartCoroutine when calling this function!
	IEnumerator GetScores() {

		string help="";
		WWW hs_get = new WWW("http://"+highscoreURL);
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}

		// For "a-b-" the split gives a, b and an empty last piece, and the loop stops at Length-1,
		// so the piece after the last '-' is always skipped. On error, help stays empty, the split
		// yields one empty piece, and nothing reaches the UI.
		string[] help_split = help.Split(new[] {'-'});

		for (int i = 0; i < help_split.Length-1; i=i+1) {
			print ("*********************************************");
			btnRelateBacktory_in_HS.set_radifhaye_Top_leaderboard_in_ui (i,help_split[i]);
			print (help_split [i]);
		}
	}

	IEnumerator GetMyRank() {

		// The device id replaces id_phone before the request and stays in the field afterwards.
		id_phone=SystemInfo.deviceUniqueIdentifier;

		string help="";
		WWW hs_get = new WWW("http://"+myscoreURL+"id_phone="+id_phone );
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}
		string[] help_split = help.Split(new[] {'-'});

		for (int i = 0; i < help_split.Length-1; ++i) {
			print ("*********************************************");

			btnRelateBacktory_in_HS.set_radifhaye_My_leaderboard_in_ui(help_split[i]);

			print (help_split[i]);
		}
	}

	IEnumerator PostScores_haftegi() {

		print ("PostScores_haftegi");
		//this is a new user, create a new highscore entry
		string hash = Md5Sum(name+cup_haftegi+secretKey);
		string post_url = addScoreURL_haftegi + "id_phone=" + id_phone + "&name=" + WWW.EscapeURL(name) + "&cup=" + cup_haftegi + "&tajrobe=" + tajrobe+"&avator_and_team="+avator_and_team + "&hash=" + hash;
		print ("post_url:   "+post_url);

		// Post the URL to the site and create a download object to get the result.
		WWW hs_post = new WWW("http://"+post_url);
		yield return hs_post; // Wait until the download is done

		if (hs_post.error != null)
		{
			print ("There was an error posting the high score: " + hs_post.error);
		}
	}



	// remember to use StartCoroutine when calling this function!
	IEnumerator GetScores_haftegi() {

		string help="";
		WWW hs_get = new WWW("http://"+highscoreURL_haftegi);
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}
		string[] help_split = help.Split(new[] {'-'});

		for (int i = 0; i < help_split.Length-1; i=i+1) {
			print ("*********************************************");

			btnRelateBacktory_in_HS.set_radifhaye_Top_leaderboard_in_ui_haftegi (i,help_split[i]);

			print (help_split [i]);
		}
	}

	IEnumerator GetScores_haftegi_gozashte() {

		string help="";
		WWW hs_get = new WWW("http://"+highscoreURL_haftegi);
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}
		string[] help_split = help.Split(new[] {'-'});

		// Only the first piece is passed, even when the reply holds more. On error, help is empty,
		// so the UI receives an empty string at index 0 rather than nothing.
		for (int i = 0; i < 1; ++i) {
			print ("*********************************************");

			btnRelateBacktory_in_HS.set_radifhaye_Top_leaderboard_in_ui_haftegi_gozashte(i,help_split[i]);

			print (help_split [i]);
		}

	}

	IEnumerator GetMyRank_haftegi() {

		id_phone=SystemInfo.deviceUniqueIdentifier;

		string help="";
		WWW hs_get = new WWW("http://"+myscoreURL_haftegi+"id_phone="+id_phone );
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}
		string[] help_split = help.Split(new[] {'-'});

		for (int i = 0; i < help_split.Length-1; ++i) {
			print ("*********************************************");

			btnRelateBacktory_in_HS.set_radifhaye_My_leaderboard_in_ui_haftegi(help_split [i]);

			print (help_split [i]);
		}
	}

	IEnumerator GetMyRank_haftegi_gozashte() {

		id_phone=SystemInfo.deviceUniqueIdentifier;

		string help="";
		WWW hs_get = new WWW("http://"+myscoreURL_haftegi+"id_phone="+id_phone );
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}else{
			help=hs_get.text;
		}
		string[] help_split = help.Split(new[] {'-'});

		for (int i = 0; i < help_split.Length-1; ++i) {
			print ("*********************************************");

			// Each piece starts a coroutine by name on the btnRelateBacktory_in_HS component, with
			// that piece as its single argument.
			btnRelateBacktory_in_HS.StartCoroutine( "set_radifhaye_My_leaderboard_in_ui_haftegi_gozashte",help_split [i]);

			print (help_split [i]);
		}
	}


	public void test(){
		id_phone="350";
		name="test_add2";
		cup=160;
		tajrobe=22;
		avator_and_team = 102;
		startPostScores ();
	}
}
