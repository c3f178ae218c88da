using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class NativeAdKontroler : MonoBehaviour {

	public static bool ad_loaded;
	public static string title_text_str;
	public static string calltoaction_text_str;
	public static string ad_text_str;
	// Kept for the ad's AdChoices link.
	public static string ad_choises_url;

	// The ad's panel is a child, so that "NativeAd" itself stays active and GameObject.Find reaches it.
	public GameObject panel;
	public Text title_text;
	public Text ad_text;
	public Text calltoaction_text;
	public RawImage slika;

	void OnEnable(){
		// Komunikacija reaches this object only while it is active, so the state is applied here too.
		if (ad_loaded) {
			Ukljuci (string.Empty);
		} else {
			Iskljuci (string.Empty);
		}
	}

	void Ukljuci(string s){
		title_text.text = title_text_str;
		ad_text.text = ad_text_str;
		calltoaction_text.text = calltoaction_text_str;
		// The activity saves the picture at the path that Komunikacija.Awake sends it.
		string putanja = Application.persistentDataPath + Podesavanja.ime_foldera + "/NativeAd/ad.png";
		if (File.Exists (putanja)) {
			Texture2D tekstura = new Texture2D (2, 2);
			tekstura.LoadImage (File.ReadAllBytes (putanja));
			slika.texture = tekstura;
		}
		panel.SetActive (true);
	}

	void Iskljuci(string s){
		panel.SetActive (false);
	}
}
