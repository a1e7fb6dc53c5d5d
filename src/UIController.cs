using UnityEngine;

public class UIController : MonoBehaviour
{
	private static UIController instance;

	/// <summary>
	/// The type shown before the current one.
	/// </summary>
	public UIType uiTypeLast;

	private UIType uiTypeCurrent;
	private UIType uiTypeNext;
	private float showDelay;
	private UIBase[] uis = new UIBase[0];

	public static UIController Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<UIController>();
			return instance;
		}
	}

	public void Start()
	{
		uis = FindObjectsOfType<UIBase>();
		foreach (UIBase ui in uis)
		{
			ui.Init(this);
		}
	}

	/// <summary>
	/// After pdelay seconds the UIs of ptype show and the others hide.
	/// </summary>
	public void ShowUI(UIType ptype, float pdelay)
	{
		uiTypeNext = ptype;
		showDelay = pdelay;
		if (pdelay <= 0f) ShowNext();
	}

	public void Update()
	{
		if (showDelay <= 0f) return;
		showDelay -= Time.deltaTime;
		if (showDelay <= 0f) ShowNext();
	}

	private void ShowNext()
	{
		uiTypeLast = uiTypeCurrent;
		uiTypeCurrent = uiTypeNext;
		foreach (UIBase ui in uis)
		{
			if (ui.Type == uiTypeCurrent) ui.Show();
			else ui.Hide();
		}
	}
}
