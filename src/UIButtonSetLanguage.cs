using UnityEngine;

/// <summary>
/// The UIButton set language.
/// </summary>
public class UIButtonSetLanguage : MonoBehaviour {

	/// <summary>
	/// The state of lang.
	/// </summary>
	public LangCode langCode;

	/// <summary>
	/// Langs the change.
	/// </summary>
	public void LangChange ()
	{
		// TextManager raises its language change event, and labels then refresh themselves.
		TextManager.Instance.SwitchLangTo (langCode);
	}
}
