/*
 * Each share button gives a one-time reward: it opens a share page for the store listing that
 * matches the platform, disables itself, records the click in PlayerPrefs, adds points to the
 * shared SplashScreen.globalPoints total and saves that total through ZPlayerPrefs under MONEY.
 * Start reads the click flags, so buttons that were already used stay disabled in later sessions.
 */
using UnityEngine;
using UnityEngine.UI;

public class shareOnSM : MonoBehaviour {

	public Button FacebookButton;
	public Button TwitterButton;
	public Button GooglePlusButton;
	public Text money;

	private string Address = "http://twitter.com/intent/tweet";

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("fbClicked", 0) == 1) {
			FacebookButton.interactable = false;
		}

		if (PlayerPrefs.GetInt ("twitterClicked", 0) == 1) {
			TwitterButton.interactable = false;
		}

		if (PlayerPrefs.GetInt ("googlePlusClicked", 0) == 1) {
			GooglePlusButton.interactable = false;
		}


	}
	
	public void shareOnFacebook(){

		// Every platform other than the iPhone player, including the editor and desktop, gets the
		// first link.
		if (Application.platform != RuntimePlatform.IPhonePlayer) 
		{
			Application.OpenURL ("http://www.facebook.com/sharer/sharer.php?u=play.google.com/store/apps/details?id=com.example.offroadracer");
		}
		else 
		{
			Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://itunes.apple.com/us/app/id0000000000");
		}
		FacebookButton.interactable = false;
		PlayerPrefs.SetInt ("fbClicked", 1);
		// This share adds 2000 points, so a total of 500 becomes 2500 before it is displayed and
		// saved.
		SplashScreen.globalPoints += 2000;
		money.text = "Points: " + SplashScreen.globalPoints;
		ZPlayerPrefs.SetInt ("MONEY", SplashScreen.globalPoints);
	}

	public void shareOnTwitter(){

		if (Application.platform != RuntimePlatform.IPhonePlayer) 
		{
			// Only the message text carries content; the url and related parameters each hold just
			// an escaped tab.
			Application.OpenURL(Address +
				"?text=" + WWW.EscapeURL("Off-Road 4x4 Racer 3D #OffRoadRacer3D - https://play.google.com/store/apps/details?id=com.example.offroadracer") +
				"&amp;url=" + WWW.EscapeURL("\t") +
				"&amp;related=" + WWW.EscapeURL("\t") +
				"&amp;lang=" + WWW.EscapeURL("en"));
		}
		else 
		{
			Application.OpenURL(Address +
				"?text=" + WWW.EscapeURL("Off-Road 4x4 Racer 3D #OffRoadRacer3D - https://itunes.apple.com/us/app/id0000000000") +
				"&amp;url=" + WWW.EscapeURL("\t") +
				"&amp;related=" + WWW.EscapeURL("\t") +
				"&amp;lang=" + WWW.EscapeURL("en"));
		}
		TwitterButton.interactable = false;
		PlayerPrefs.SetInt ("twitterClicked", 1);
		// This share pays 1000 points, half of what each of the other two pays.
		SplashScreen.globalPoints += 1000;
		money.text = "Points: " + SplashScreen.globalPoints;
		ZPlayerPrefs.SetInt ("MONEY", SplashScreen.globalPoints);
	}

	public void shareOnGooglePlus(){

		if  (Application.platform != RuntimePlatform.IPhonePlayer) 
			{
				Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.offroadracer");
				}
		else 
		{
			Application.OpenURL("https://plus.google.com/share?url=https://itunes.apple.com/us/app/id0000000000");
		}
		GooglePlusButton.interactable = false;
		// This flag only controls whether the button is disabled on later runs, while the points
		// total is saved separately under MONEY.
		PlayerPrefs.SetInt ("googlePlusClicked", 1);
		SplashScreen.globalPoints += 2000;
		money.text = "Points: " + SplashScreen.globalPoints;
		ZPlayerPrefs.SetInt ("MONEY", SplashScreen.globalPoints);
	}
}
