/// <summary>
/// Language codes. TextManager finds the text column whose header matches the name.
/// </summary>
public enum LangCode
{
	EN,
	DE
}
