// Stand-ins for the game's plug-ins: the audio controller (no sound device: it logs what it plays),
// the encrypted prefs (kept through PlayerPrefs; the plug-in's encryption is not rebuilt) and the
// share utility (no share sheet: it logs what it shares).
using UnityEngine;

public static class AudioController
{
	public static void Play(string paudioID)
	{
		Debug.Log("Sound: " + paudioID);
	}
}

public static class CryptoPlayerPrefs
{
	public static string GetString(string pkey, string pdefault)
	{
		return PlayerPrefs.GetString(pkey, pdefault);
	}

	public static void SetString(string pkey, string pvalue)
	{
		PlayerPrefs.SetString(pkey, pvalue);
	}
}

public static class UM_ShareUtility
{
	public static void ShareMedia(string pcaption, string pmessage)
	{
		Debug.Log("Share: " + pcaption + ": " + pmessage);
	}
}
