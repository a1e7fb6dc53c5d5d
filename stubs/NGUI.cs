// Stand-in for the NGUI interface kit: its panel, label and sprite as plain components, no drawing.
// NGUI's input would send OnClick and OnPress(bool) to the pressed object.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
}
