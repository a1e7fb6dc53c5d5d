// Stand-in for Unity's value types and static helpers (Vector3, Quaternion, Color, Color32, Mathf,
// Random, Time, Debug, LayerMask): the members the game calls, written from how it calls them.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float px, float py, float pz)
		{
			x = px;
			y = py;
			z = pz;
		}

		public static Vector3 zero
		{
			get { return new Vector3(); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public float magnitude
		{
			get { return System.MathF.Sqrt(x * x + y * y + z * z); }
		}

		public static float Distance(Vector3 pa, Vector3 pb)
		{
			return (pa - pb).magnitude;
		}

		public static Vector3 operator +(Vector3 pa, Vector3 pb)
		{
			return new Vector3(pa.x + pb.x, pa.y + pb.y, pa.z + pb.z);
		}

		public static Vector3 operator -(Vector3 pa, Vector3 pb)
		{
			return new Vector3(pa.x - pb.x, pa.y - pb.y, pa.z - pb.z);
		}

		public static Vector3 operator *(Vector3 pv, float pf)
		{
			return new Vector3(pv.x * pf, pv.y * pf, pv.z * pf);
		}

		public static Vector3 operator *(float pf, Vector3 pv)
		{
			return pv * pf;
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// Kept as Euler angles in degrees, applied to a vector as Unity does: z, then x, then y.
	/// </summary>
	public struct Quaternion
	{
		Vector3 angles;

		public static Quaternion Euler(Vector3 pangles)
		{
			Quaternion q = new Quaternion();
			q.angles = pangles;
			return q;
		}

		static void Turn(ref float pa, ref float pb, float pdegrees)
		{
			float r = pdegrees * System.MathF.PI / 180f, a = pa;
			pa = a * System.MathF.Cos(r) - pb * System.MathF.Sin(r);
			pb = a * System.MathF.Sin(r) + pb * System.MathF.Cos(r);
		}

		public static Vector3 operator *(Quaternion pq, Vector3 pv)
		{
			Turn(ref pv.x, ref pv.y, pq.angles.z);
			Turn(ref pv.y, ref pv.z, pq.angles.x);
			Turn(ref pv.z, ref pv.x, pq.angles.y);
			return pv;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float pr, float pg, float pb, float pa = 1f)
		{
			r = pr;
			g = pg;
			b = pb;
			a = pa;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f); }
		}

		public static Color grey
		{
			get { return new Color(0.5f, 0.5f, 0.5f); }
		}

		public static Color Lerp(Color pa, Color pb, float pt)
		{
			pt = Mathf.Lerp(0f, 1f, pt);
			return new Color(pa.r + (pb.r - pa.r) * pt, pa.g + (pb.g - pa.g) * pt, pa.b + (pb.b - pa.b) * pt, pa.a + (pb.a - pa.a) * pt);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte pr, byte pg, byte pb, byte pa)
		{
			r = pr;
			g = pg;
			b = pb;
			a = pa;
		}

		public static implicit operator Color(Color32 pc)
		{
			return new Color(pc.r / 255f, pc.g / 255f, pc.b / 255f, pc.a / 255f);
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// pt is clamped to 0..1.
		/// </summary>
		public static float Lerp(float pa, float pb, float pt)
		{
			return pa + (pb - pa) * System.Math.Clamp(pt, 0f, 1f);
		}

		public static float MoveTowards(float pcurrent, float ptarget, float pmaxDelta)
		{
			return System.Math.Abs(ptarget - pcurrent) <= pmaxDelta ? ptarget : pcurrent + System.Math.Sign(ptarget - pcurrent) * pmaxDelta;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// pmax is excluded, as in Unity's integer overload.
		/// </summary>
		public static int Range(int pmin, int pmax)
		{
			return random.Next(pmin, pmax);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object pmessage)
		{
			System.Console.WriteLine(pmessage);
		}

		public static void LogError(object pmessage)
		{
			System.Console.WriteLine("Error: " + pmessage);
		}
	}

	public static class LayerMask
	{
		/// <summary>
		/// Unity's built-in layers, then the game's user layers from its project settings.
		/// </summary>
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Eco Zone", "Pickup" };

		public static int NameToLayer(string pname)
		{
			return System.Array.IndexOf(layers, pname);
		}
	}
}
