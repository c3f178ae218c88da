using UnityEngine;

public class kontrolaPocetniEkran : MonoBehaviour {

	public GameObject PocetniEkran;
	public GameObject CropEkran;

	public void Izabrana_Slika(string s){
		// The crop screen reads the picture's path from PlayerPrefs.
		if (Podesavanja.trenutni_prelaz == Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_crop) {
			PocetniEkran.SetActive (false);
			CropEkran.SetActive (true);
		}
	}
}
