using UnityEngine;

/// <summary>
/// The UILabel translate.
/// </summary>
public class UILabelTranslate : MonoBehaviour
{
	/// <summary>
	/// The label.
	/// </summary>
	public UILabel label;
	
	/// <summary>
	/// The key.
	/// </summary>
	public string key = string.Empty;
	
	/// <summary>
	/// The upper.
	/// </summary>
	public bool upper = true;
	
	/// <summary>
	/// Ons the reset.
	/// </summary>
	void Reset ()
	{
		// Reset runs when the component is added or reset in the editor, so the label is filled in
		// automatically.
		label = GetComponent<UILabel>();
	}

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake ()
	{
		// Subscribing in Awake lets labels that are inactive after Awake still follow a language
		// switch.
		TextManager.EventLangChange += HandleEventLangChange;
	}
	
	/// <summary>
	/// Stops following language switches once the label is destroyed.
	/// </summary>
	void OnDestroy ()
	{
		TextManager.EventLangChange -= HandleEventLangChange;
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		Refresh ();
	}
	
	/// <summary>
	/// Handles the event lang change.
	/// </summary>
	void HandleEventLangChange ()
	{
		Refresh ();
	}

	/// <summary>
	/// Refresh this instance.
	/// </summary>
	void Refresh ()
	{
		// A label with no key and an unassigned label fails here with an exception.
		label.text = TextManager.Get (key);
		if (upper)
		{
			// The result is uppercased after the lookup, so translation keys are matched before
			// the change of case.
			label.text = label.text.ToUpper ();
		}
	}
}
