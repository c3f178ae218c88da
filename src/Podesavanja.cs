/// <summary>
/// Static state shared by the scripts for the whole process: the pending screen change, read by
/// kontrolaPocetniEkran.Izabrana_Slika, and the share rows' variants, button slots and app flags,
/// which the tests expect the Instalirane_Aplikacije messages to set.
/// </summary>
public static class Podesavanja {

	// The app's own folder under Application.persistentDataPath.
	public static string ime_foldera = "/FotoSlike";

	/// <summary>
	/// Only iz_intenta_u_crop makes Izabrana_Slika hide the start screen and show the crop screen.
	/// </summary>
	public enum Prelazi_Iz_Ekrana_U_Ekran {iz_intenta_u_pocetni, iz_intenta_u_crop}
	public static Prelazi_Iz_Ekrana_U_Ekran trenutni_prelaz;

	public static int share_varijanta_prvi_red;
	public static int share_varijanta_drugi_red;

	public enum Vrsta_Dugmeta_Prvi_Red {Instagram, Facebook, Twitter, Weibo, Wechat, VK, OK, DefaultShare}
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_1, Dugme_Prvi_Red_2, Dugme_Prvi_Red_3, Dugme_Prvi_Red_4;

	public static bool ima_twitter;
	public static bool ima_vk;

	public enum Vrsta_Dugmeta_Drugi_red {ima_facebook_mess, ima_viber, ima_dropbox, ima_skype, ima_gtalk, ima_whatsapp, ima_gappsplus, ima_tumblr, ima_line, ima_tencent, ima_gappsmessenger, ima_kakaotalk, ima_kik, ima_snapchat, ima_lineconference, ima_bbm, ima_sgiggle, ima_chopchat, ima_renren, ima_tencentWB, ima_tencent_mobileqq, default_dugme}
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_1, Dugme_Drugi_red_2, Dugme_Drugi_red_3, Dugme_Drugi_red_4, Dugme_Drugi_red_5;
}
