/*
 * A struct carrying a fixed 16-byte blob for native interop, compared by byte content rather than
 * by array reference.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Brimeto.Sde {
	public struct SdeOpaquePtr : IEquatable<SdeOpaquePtr>   {
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=16, ArraySubType=System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[] _;

		public override int GetHashCode() {
			int x = 0;
			if (_ == null)
				return x;
			// Sums at most the first 16 bytes, so a null array hashes to 0 and bytes {1,2} hash to
			// 3. Equal contents always give equal sums.
			for (int i = 0; i < 16 && i < _.Length; i++) {
				x += _ [i];
			}
			return x;
		}

		public override bool Equals (object other)
		{
			if (other is SdeOpaquePtr other2) {
				return Equals (other2);
			} else {
				return false;
			}
		}
		public bool Equals(SdeOpaquePtr other)
		{
			return arrayequals (this._, other._);
		}

		public static bool arrayequals(byte[] a1, byte[] a2){
			// Same reference, including both null, counts as equal.
			if (a1 == a2)
				return true;
			if (a1 == null || a2 == null)
				return false;
			if (a1.Length != a2.Length)
				return false;
			// Lengths already match here, so a2[i] stays in range.
			if (a1.Where ((t, i) => t != a2 [i]).Any ())
				return false;
			return true;
		}
	}
}
