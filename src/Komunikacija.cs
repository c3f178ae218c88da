/*
 * Bridges the Unity scene and the hosting Android activity. Most public methods forward a method
 * name, sometimes with one string or int, to the current activity through the generic helpers near
 * the end. Other public methods receive string callbacks and store their data in static fields of
 * Podesavanja and NativeAdKontroler. Awake keeps one instance in Sistem and prepares the storage
 * folders, while pause and resume events save an exit time, request an ad after a long absence and
 * swap notification scheduling. Two flags match an image-picker request against the path that may
 * come back, and two parsers turn '#'-separated package lists into share-button slots.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

public class Komunikacija : MonoBehaviour {

	/// <summary>
	/// Static handle to the instance that survives Awake, through which other scripts reach this
	/// bridge.
	/// </summary>
	public static Komunikacija Sistem;

    public Transform kontrola_share_menija;

	/// <summary>
	/// Set by OdaberiSliku when the native picker is opened. ProveraBackA reads it and clears it
	/// after the app resumes.
	/// </summary>
	public bool	treba_da_bira_sliku;
	/// <summary>
	/// Set by ZapamtiPutanju when an image path arrives. If it is still false when ProveraBackA
	/// runs, the pick counts as abandoned.
	/// </summary>
	public bool	izabrana_slika;

    public GameObject PocetniEkran;
    public GameObject kontrolaPocetniEkran;

	public void Prikazan_Chartboost(string s) {}
	public void Sklonjen_Chartboost(string s) {}

	/// <summary>
	/// Handles an image path handed over from another app. The share menu's gallery control first
	/// returns to its home screen, then ZapamtiPutanju records the path and routes the flow to
	/// cropping.
	/// </summary>
	public void IzIntentaNekeDrugeAplikacije(string putanja_slike){
		kontrola_share_menija.GetComponent<kontrolaGalerije>().IdiNaHomeEkran();

		ZapamtiPutanju(putanja_slike);
	}

	/// <summary>
	/// Destroy is deferred to the end of the frame, so the folder setup and native call below still
	/// run for a duplicate instance.
	/// </summary>
	void Awake(){
		if (Sistem == null) {
			Sistem = this;
		} else if (Sistem != this) {
			Destroy (gameObject);
		}

		// kreiranje sopstvenog foldera
		if (!Directory.Exists (Application.persistentDataPath + Podesavanja.ime_foldera)) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera);
		}

		if (!Directory.Exists (Application.persistentDataPath + Podesavanja.ime_foldera + "/NativeAd")) {
			Directory.CreateDirectory (Application.persistentDataPath + Podesavanja.ime_foldera + "/NativeAd");
		}

		// Passes the native side a file path inside the NativeAd folder, which the lines just
		// above have created.
		Android_Funkcija_String ("SetNativeAdsPathForImages", Application.persistentDataPath + Podesavanja.ime_foldera + "/NativeAd/ad.png");
	}

	/// <summary>
	/// Unity calls this with paused true when the app goes to the background and false when it
	/// returns. On return, the picker check and the ad timer run and notifications are cancelled.
	/// On leaving, the exit time is saved and notifications are scheduled.
	/// </summary>
	void OnApplicationPause (bool paused){ 
		if (!paused) {

			Proveri_Dal_Je_Iz_Kamere_Kliknuta_Galerija_Pa_Onda_Back ();

			Resume ();
            Notifikacije.notif.Otkazi_sve_notifikacije();
		} else {
			//STA RADIITI KADA SE IGRA PAUZIRA
			Pause();
            Notifikacije.notif.Zakazi_notifikacije();

		}
	}

    void OnDestroy()
    {
        // Notifications are scheduled again when this object is destroyed, apart from the pause
        // path.
        Notifikacije.notif.Zakazi_notifikacije();
    }

	public void Pause(){
		// ToBinary packs the ticks and the kind into one long. It is stored as a string because
		// PlayerPrefs has no 64-bit setter, and Save writes it out at once.
		PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.Save ();
	}

	public void Resume(){
		DateTime novoVreme = DateTime.Now;
		// When no exit time was saved, the default is the current time, so the difference is zero
		// and no ad is requested.
		long vremeBinarno = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", novoVreme.ToBinary().ToString()));
		DateTime staroVreme = DateTime.FromBinary(vremeBinarno);
		TimeSpan vremeRazlike = novoVreme.Subtract(staroVreme);

		// Only an absence longer than ten minutes requests ad type 1. An exit saved eleven minutes
		// before resume gives TotalMinutes 11 and calls Reklame(1); exactly 10 does not.
		if (vremeRazlike.TotalMinutes > 10) {

			Reklame(1);
		}

	}


	public void ShareujToUnlockTW(){
		// All three share-to-unlock calls pass the first entry of the notification text array as
		// their argument. They differ only in the Java method name.
		Android_Funkcija_String ("ShareujToUnlockTW", Spisak_Tekstova.niz_tekstova_za_notifikacije[0]);
	}

	public void ShareujToUnlockVK(){
		Android_Funkcija_String ("ShareujToUnlockVK", Spisak_Tekstova.niz_tekstova_za_notifikacije[0]);
	}

	public void ShareujToUnlockDef(){
		Android_Funkcija_String ("ShareujToUnlockDef", Spisak_Tekstova.niz_tekstova_za_notifikacije[0]);
	}

	public void ProveriInternet(){
		Debug.Log ("------> PROVERI INTERNET <------");
		Android_Simple_Funkcija ("ProveriInternet");
	}

	public void ProveriDostupnostVidea(){
		Debug.Log ("------> PROVERI DOSTUPNOST VIDEA <------");
		Android_Simple_Funkcija ("ProveriDostupnostVidea");
	}

	public void VideoReklama(){
		Debug.Log ("------> VIDEO REKLAMA <------");
		Android_Simple_Funkcija ("VideoReklama");
	}

	/// <summary>
	/// Forwards the integer ad type unchanged; Resume is the caller here and passes 1.
	/// </summary>
	public void Reklame(int tip){
		Android_Funkcija_Int ("Reklame", tip);
	}

	/// <summary>
	/// Sends the event name to the native side unchanged.
	/// </summary>
	public void Flurry_Event(string ime_eventa){
		Android_Funkcija_String ("Flurry_Event", ime_eventa);
	}

	void Proveri_Dal_Je_Iz_Kamere_Kliknuta_Galerija_Pa_Onda_Back(){
		// Stopping by name before starting means repeated resumes restart the 0.3 second wait
		// instead of stacking several checks.
		StopCoroutine ("ProveraBackA");
		StartCoroutine ("ProveraBackA");
	}
	IEnumerator ProveraBackA(){
		// The delay gives ZapamtiPutanju time to set izabrana_slika if a path arrives shortly
		// after the app regains focus.
		yield return new WaitForSeconds (0.3f);
		//proveri da je stigla slika posle com.android.gallery-a !!!!!!
		if (treba_da_bira_sliku && !izabrana_slika) {
			Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_pocetni;

            PocetniEkran.SetActive(true);
		}
		// Both flags are cleared on every run, whichever branch was taken, so the next resume does
		// not reuse this request's state.
		treba_da_bira_sliku = false;
		izabrana_slika = false;
	}

	/// <summary>
	/// Setting izabrana_slika here is what stops ProveraBackA from showing the start screen. The
	/// path is stored in PlayerPrefs under a fixed key, and the start-screen controller is notified
	/// with an empty string, so this call does not hand it the path.
	/// </summary>
	public void ZapamtiPutanju(string putanja){
		izabrana_slika = true;
        Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_crop;
		PlayerPrefs.SetString ("putanja_do_slike_iz_galerije_uredjaja", putanja);

        kontrolaPocetniEkran.GetComponent<kontrolaPocetniEkran>().Izabrana_Slika(string.Empty);
    }

	/// <summary>
	/// Stores the path under a key separate from the gallery pick, so the two paths never overwrite
	/// each other.
	/// </summary>
	public void PutanjaZadnjeSlike(string putanja){
		PlayerPrefs.SetString ("putanja_do_zadnje_slike", putanja);
	}

	public void ProveriZadnjuSliku(){
		Android_Simple_Funkcija ("GetZadnjiFajlSrediIPosaljiPoruku");
	}
	public void MoreApps(){
		Android_Simple_Funkcija ("MoreApps");
	}
	public void Rate(){
		Android_Simple_Funkcija ("Rate");
	}
	public void MailTo(){
		Android_Simple_Funkcija ("MailTo");
	}

	public void UpaliBlic(){
		Android_Simple_Funkcija ("UpaliBlic");
	}
	public void UgasiBlic(){
		Android_Simple_Funkcija ("UgasiBlic");
	}

	/// <summary>
	/// Each loader request cancels both pending timers before starting its own, so at most one
	/// delayed show is waiting. The two requests differ only in delay: 0.5 s here and 0.1 s in
	/// UpaliLoader2.
	/// </summary>
	public void UpaliLoader() {
		StopCoroutine ("Loader2");
		StopCoroutine ("Loader");
		StartCoroutine ("Loader");
	}
	public void UpaliLoader2() {
		StopCoroutine ("Loader");
		StopCoroutine ("Loader2");
		StartCoroutine ("Loader2");
	}

	IEnumerator Loader2() {
		yield return new WaitForSeconds (0.1f);
		Android_Simple_Funkcija ("UpaliLoader");
	}
	IEnumerator Loader() {
		yield return new WaitForSeconds (0.5f);
		Android_Simple_Funkcija ("UpaliLoader");
	}

	/// <summary>
	/// Cancelling the timers first means a loader hidden within its delay is never shown.
	/// UpaliLoader followed by UgasiLoader 0.2 s later sends only the hide call.
	/// </summary>
	public void UgasiLoader() {
		StopCoroutine ("Loader2");
		StopCoroutine ("Loader");
		Android_Simple_Funkcija ("UgasiLoader");
	}

	public void OdaberiSliku(){
		// The flag is raised before the picker opens so the resume check can tell whether the pick
		// completed.
		treba_da_bira_sliku = true;
		Android_Simple_Funkcija ("OdaberiSliku");
	}


	/// <summary>
	/// Each call looks up the current activity through Unity's UnityPlayer Java class and invokes
	/// the named instance method on it. The using blocks dispose both JNI references afterwards.
	/// The three helpers below follow the same pattern with one string, one int or two string
	/// arguments.
	/// </summary>
	public void Android_Simple_Funkcija(string funkcija){
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (funkcija);
			}
		}
	}

	public void Android_Funkcija_String(string ime_funkcije, string parametar){
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, parametar);
			}
		}
	}

	public void Android_Funkcija_Int(string ime_funkcije, int parametar){
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, parametar);
			}
		}
	}


	public void Android_Funkcija_Dva_String_Parametra(string ime_funkcije, string prvi_parametar, string drugi_parametar){
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, prvi_parametar, drugi_parametar);
			}
		}
	}



	void OnEnable() {

	}

	public void PrikaziBaner(){
		// Both banner calls pass the same fixed string argument; only the Java method name
		// differs.
		Android_Funkcija_String ("PrikaziBaner", " aaa ");
	}

	public void SkloniBaner(){
		Android_Funkcija_String ("SkloniBaner", " aaa ");
	}

	//TWITTER ; FACEBOOK ; WEIBO ; WECHAT ; VK ; OK ; DEFAULT
	public void Instalirane_Aplikacije_Za_Prvi_Red(string s){

		// Parses a '#'-separated list whose first token is a number and whose other tokens are
		// package names. Because kolik is capped at 4, only tokens 1 to 3 are inspected: for
		// "5#a#b#c#d" the loop reads a, b and c and ignores d.
		string[] tokens = s.Split ('#');

		int kolik = tokens.Length;
		if (tokens.Length > 4) {
			kolik = 4;
		}

		// The leading number plus one, capped at 4. "0" gives 1, "2" gives 3, and "5" gives 6,
		// which is clamped to 4. A non-numeric first token makes Convert.ToInt32 throw.
		Podesavanja.share_varijanta_prvi_red = Convert.ToInt32 (tokens [0]) + 1;

		if (Podesavanja.share_varijanta_prvi_red > 4) {
			Podesavanja.share_varijanta_prvi_red = 4;
		}

		// brojac counts matched packages and picks the next free slot: each match writes slot
		// brojac+1, then increments it. The first branch assigns slot 1 whatever brojac holds.
		int brojac = 0;
		// Two branches also set ima_twitter or ima_vk to true. Nothing in this method sets them
		// back to false, so a flag from an earlier call stays set.
		for (int i = 1; i < kolik; i++) {
			if (tokens [i] == "com.instagram.android") {
				// 1 dugme - instagram
				Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram;
				brojac++;
			} else if (tokens [i] == "com.facebook.katana") {
				// 1 dugme - facebook default
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook;}
				brojac++;
			}  else if (tokens [i] == "com.twitter.android") {
				// 1 dugme - twitter
				Podesavanja.ima_twitter = true;
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;}
				if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;}
				brojac++;
			} else if (tokens [i] == "com.sina.weibo") {
				// 1 dugme - weibo
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;}
				if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;}
				brojac++;
			} else if (tokens [i] == "com.tencent.mm") {
				// 1 dugme - wechat
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;}
				if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;}
				brojac++;
			} else if (tokens [i] == "com.vkontakte.android") {
				// 1 dugme - vk
				Podesavanja.ima_vk = true;
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;}
				if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;}
				brojac++;
			} else if (tokens [i] == "ru.ok.android") {
				// 1 dugme - ok
				if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;}
				if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;}
				if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;}
				brojac++;
			}
		}

		// After the loop, the default share button takes the first unused slot. With the cap
		// above, brojac is at most 3, so slot 4 is as far as it reaches. Two matches give brojac
		// 2, and the default lands in slot 3.
		Debug.Log ("brojac : " + brojac);

		// 1 dugme - default
		if (brojac == 0) {Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.DefaultShare;}
		else if (brojac == 1) {Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.DefaultShare;}
		else if (brojac == 2) {Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.DefaultShare;}
		else  {Podesavanja.Dugme_Prvi_Red_4 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.DefaultShare;}
	}

	public void CalldoradoSettings(){
		Debug.Log("Upali Calldorado Settings");
		Android_Simple_Funkcija ("CalldoradoSettings");
	}

	public void LikeUsOnFacebook(){
		Debug.Log("Upali Like Us On Facebook");
		Android_Simple_Funkcija ("LikeUsOnFacebook");
	}

	/// <summary>
	/// Only the exact string "ima" marks the ad as loaded; any other value, including empty, marks
	/// it as not loaded. GameObject.Find returns only active objects, so an inactive NativeAd
	/// object receives neither message.
	/// </summary>
	public void UcitanNativeAd (string arg){

		if (arg == "ima") {
			NativeAdKontroler.ad_loaded = true;
			// control ui elemenata koji su vezani za add
			if (GameObject.Find ("NativeAd") != null) {
				// SendMessage calls the named method on every component of the found object.
				GameObject.Find ("NativeAd").SendMessage ("Ukljuci", string.Empty);
			}
		} else {
			NativeAdKontroler.ad_loaded = false;
			// control ui elemenata koji su vezani za add
			if (GameObject.Find ("NativeAd") != null) {
				GameObject.Find ("NativeAd").SendMessage ("Iskljuci", string.Empty);
			}
		}
	}
	/// <summary>
	/// These four setters store native-ad strings in static fields of NativeAdKontroler as
	/// received, with no checks.
	/// </summary>
	public void PodesiAdTitle (string arg){
		
		NativeAdKontroler.title_text_str = arg;
	}
	public void PodesiCallToAction (string arg){
		
		NativeAdKontroler.calltoaction_text_str = arg;
	}
	public void PodesiAdBody (string arg){
		
		NativeAdKontroler.ad_text_str = arg;
	}
	public void PodesiAdChoiceUrl (string arg){
		
		NativeAdKontroler.ad_choises_url = arg;
	}



	/// <summary>
	/// Uses the same token format as the first-row parser, but tokens[0]+1 is not capped and every
	/// package token is inspected. Matches fill slots 1 to 4, and the default button can also take
	/// slot 5. A non-numeric first token throws here as well.
	/// </summary>
	public void Instalirane_Aplikacije_Za_Drugi_Red(string s){

		string[] tokens = s.Split ('#');
		Podesavanja.share_varijanta_drugi_red = Convert.ToInt32 (tokens [0]) + 1;

		// brojac increments on every match, even when no branch can write the next slot any more.
		// The first branch writes slot 1 whatever brojac holds.
		int brojac = 0;
		for (int i = 1; i < tokens.Length; i++) {
			if (tokens [i] == "com.facebook.orca") {
				// 1 dugme - facebook messenger
				Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess;
				brojac++;
			} else if (tokens [i] == "com.viber.voip") {
				// 1 dugme - viber
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber;}
				brojac++;
			}  else if (tokens [i] == "com.dropbox.android") {
				// 1 dugme - dropbox
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;}
				brojac++;
			} else if (tokens [i] == "com.skype.raider") {
				// 1 dugme - skype
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;}
				brojac++;
			} else if (tokens [i] == "com.google.android.talk") {
				// 1 dugme - gtalk
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;}
				brojac++;
			} else if (tokens [i] == "com.whatsapp") {
				// 1 dugme - whatsapp
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;}
				brojac++;
			} else if (tokens [i] == "com.google.android.apps.plus") {
				// 1 dugme - google plus
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;}
				brojac++;
			} else if (tokens [i] == "com.tumblr") {
				// 1 dugme - tumblr
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;}
				brojac++;
			} else if (tokens [i] == "jp.naver.line.android") {
				// 1 dugme - line
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;}
				brojac++;
			} else if (tokens [i] == "com.tencent.mm") {
				// 1 dugme - wechat
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;}
				brojac++;
			} else if (tokens [i] == "com.google.android.apps.messaging") {
				// 1 dugme - google messenger
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;}
				brojac++;
			} else if (tokens [i] == "com.kakao.talk") {
				// 1 dugme - kakaotalk
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;}
				brojac++;
			} else if (tokens [i] == "kik.android") {
				// 1 dugme - kik
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;}
				brojac++;
			} else if (tokens [i] == "com.snapchat.android") {
				// 1 dugme - snapchat
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;}
				brojac++;
			} else if (tokens [i] == "com.linecorp.conference") {
				// 1 dugme - line conference
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;}
				brojac++;
			} else if (tokens [i] == "com.bbm") {
				// 1 dugme - bbm
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;}
				brojac++;
			} else if (tokens [i] == "com.sgiggle.production") {
				// 1 dugme - sgiggle
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;}
				brojac++;
			} else if (tokens [i] == "com.chopchat.mobile") {
				// 1 dugme - chopchat
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;}
				brojac++;
			} else if (tokens [i] == "com.renren.xiaonei.android") {
				// 1 dugme - renren
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;}
				brojac++;
			} else if (tokens [i] == "com.tencent.WBlog") {
				// 1 dugme - tencent weibo
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;}
				brojac++;
			} else if (tokens [i] == "com.tencent.mobileqq") {
				// 1 dugme - qq
				if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;}
				if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;}
				if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;}
				if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;}
				brojac++;
			} 
		}

		// 1 dugme - default
		if (brojac == 0) {Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;}
		// Together with the check just above, the default goes to slot brojac+1: three matches put
		// it in slot 4, four matches in slot 5. With five or more matches, none of these
		// conditions holds and no slot receives the default.
		if (brojac == 1) {Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;}
		if (brojac == 2) {Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;}
		if (brojac == 3) {Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;}
		if (brojac == 4) {Podesavanja.Dugme_Drugi_red_5 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;}
	}
}
