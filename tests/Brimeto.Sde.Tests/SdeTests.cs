/*
 * Checks the interop types against the native layout: the type enum's underlying type and
 * numbering, two enum defaults, byte-content equality and hashing of handles, and the 16- and
 * 1024-byte marshalled sizes. The marshalling tests round-trip data through unmanaged memory that
 * is freed before the final asserts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace Brimeto.Sde.Tests
{
    public class SdeTests
    {
        [Fact]
        public void TypeCodesMatchTheNativeNumbering()
        {
            Assert.Equal(typeof(long), Enum.GetUnderlyingType(typeof(SdeType)));
            Assert.Equal(SdeType.AperturePointPicker, (SdeType)21L);
            // Code 20 is a gap, so the numbering is not consecutive up to 21.
            Assert.False(Enum.IsDefined(typeof(SdeType), 20L));
            // These members are zero, so zero-initialized values read as Meters and SeeInside.
            Assert.Equal(SdeUnit.Meters, default(SdeUnit));
            Assert.Equal(SdeVisibilityMode.SeeInside, default(SdeVisibilityMode));
        }

        [Fact]
        public void HandlesWithTheSameBytesAreOneKey()
        {
            var a = new SdeOpaquePtr { _ = new byte[] { 1, 2 } };
            var b = new SdeOpaquePtr { _ = new byte[] { 1, 2 } };
            Assert.True(a.Equals(b));
            Assert.True(a.Equals((object)b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // {2,1} hashes like {1,2} but is another handle.
            var types = new Dictionary<SdeOpaquePtr, SdeType> { [a] = SdeType.Cloud, [new SdeOpaquePtr { _ = new byte[] { 2, 1 } }] = SdeType.Model };
            // Looking up with b finds a's entry, so keys match by byte content rather than by
            // array reference.
            Assert.Equal(SdeType.Cloud, types[b]);
        }

        [Fact]
        public void HandlesDifferingOrNullAreNotEqual()
        {
            var a = new SdeOpaquePtr { _ = new byte[] { 1, 2 } };
            Assert.False(a.Equals(new SdeOpaquePtr { _ = new byte[] { 1, 3 } }));
            Assert.False(a.Equals(new SdeOpaquePtr { _ = new byte[] { 1, 2, 0 } }));
            // A handle with no array never equals one with bytes, in either direction, though two
            // empty handles are equal.
            Assert.False(a.Equals(new SdeOpaquePtr()));
            Assert.False(new SdeOpaquePtr().Equals(a));
            Assert.False(a.Equals((object)a._));
            Assert.True(new SdeOpaquePtr().Equals(new SdeOpaquePtr()));
        }

        [Fact]
        public void HandleMarshalsAsSixteenBytes()
        {
            var bytes = new byte[16];
            new Random(3).NextBytes(bytes);
            IntPtr p = Marshal.AllocHGlobal(16);
            Marshal.Copy(bytes, 0, p, 16);
            Assert.Equal(16, Marshal.SizeOf<SdeOpaquePtr>());
            var handle = Marshal.PtrToStructure<SdeOpaquePtr>(p);
            Assert.Equal(bytes, handle._);
            // Zeroing the memory first shows that StructureToPtr wrote the bytes back.
            Marshal.Copy(new byte[16], 0, p, 16);
            Marshal.StructureToPtr(handle, p, false);
            var written = new byte[16];
            Marshal.Copy(p, written, 0, 16);
            Marshal.FreeHGlobal(p);
            Assert.Equal(bytes, written);
        }

        [Fact]
        public void StringBufferReadsOneCharPerByte()
        {
            IntPtr p = Marshal.AllocHGlobal(1024);
            Marshal.Copy(new byte[1024], 0, p, 1024);
            Marshal.Copy(Encoding.ASCII.GetBytes("scan_01"), 0, p, 7);
            Assert.Equal(1024, Marshal.SizeOf<SdeStringOut>());
            var buffer = Marshal.PtrToStructure<SdeStringOut>(p);
            Marshal.FreeHGlobal(p);
            Assert.Equal(1024, buffer.str.Length);
            // The eighth char is the zero byte after the seven copied bytes, so each byte became
            // one char.
            Assert.Equal("scan_01\0", new string(buffer.str, 0, 8));
        }
    }
}
