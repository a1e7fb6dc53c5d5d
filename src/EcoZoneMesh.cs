using UnityEngine;

/// <summary>
/// The zone's visible mesh; its length follows the road until the car is inside.
/// </summary>
public class EcoZoneMesh : MonoBehaviour
{
	public Material Mat { get; private set; }
	public MeshRenderer MeshRenderer { get; private set; }
	public bool DynamicLength = true;

	public void Awake()
	{
		MeshRenderer = GetComponent<MeshRenderer>();
		Mat = MeshRenderer.material;
	}
}
