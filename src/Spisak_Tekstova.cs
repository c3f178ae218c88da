public static class Spisak_Tekstova {

	// Reminder texts, one reminder each; the share-to-unlock calls send the first.
	public static string[] niz_tekstova_za_notifikacije = {
		"Your photos miss you! Come back and make something new.",
		"A new day, a new picture. Open the app and create one.",
		"Your friends are waiting for your next photo."
	};
}
