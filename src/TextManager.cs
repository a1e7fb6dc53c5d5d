using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts, loaded from Resources/texts: a header row (key and one column a language),
/// then a row a key, tab-separated.
/// </summary>
public class TextManager
{
	private static TextManager instance;

	public delegate void LangChange();
	public static event LangChange EventLangChange;

	private Dictionary<string, string[]> texts = new Dictionary<string, string[]>();
	private string[] header;
	private LangCode langCode;

	public static TextManager Instance
	{
		get
		{
			if (instance == null)
				instance = new TextManager();
			return instance;
		}
	}

	private TextManager()
	{
		string[] rows = Resources.Load<TextAsset>("texts").text.Split('\n');
		header = rows[0].Trim().Split('\t');
		for (int i = 1; i < rows.Length; i++)
		{
			string[] row = rows[i].TrimEnd('\r').Split('\t');
			texts[row[0]] = row;
		}
	}

	/// <summary>
	/// The key's text in the current language, or the key itself where there is none.
	/// </summary>
	public static string Get(string pkey)
	{
		string[] row;
		int column = System.Array.IndexOf(Instance.header, Instance.langCode.ToString());
		if (Instance.texts.TryGetValue(pkey, out row) && column < row.Length) return row[column];
		return pkey;
	}

	public void SwitchLangTo(LangCode pcode)
	{
		langCode = pcode;
		if (EventLangChange != null) EventLangChange();
	}
}
