using UnityEngine;

public static class Tools
{
	/// <summary>
	/// A new object under pparent, at its parent's position.
	/// </summary>
	public static GameObject NewGameObject(string pname, Transform pparent)
	{
		GameObject go = new GameObject(pname);
		go.transform.parent = pparent;
		go.transform.position = pparent.position;
		return go;
	}
}
