// Stand-in for Unity's rendering, physics and resource parts (Material, MeshRenderer, MeshFilter, Mesh,
// Collider, BoxCollider, MeshCollider, Resources, TextAsset, PlayerPrefs): plain holders, no rendering or
// physics.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		/// <summary>
		/// pcolorProperties are the colour properties that the material's shader would have.
		/// </summary>
		public Material(params string[] pcolorProperties)
		{
			foreach (string p in pcolorProperties) colors[p] = Color.white;
		}

		public bool HasProperty(string pname)
		{
			return colors.ContainsKey(pname);
		}

		public void SetColor(string pname, Color pcolor)
		{
			colors[pname] = pcolor;
		}
	}

	public class Mesh : Object
	{
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/ppath.txt beside the running program; null where there is none.
		/// </summary>
		public static T Load<T>(string ppath) where T : Object
		{
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", ppath + ".txt");
			if (!File.Exists(file)) return null;
			return new TextAsset { text = File.ReadAllText(file) } as T;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string pkey, string pdefault = "")
		{
			string v;
			return values.TryGetValue(pkey, out v) ? v : pdefault;
		}

		public static void SetString(string pkey, string pvalue)
		{
			values[pkey] = pvalue;
		}
	}
}
