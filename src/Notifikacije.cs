using UnityEngine;

public class Notifikacije : MonoBehaviour {

	public static Notifikacije notif;

	void Awake(){
		notif = this;
	}

	public void Zakazi_notifikacije(){
		// One reminder for each text: the first one day from now, each next one a day later.
		for (int i = 0; i < Spisak_Tekstova.niz_tekstova_za_notifikacije.Length; i++) {
			Komunikacija.Sistem.Android_Funkcija_Dva_String_Parametra ("ZakaziNotifikaciju", Spisak_Tekstova.niz_tekstova_za_notifikacije[i], ((i + 1) * 24 * 60 * 60).ToString ());
		}
	}

	public void Otkazi_sve_notifikacije(){
		Komunikacija.Sistem.Android_Simple_Funkcija ("OtkaziSveNotifikacije");
	}
}
