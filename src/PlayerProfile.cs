public class PlayerProfile
{
	private static PlayerProfile instance;

	/// <summary>
	/// The current run's distance in whole metres.
	/// </summary>
	public int DistanceCurrent;

	public static PlayerProfile Instance
	{
		get
		{
			if (instance == null)
				instance = new PlayerProfile();
			return instance;
		}
	}
}
