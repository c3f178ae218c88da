/*
 * Each xUnit test builds a fresh scene in its own temporary folder, sends lines to "Komunikacija"
 * as the host does, and checks the calls recorded by AndroidJavaObject. Tests that involve delays
 * pump frames in real time with Cekaj. The scene, the call list, Podesavanja and the other statics
 * are shared across the process, so parallel runs are turned off, and the constructor unloads the
 * previous scene and clears the call list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static Podesavanja;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Testovi {

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets a new, empty folder for the
	/// PlayerPrefs file and the NativeAd picture.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory ().FullName;
	/// <summary>
	/// This is the same static list that AndroidJavaObject.Call appends to, so clearing it here
	/// clears the recorder itself.
	/// </summary>
	readonly List<string> pozivi = AndroidJavaObject.Calls;
	/// <summary>
	/// Holds the calls made while the scene was built and activated, kept apart so each test's
	/// asserts see only the calls caused by its own messages.
	/// </summary>
	readonly string[] pozivi_pri_pokretanju;
	readonly GameObject komunikacija;

	public Testovi () {
		pozivi.Clear ();
		// NapraviScenu unloads the previous test's scene first, so GameObject.Find sees only this
		// one.
		komunikacija = Program.NapraviScenu (folder);
		pozivi_pri_pokretanju = pozivi.ToArray ();
		pozivi.Clear ();
	}

	void Posalji (params string[] linije) {
		foreach (string linija in linije) {
			Program.Isporuci (komunikacija, linija);
		}
	}

	/// <summary>
	/// Coroutines advance only when Frame is called, so waiting means pumping frames until the time
	/// is up; the 5 ms sleep keeps the loop from spinning.
	/// </summary>
	static void Cekaj (double sekundi) {
		DateTime kraj = DateTime.Now.AddSeconds (sekundi);
		while (DateTime.Now < kraj) {
			MonoBehaviour.Frame ();
			Thread.Sleep (5);
		}
	}

	/// <summary>
	/// Text i is expected to get a delay of (i + 1) days in seconds; for example, the third text
	/// gets 3 * 86400 = 259200, as in Zakazi_notifikacije.
	/// </summary>
	static string[] Podsetnici () {
		return Spisak_Tekstova.niz_tekstova_za_notifikacije.Select ((tekst, i) => "currentActivity.ZakaziNotifikaciju(" + tekst + ", " + (i + 1) * 86400 + ")").ToArray ();
	}

	[Fact]
	public void Pokretanje_pravi_foldere_a_druga_kopija_unistava_sebe () {
		string nativeAd = folder + ime_foldera + "/NativeAd";
		Assert.True (Directory.Exists (nativeAd));
		// Startup is expected to send the activity exactly one call, carrying the picture path
		// that NativeAdKontroler.Ukljuci later reads.
		Assert.Equal (new[] { "currentActivity.SetNativeAdsPathForImages(" + nativeAd + "/ad.png)" }, pozivi_pri_pokretanju);

		Komunikacija prvi = Komunikacija.Sistem;
		GameObject drugi = new GameObject ("Komunikacija");
		drugi.AddComponent<Komunikacija> ();
		drugi.SetActive (true);
		// The second copy is expected to destroy itself, and the == operator reports a destroyed
		// object as null.
		Assert.True (drugi == null);
		Assert.Same (prvi, Komunikacija.Sistem);
	}

	[Fact]
	public void Loader_se_pali_posle_kasnjenja_osim_ako_je_ugasen () {
		// Turning the loader off before the delay ends is expected to cancel the pending
		// UpaliLoader call.
		Posalji ("UpaliLoader", "UgasiLoader");
		Cekaj (0.6);
		Assert.Equal (new[] { "currentActivity.UgasiLoader()" }, pozivi);

		pozivi.Clear ();
		Posalji ("UpaliLoader");
		// No call is expected after 0.3 s and one is expected by 0.7 s, so the delay falls in
		// between.
		Cekaj (0.3);
		Assert.Empty (pozivi);
		Cekaj (0.4);
		Assert.Equal (new[] { "currentActivity.UpaliLoader()" }, pozivi);

		pozivi.Clear ();
		Posalji ("UpaliLoader2");
		Cekaj (0.2);
		Assert.Equal (new[] { "currentActivity.UpaliLoader()" }, pozivi);
	}

	[Fact]
	public void Poruke_stizu_do_aktivnosti_pod_svojim_imenom () {
		string tekst = Spisak_Tekstova.niz_tekstova_za_notifikacije[0];
		Posalji ("ShareujToUnlockTW", "ShareujToUnlockVK", "ShareujToUnlockDef", "ProveriInternet", "ProveriDostupnostVidea", "VideoReklama", "Reklame 3", "Flurry_Event otvoren_meni", "MoreApps", "Rate", "MailTo", "UpaliBlic", "UgasiBlic", "PrikaziBaner", "SkloniBaner", "CalldoradoSettings", "LikeUsOnFacebook");
		Assert.Equal (new[] { "ShareujToUnlockTW(" + tekst + ")", "ShareujToUnlockVK(" + tekst + ")", "ShareujToUnlockDef(" + tekst + ")", "ProveriInternet()", "ProveriDostupnostVidea()", "VideoReklama()", "Reklame(3)", "Flurry_Event(otvoren_meni)", "MoreApps()", "Rate()", "MailTo()", "UpaliBlic()", "UgasiBlic()", "PrikaziBaner( aaa )", "SkloniBaner( aaa )", "CalldoradoSettings()", "LikeUsOnFacebook()" }, pozivi.Select (p => p.Substring ("currentActivity.".Length)));
	}

	[Fact]
	public void Prvi_red_popunjava_mesta_redom_i_ogranicava_varijantu () {
		// These flags are statics left over from earlier tests, so they are reset first.
		ima_twitter = ima_vk = false;
		// The count 0 is expected to become variant 1, and the slots fill in order, with
		// DefaultShare after the last app.
		Posalji ("Instalirane_Aplikacije_Za_Prvi_Red 0#com.instagram.android#com.twitter.android");
		Assert.Equal (1, share_varijanta_prvi_red);
		Assert.Equal (new[] { Vrsta_Dugmeta_Prvi_Red.Instagram, Vrsta_Dugmeta_Prvi_Red.Twitter, Vrsta_Dugmeta_Prvi_Red.DefaultShare }, new[] { Dugme_Prvi_Red_1, Dugme_Prvi_Red_2, Dugme_Prvi_Red_3 });
		Assert.True (ima_twitter);

		// Here the count 5 is expected to become variant 4; the unknown packages fill no slot, so
		// DefaultShare lands in slot 1.
		Posalji ("Instalirane_Aplikacije_Za_Prvi_Red 5#a#b#c#com.vkontakte.android");
		Assert.Equal (4, share_varijanta_prvi_red);
		Assert.False (ima_vk);
		Assert.Equal (Vrsta_Dugmeta_Prvi_Red.DefaultShare, Dugme_Prvi_Red_1);
	}

	[Fact]
	public void Drugi_red_daje_messengeru_prvo_mesto_i_preskace_nepoznate () {
		// The messenger package is expected to take slot 1 even though it comes after viber, and
		// the unknown package is skipped.
		Posalji ("Instalirane_Aplikacije_Za_Drugi_Red 2#com.viber.voip#nepoznat.paket#com.facebook.orca#com.whatsapp#com.skype.raider");
		Assert.Equal (3, share_varijanta_drugi_red);
		Assert.Equal (new[] { Vrsta_Dugmeta_Drugi_red.ima_facebook_mess, Vrsta_Dugmeta_Drugi_red.ima_whatsapp, Vrsta_Dugmeta_Drugi_red.ima_skype, Vrsta_Dugmeta_Drugi_red.default_dugme }, new[] { Dugme_Drugi_red_1, Dugme_Drugi_red_3, Dugme_Drugi_red_4, Dugme_Drugi_red_5 });
	}

	[Fact]
	public void Slika_iz_galerije_otvara_crop () {
		// The pause pair stands for leaving for the picker and coming back, and the path arrives
		// afterwards.
		Posalji ("OdaberiSliku", "OnApplicationPause True", "OnApplicationPause False", "ZapamtiPutanju /slike/a.jpg");
		Cekaj (0.4);
		Assert.Equal ("currentActivity.OdaberiSliku()", pozivi[0]);
		Assert.Equal ("/slike/a.jpg", PlayerPrefs.GetString ("putanja_do_slike_iz_galerije_uredjaja", null));
		Assert.Equal (Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_crop, trenutni_prelaz);
		Assert.Null (GameObject.Find ("PocetniEkran"));
		Assert.NotNull (GameObject.Find ("CropEkran"));
	}

	[Fact]
	public void Picker_napusten_sa_Back_vraca_pocetni_ekran () {
		trenutni_prelaz = Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_crop;
		// The crop change is left pending and the start screen hidden, so returning without a path
		// must restore both.
		Komunikacija.Sistem.PocetniEkran.SetActive (false);
		Posalji ("OdaberiSliku", "OnApplicationPause True", "OnApplicationPause False");
		Cekaj (0.4);
		Assert.NotNull (GameObject.Find ("PocetniEkran"));
		Assert.Equal (Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_pocetni, trenutni_prelaz);
		Assert.False (Komunikacija.Sistem.treba_da_bira_sliku || Komunikacija.Sistem.izabrana_slika);
	}

	[Fact]
	public void Slika_iz_druge_aplikacije_zatvara_galeriju_i_otvara_crop () {
		kontrolaGalerije galerija = Komunikacija.Sistem.kontrola_share_menija.GetComponent<kontrolaGalerije> ();
		galerija.Galerija.SetActive (true);
		// The gallery and its share menu are opened first, so the asserts show that the incoming
		// picture closes both.
		galerija.gameObject.SetActive (true);
		Posalji ("IzIntentaNekeDrugeAplikacije /slike/b.jpg");
		Assert.Null (GameObject.Find ("Galerija"));
		Assert.Null (GameObject.Find ("ShareMeni"));
		Assert.NotNull (GameObject.Find ("CropEkran"));
		Assert.Equal ("/slike/b.jpg", PlayerPrefs.GetString ("putanja_do_slike_iz_galerije_uredjaja", null));
	}

	[Fact]
	public void Zadnja_slika_se_trazi_i_pamti () {
		Posalji ("ProveriZadnjuSliku", "PutanjaZadnjeSlike /slike/c.jpg");
		Assert.Equal (new[] { "currentActivity.GetZadnjiFajlSrediIPosaljiPoruku()" }, pozivi);
		Assert.Equal ("/slike/c.jpg", PlayerPrefs.GetString ("putanja_do_zadnje_slike", null));
	}

	[Fact]
	public void Pauza_i_unistavanje_zakazuju_podsetnike () {
		Posalji ("OnApplicationPause True");
		// StaroVremeIzlaz is stored as DateTime.ToBinary text, and the pause is expected to record
		// the current time.
		DateTime izlaz = DateTime.FromBinary (Convert.ToInt64 (PlayerPrefs.GetString ("StaroVremeIzlaz", "0")));
		Assert.InRange ((DateTime.Now - izlaz).TotalSeconds, 0, 5);
		Assert.Equal (Podsetnici (), pozivi);

		pozivi.Clear ();
		// Destroy delivers OnDestroy, which is expected to schedule the same reminders again.
		UnityEngine.Object.Destroy (komunikacija);
		Assert.Equal (Podsetnici (), pozivi);
	}

	[Fact]
	public void Povratak_posle_vise_od_10_minuta_trazi_reklamu_a_uvek_otkazuje_podsetnike () {
		// An absence of 11 minutes is expected to request an ad before cancelling the reminders,
		// while 9 minutes only cancels them.
		PlayerPrefs.SetString ("StaroVremeIzlaz", DateTime.Now.AddMinutes (-11).ToBinary ().ToString ());
		Posalji ("OnApplicationPause False");
		Assert.Equal (new[] { "currentActivity.Reklame(1)", "currentActivity.OtkaziSveNotifikacije()" }, pozivi);

		pozivi.Clear ();
		PlayerPrefs.SetString ("StaroVremeIzlaz", DateTime.Now.AddMinutes (-9).ToBinary ().ToString ());
		Posalji ("OnApplicationPause False");
		Assert.Equal (new[] { "currentActivity.OtkaziSveNotifikacije()" }, pozivi);
	}

	[Fact]
	public void Native_ad_se_prikazuje_sa_tekstovima_i_slikom_pa_sklanja () {
		// The picture is written where Ukljuci looks for it before the ad is reported as loaded.
		File.WriteAllBytes (folder + ime_foldera + "/NativeAd/ad.png", new byte[] { 1, 2, 3 });
		Posalji ("PodesiAdTitle Naslov", "PodesiAdBody Tekst reklame", "PodesiCallToAction Instaliraj", "UcitanNativeAd ima");
		GameObject nativeAd = GameObject.Find ("NativeAd");
		NativeAdKontroler ad = nativeAd.GetComponent<NativeAdKontroler> ();
		Assert.True (ad.panel.activeSelf);
		Assert.Equal (new[] { "Naslov", "Tekst reklame", "Instaliraj" }, new[] { ad.title_text.text, ad.ad_text.text, ad.calltoaction_text.text });
		Assert.Equal (new byte[] { 1, 2, 3 }, ad.slika.texture.bytes);

		// An empty argument is expected to clear ad_loaded and hide the panel.
		Posalji ("UcitanNativeAd ");
		Assert.False (ad.panel.activeSelf);
		Assert.False (NativeAdKontroler.ad_loaded);

		NativeAdKontroler.ad_loaded = true;
		nativeAd.SetActive (false);
		// Reactivating the object runs OnEnable, which reapplies the static ad_loaded flag to the
		// panel.
		nativeAd.SetActive (true);
		Assert.True (ad.panel.activeSelf);
	}
}
