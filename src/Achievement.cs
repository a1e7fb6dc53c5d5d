/*
 * Unity component that stores an achievement's type, id, alias and description.
 */
using UnityEngine;

public class Achievement : MonoBehaviour 
{
  public AchievementType Type { get; set; }
  public string Id { get; set; }
  public string Alias { get; set; }
  public string Description { get; set; }
}
