/*
 * Holds four Transforms whose world positions define a cubic Bezier curve, and passes evaluation
 * and measuring to BezierUtils. The length field starts at -1 and is set in Start or by
 * CalculateLength. It is a cached value, so it goes stale when the Transforms move.
 */
using UnityEngine;

public class BezierCurve : MonoBehaviour {
		public Transform p1t;
		public Transform p2t;
		public Transform h1t;
		public Transform h2t;
		public float length = -1;

		// p1 : first control point
		public Vector3 p1 { get { return p1t.position; } }

		// p2 : second control point
		public Vector3 p2 { get { return p2t.position; } }

		// h1 : first tangent
		public Vector3 h1 { get { return h1t.position; } }

		// h2 : second tangent
		public Vector3 h2 { get { return h2t.position; } }

		public void CalculateLength()
		{
				length = BezierUtils.GetLength(this);
		}
		public Vector3 GetPoint(float t)
		{
				return BezierUtils.GetPoint(t, this);
		}
		public float Length { get { return length; } set { length = value; } }

		/// <summary>
		/// Estimates the direction of travel toward increasing t from two nearby samples, and the
		/// result is not normalized. At t=0 it samples forward to 0.1 instead of going back to a
		/// negative t.
		/// </summary>
		public Vector3 GetDirection(float t)
		{
				Vector3 v = Vector3.zero;
				if (t == 0)
				{
						v = GetPoint(0) - GetPoint(0.1f);
						v *= -1;
				}
				else
				{
						v = GetPoint(t - 0.001f) - GetPoint(t);
						v *= -1;
				}
				return v;
		}
		void Start()
		{
				length = BezierUtils.GetLength(this);
		}
}
