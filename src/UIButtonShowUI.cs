/*
 * On click, takes the first matching action: reopen UIController's last UI, share translated text,
 * or show the configured UI type.
 */
using UnityEngine;

public class UIButtonShowUI : MonoBehaviour
{
	public UIType type;
	public bool showLast;
	public bool isSharing;

	void OnClick ()
	{
		if (showLast)
		{
			UIController.Instance.ShowUI (UIController.Instance.uiTypeLast, 0f);
		}
		else if(isSharing)
		{
			UM_ShareUtility.ShareMedia("Eco Driver", TextManager.Get("share_text"));
		}
		else
		{
			UIController.Instance.ShowUI (type, 0f);
		}	
	}
}
