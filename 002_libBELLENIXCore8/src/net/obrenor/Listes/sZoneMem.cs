/*
 * A run of unmanaged elements described by a start pointer and a one-past-end pointer, with
 * lengths found by subtracting the two. It holds no reference to the memory, so the caller must
 * keep that memory pinned or unmanaged while the zone is in use.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace net.obrenor.Listes;

[ DebuggerDisplay("{cDebuggerDisplay}") ]
public struct sZoneMem<U> : EnMemoire<U>
	where U : unmanaged
{
	public unsafe U* _Adresse_p;
	public unsafe U* _AdresseDehors_p;
	public readonly int cNbElements_s32 => (int)cNbElements_s64;
	public unsafe System.Span<U> cEnSpan_s() => new System.Span<U>(_Adresse_p, cNbElements_s32);

	/// <summary>
	/// XORs every byte with s_u8: eight at a time through a ulong that holds the byte in each
	/// position, then the leftover bytes one by one. A 21-byte zone takes two ulong steps and five
	/// byte steps.
	/// </summary>
	public unsafe void Xor(byte s_u8)
	{
		var PtrUlong_p = (ulong*)_Adresse_p;
		var NbUlongs_s64 = cNbOctets_s64 >> 3;
		if (NbUlongs_s64 > 0) {
			var Ulong = s_u8 | (ulong) s_u8 << 8 | (ulong) s_u8 << 16 | (ulong) s_u8 << 24 | (ulong) s_u8 << 32 |
			            (ulong) s_u8 << 40 | (ulong) s_u8 << 48 | (ulong) s_u8 << 56;
			var PtrUlongMaxReach = PtrUlong_p + NbUlongs_s64; // C'est pas la dernière case de la mem, c'est la case qu'il faut pas atteindre.
			do *PtrUlong_p++ ^= Ulong; while (PtrUlong_p < PtrUlongMaxReach);
		}
		// Starts one byte back because the loop increments the pointer before testing it.
		var Ptr_u8 = (byte*)PtrUlong_p - 1;
		while (++Ptr_u8 < (byte*)_AdresseDehors_p)
			*Ptr_u8 ^= s_u8;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public unsafe sZoneMem(U* sAdresse_p, int sNbElements_s32) {
		_Adresse_p = sAdresse_p;
		_AdresseDehors_p = _Adresse_p + sNbElements_s32;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public unsafe sZoneMem(U* sAdresse_p, long sNbElements_s64) {
		_Adresse_p = sAdresse_p;
		_AdresseDehors_p = _Adresse_p + sNbElements_s64;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public unsafe sZoneMem(U* sAdresse_p, U* sAdresseDehors_p) {
		_Adresse_p = sAdresse_p;
		_AdresseDehors_p = sAdresseDehors_p;
	}

	public unsafe long cNbOctets_s64 {
		readonly get => (byte*)_AdresseDehors_p - (byte*)_Adresse_p;
		set => _AdresseDehors_p = (U*)((byte*)_Adresse_p + value);
	}
	public unsafe long cNbElements_s64 {
		readonly get => _AdresseDehors_p - _Adresse_p;
		set => _AdresseDehors_p = _Adresse_p + value;
	}

	/// <summary>
	/// The index is not checked against the zone's length.
	/// </summary>
	public readonly unsafe U cGetAt(int sIdx_s32) => _Adresse_p[sIdx_s32];
	public unsafe void SetAt(int sIdx_s32, U valeur) => _Adresse_p[sIdx_s32] = valeur;

	public unsafe ref U PinnableRefGet(int sIdx_s32) => ref Unsafe.AsRef<U>(_Adresse_p + sIdx_s32);

	/// <summary>
	/// Lets fixed (U* p = zone) pin the first element.
	/// </summary>
	public ref U GetPinnableReference() => ref PinnableRefGet(0);
}
