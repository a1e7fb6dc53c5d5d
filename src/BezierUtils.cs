/*
 * Static helpers that create, copy, evaluate and measure cubic Bezier curves. Each curve lives on
 * its own GameObject with four child Transforms. GetLength measures a curve through the four-point
 * GetPoint overload.
 */
using UnityEngine;

public class BezierUtils : MonoBehaviour {
		//生成制定贝塞尔曲线
		public static BezierCurve NewBezierCurve(Transform pparent)
		{
				Transform pf = Tools.NewGameObject("Bezier", pparent).transform;
				BezierCurve bc = pf.gameObject.AddComponent<BezierCurve>();
				bc.p1t = Tools.NewGameObject("p1", pf).transform;
				bc.p2t = Tools.NewGameObject("p2", pf).transform;
				bc.h1t = Tools.NewGameObject("h1", pf).transform;
				bc.h2t = Tools.NewGameObject("h2", pf).transform;
				// The length is computed before any caller positions the points, so code that
				// moves them should call CalculateLength afterward.
				bc.length = GetLength(bc);
				return bc;
		}
		public static BezierCurve CloneBezierCurve(BezierCurve pcurve, Transform pparent)
		{
				BezierCurve newcurve = BezierUtils.NewBezierCurve(pparent);
				newcurve.p1t.position = pcurve.p1t.position;
				newcurve.p2t.position = pcurve.p2t.position;
				newcurve.h1t.position = pcurve.h1t.position;
				newcurve.h2t.position = pcurve.h2t.position;
				// Copies the cached length instead of recomputing it, so the clone inherits a
				// stale value if the source has one.
				newcurve.length = pcurve.length;
				return newcurve;
		}

		// t是时间, 取值[0,1]
		public static Vector3 GetPoint(float t, BezierCurve pcurve)
		{
				return GetPoint(t, pcurve.p1t.position, pcurve.h1t.position, pcurve.h2t.position, pcurve.p2t.position);
		}
		// t是时间, 取值[0,1], p1为起点, h1、h2为控制点, p2为终点
		public static Vector3 GetPoint(float t, Vector3 p1, Vector3 h1, Vector3 h2, Vector3 p2)
		{
				// lt is (1-t); t2/t3 are powers of t and lt2/lt3 powers of (1-t), giving the
				// Bernstein weights, e.g. t=0.5 weights 0.125, 0.375, 0.375, 0.125.
				float lt = 1 - t;
				float t2 = t * t;
				float lt2 = lt * lt;
				float lt3 = lt2 * lt;
				float t3 = t2 * t;
				Vector3 v = lt3 * p1;
				v += 3f * lt2 * t * h1;
				v += 3f * lt * t2 * h2;
				v += t3 * p2;
				return v;
		}

		public static float GetLength(BezierCurve pcurve)
		{
				float len = 0.0f;
				// Sums 10 straight chords over 11 evenly spaced samples. Chords never exceed the
				// arc, so the result can fall short on strongly bent curves.
				int count = 10;
				Vector3 point = Vector3.zero;
				Vector3 prepoint = Vector3.zero;
				for (int i = 0; i <= count; i++)
				{
						float rate = (float)i / count;
						point = BezierUtils.GetPoint(rate, pcurve);
						// The first sample only seeds prepoint.
						if (i > 0)
						{
								len += Vector3.Distance(point, prepoint);
						}
						prepoint = point;
				}
				return len;
		}
}
