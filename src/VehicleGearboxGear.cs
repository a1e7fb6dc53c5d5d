/// <summary>
/// The gear that a shift up reaches.
/// </summary>
public class VehicleGearboxGear
{
}
