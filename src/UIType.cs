/// <summary>
/// Which UIs show. UIController shows those whose Type matches and hides the rest.
/// </summary>
public enum UIType
{
	Menu,
	Game
}
