/*
 * Declares a struct whose 1024-element array is marshaled inline as single-byte elements for
 * interop.
 */
using System.Runtime.InteropServices;

namespace Brimeto.Sde
{
    #region SDE Structs

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct SdeStringOut
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024, ArraySubType = UnmanagedType.U1)]
        public char[] str;
    }
    #endregion
}
