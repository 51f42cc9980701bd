using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace net.obrenor.Sys;
public static class SizeOf<T> {
	/// <summary>
	/// The managed size is computed once per T; the marshalled size on each read, since it throws
	/// for a T that cannot be marshalled. The two sizes can differ, e.g. bool is 1 managed and 4
	/// marshalled.
	/// </summary>
	public static readonly long _csManaged_s64 = Unsafe.SizeOf<T>();
	public static readonly int _csManaged_s32 = (int)_csManaged_s64;
	public static int _csMarshalled_s32 => Marshal.SizeOf<T>(); // Nécessite une référence à System.Runtime.InteropServices
}
