/*
 * Drives UI components frame by frame at 0.05 seconds. It checks that show and back buttons fade
 * panels out and in, that sharing writes its text to the log, that translated labels follow
 * language changes until their component is removed, and that a toggle eases its knob.
 */
using UnityEngine;
using Xunit;

public class UITests : Scene
{
	/// <summary>
	/// Every button targets the game UI; showLast and isSharing pick the back and share behaviours.
	/// </summary>
	GameObject Button(bool pshowLast = false, bool pisSharing = false)
	{
		UIButtonShowUI button = Add<UIButtonShowUI>("Button");
		button.type = UIType.Game;
		button.showLast = pshowLast;
		button.isSharing = pisSharing;
		return button.gameObject;
	}

	static void Frames(int pcount)
	{
		for (int i = 0; i < pcount; i++) Engine.Tick(0.05f);
	}

	[Fact]
	public void ShowButtonHidesOtherPanelsAndBackButtonShowsThemAgain()
	{
		UIPanel panel = Add<UIPanel>("Menu");
		panel.gameObject.AddComponent<UIBase>();
		Add<UIController>();
		GameObject show = Button(), back = Button(true);
		Frames(1);
		UIController.Instance.ShowUI(UIType.Menu, 0f);
		// Three frames take the menu panel to full alpha.
		Frames(3);
		Assert.Equal(1f, panel.alpha);

		show.SendMessage("OnClick");
		Frames(1);
		// One frame leaves the panel mid-fade, and two more take it fully out.
		Assert.True(panel.alpha > 0f && panel.alpha < 1f);
		Frames(2);
		Assert.Equal(0f, panel.alpha);

		back.SendMessage("OnClick");
		Frames(3);
		Assert.Equal(1f, panel.alpha);
	}

	[Fact]
	public void ShareButtonSharesTheShareText()
	{
		TextManager.Instance.SwitchLangTo(LangCode.EN);
		Button(false, true).SendMessage("OnClick");
		// The shared text is read from the console output that Scene captures.
		Assert.Contains("I drive green and save fuel. Join me!", log.ToString());
	}

	[Fact]
	public void LanguageButtonSwitchesTranslatedLabels()
	{
		TextManager.Instance.SwitchLangTo(LangCode.EN);
		UILabelTranslate translate = Add<UILabelTranslate>();
		translate.label = translate.gameObject.AddComponent<UILabel>();
		translate.key = "tutorial_step_1";
		UIButtonSetLanguage language = Add<UIButtonSetLanguage>();
		Frames(1);
		Assert.Equal("SHIFT UP A GEAR.", translate.label.text);

		language.langCode = LangCode.DE;
		language.LangChange();
		Assert.Equal("SCHALTE EINEN GANG HOCH.", translate.label.text);
		language.langCode = LangCode.EN;
		language.LangChange();
		Assert.Equal("SHIFT UP A GEAR.", translate.label.text);

		// Once the translate component is destroyed, a later language change leaves the label in
		// English.
		Object.Destroy(translate);
		Frames(1);
		language.langCode = LangCode.DE;
		language.LangChange();
		Assert.Equal("SHIFT UP A GEAR.", translate.label.text);
	}

	[Fact]
	public void ToggleFlipsOnPressDownAndEasesItsKnob()
	{
		UIToggleSwitch toggle = Add<UIToggleSwitch>();
		toggle.spriteToggle = Add<UISprite>();
		toggle.toggleOffsetOn = 20f;
		toggle.gameObject.SendMessage("OnPress", true);
		toggle.gameObject.SendMessage("OnPress", false);
		Assert.True(toggle.value);
		Frames(1);
		// A toggleOffsetOn of 20 puts the knob at 10 after one frame.
		Assert.Equal(10f, toggle.spriteToggle.transform.localPosition.x, 3);
	}
}
