// Stand-in for Unity's engine: vectors, rotations and the maths helpers the game calls.
using System;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt ((a - b).sqrMagnitude);
		}

		// Critically damped smoothing over one frame of Time.deltaTime.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) {
			// Unity's SmoothDamp also takes a maximum speed and stops the result from passing the
			// target. This stub neither limits the speed nor checks for overshoot.
			float omega = 2f / Math.Max (0.0001f, smoothTime);
			float t = omega * Time.deltaTime;
			float decay = 1f / (1f + t + 0.48f * t * t + 0.235f * t * t * t);
			Vector3 change = current - target;
			Vector3 temp = (currentVelocity + change * omega) * Time.deltaTime;
			currentVelocity = (currentVelocity - temp * omega) * decay;
			return target + (change + temp) * decay;
		}

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}

		internal Numerics.Vector3 n { get { return new Numerics.Vector3 (x, y, z); } }
		internal static Vector3 From (Numerics.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			return Axis (Numerics.Vector3.UnitY, y) * Axis (Numerics.Vector3.UnitX, x) * Axis (Numerics.Vector3.UnitZ, z);
		}

		// Turns +z to forward and +y as near to upwards as it can.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) {
			// A zero forward vector normalizes to NaN here, whereas Unity logs a message and
			// returns the identity rotation.
			Numerics.Vector3 f = Numerics.Vector3.Normalize (forward.n);
			Numerics.Vector3 r = Numerics.Vector3.Normalize (Numerics.Vector3.Cross (upwards.n, f));
			Numerics.Vector3 u = Numerics.Vector3.Cross (f, r);
			return From (Numerics.Quaternion.CreateFromRotationMatrix (new Numerics.Matrix4x4 (r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		// Angles in degrees, each in 0..360, in the order Euler takes them.
		public Vector3 eulerAngles {
			get {
				double ax = Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				double ay = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double az = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ax), Degrees (ay), Degrees (az));
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return From (a.n * b.n); }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return Vector3.From (Numerics.Vector3.Transform (v.n, q.n)); }

		internal Numerics.Quaternion n { get { return new Numerics.Quaternion (x, y, z, w); } }
		internal static Quaternion From (Numerics.Quaternion q) { return new Quaternion (q.X, q.Y, q.Z, q.W); }

		// A rotation of unit length, or none when it has no length to scale.
		internal Quaternion normalized {
			get {
				float length = n.Length ();
				return length > 1e-6f && !float.IsNaN (length) ? From (Numerics.Quaternion.Normalize (n)) : identity;
			}
		}

		internal Quaternion inverse { get { return From (Numerics.Quaternion.Inverse (n)); } }

		static Quaternion Axis (Numerics.Vector3 axis, float degrees) {
			return From (Numerics.Quaternion.CreateFromAxisAngle (axis, degrees * (float)Math.PI / 180f));
		}

		static float Degrees (double radians) {
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Random {
		static readonly System.Random source = new System.Random ();

		public static float Range (float min, float max) {
			return min + (float)source.NextDouble () * (max - min);
		}

		// The maximum is left out, but Range(n, n) gives n.
		public static int Range (int min, int max) {
			return min >= max ? min : source.Next (min, max);
		}
	}
}
