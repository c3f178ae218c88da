using UnityEngine;

public class kontrolaGalerije : MonoBehaviour {

	public GameObject Galerija;
	public GameObject PocetniEkran;

	public void IdiNaHomeEkran(){
		// The gallery closes with its share menu, and the start screen comes back.
		Galerija.SetActive (false);
		gameObject.SetActive (false);
		PocetniEkran.SetActive (true);
	}
}
