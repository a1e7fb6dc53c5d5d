using UnityEngine;

/// <summary>
/// A zone laid out in the scene, driven by its EcoZoneStaticElement parts.
/// </summary>
public class EcoZoneStatic : EcoZone
{
}
