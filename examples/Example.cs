/*
 * Builds a handle and its type code in unmanaged memory, keys a dictionary by one read of the
 * handle, then finds the entry with a second, separate read.
 */
#:project ../src/Brimeto.Sde.csproj

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Sde;

// Plays the native side: a handle's 16 bytes followed by its Int64 type code.
IntPtr native = Marshal.AllocHGlobal(24);
try
{
    var bytes = new byte[16];
    new Random(7).NextBytes(bytes);
    Marshal.Copy(bytes, 0, native, 16);
    // Offset 16 places the type code directly after the 16 handle bytes.
    Marshal.WriteInt64(native, 16, (long)SdeType.Cloud);

    var types = new Dictionary<SdeOpaquePtr, SdeType>
    {
        [Marshal.PtrToStructure<SdeOpaquePtr>(native)] = (SdeType)Marshal.ReadInt64(native, 16)
    };

    var again = Marshal.PtrToStructure<SdeOpaquePtr>(native);
    Console.WriteLine($"handle {Convert.ToHexString(again._)} is a {types[again]}");
}
finally
{
    Marshal.FreeHGlobal(native);
}
