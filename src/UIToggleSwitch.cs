/*
 * Flips a boolean each time the switch is pressed down, and every frame eases the toggle sprite's
 * local x toward the on or off offset.
 */
using UnityEngine;

public class UIToggleSwitch : MonoBehaviour
{
	public UISprite	spriteBackground;
	public UISprite spriteToggle;
	public float 	toggleOffsetOn;
	public float	toggleOffsetOff;
	public bool		value;
	
	private float toggleOffset;
	private float toggleTargetOffset;
	
	void OnPress (bool pressed)
	{
		if (pressed)
		{
			value = !value;
		}
	}	
	
	void Update ()
	{
		if (value)
		{
			toggleTargetOffset = toggleOffsetOn;
		}
		else
		{
			toggleTargetOffset = toggleOffsetOff;
		}
		
		// Lerp with a factor of 10·deltaTime closes a share of the remaining gap each frame: at
		// 0.016 s per frame it moves 16% of the way.
		toggleOffset = Mathf.Lerp (toggleOffset, toggleTargetOffset, 10f * Time.deltaTime);
		
		Vector3 v = spriteToggle.transform.localPosition;
		v.x = toggleOffset;
		spriteToggle.transform.localPosition = v;
	}
}
