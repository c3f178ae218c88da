// The start: it does the host's part. It builds the scene, delivers each line of standard input to the
// object "Komunikacija" as the activity's UnitySendMessage does ("Method argument"), and runs the frames.
using System;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	// Builds the scene as Unity loads one: the objects wired first, as the inspector would, then activated.
	public static GameObject NapraviScenu(string persistentDataPath) {
		GameObject.UnloadScene ();
		Application.persistentDataPath = persistentDataPath;
		GameObject komunikacija = new GameObject ("Komunikacija"), galerija = new GameObject ("Galerija"), shareMeni = new GameObject ("ShareMeni"), pocetniEkran = new GameObject ("PocetniEkran"), kontrolaPocetni = new GameObject ("KontrolaPocetniEkran"), cropEkran = new GameObject ("CropEkran"), notifikacije = new GameObject ("Notifikacije"), nativeAd = new GameObject ("NativeAd");
		kontrolaGalerije kg = shareMeni.AddComponent<kontrolaGalerije> ();
		kg.Galerija = galerija;
		kg.PocetniEkran = pocetniEkran;
		kontrolaPocetniEkran kp = kontrolaPocetni.AddComponent<kontrolaPocetniEkran> ();
		kp.PocetniEkran = pocetniEkran;
		kp.CropEkran = cropEkran;
		Komunikacija k = komunikacija.AddComponent<Komunikacija> ();
		k.kontrola_share_menija = shareMeni.transform;
		k.PocetniEkran = pocetniEkran;
		k.kontrolaPocetniEkran = kontrolaPocetni;
		notifikacije.AddComponent<Notifikacije> ();
		NativeAdKontroler ad = nativeAd.AddComponent<NativeAdKontroler> ();
		ad.panel = new GameObject ("NativeAdPanel");
		ad.title_text = new GameObject ("AdTitle").AddComponent<Text> ();
		ad.ad_text = new GameObject ("AdBody").AddComponent<Text> ();
		ad.calltoaction_text = new GameObject ("AdCallToAction").AddComponent<Text> ();
		ad.slika = new GameObject ("AdPicture").AddComponent<RawImage> ();
		foreach (GameObject o in new[] { notifikacije, komunikacija, kontrolaPocetni, pocetniEkran, nativeAd }) {
			o.SetActive (true);
		}
		return komunikacija;
	}

	// A line "Method argument" becomes SendMessage on "Komunikacija", as the activity's UnitySendMessage does.
	public static void Isporuci(GameObject komunikacija, string linija) {
		string[] delovi = linija.Split (' ', 2);
		komunikacija.SendMessage (delovi[0], delovi.Length > 1 ? delovi[1] : string.Empty);
	}

	public static void Main(string[] args) {
		GameObject komunikacija = NapraviScenu (args[0]);
		Task<string> linija = Task.Run (Console.ReadLine);
		while (true) {
			MonoBehaviour.Frame ();
			if (!linija.Wait (10)) continue;
			if (linija.Result == null) break;
			try {
				Isporuci (komunikacija, linija.Result);
			} catch (Exception e) {
				// As in Unity, an exception in a message is logged and the app goes on.
				Console.WriteLine (e.GetBaseException ());
			}
			linija = Task.Run (Console.ReadLine);
		}
		while (MonoBehaviour.Frame ()) Thread.Sleep (10);
		UnityEngine.Object.Destroy (komunikacija);
	}
}
