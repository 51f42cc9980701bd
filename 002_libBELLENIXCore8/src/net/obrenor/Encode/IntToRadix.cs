/*
 * Converts unsigned integers to and from digit strings in a radix defined by a table of ascending
 * UTF-16 digit codes. The constructor builds a reverse table from code to digit, which decoding
 * and cContient_b use. Decoding errors surface as IOException, and the generic overload turns them
 * into the caller's exception type.
 */
using net.obrenor.Listes;
using net.obrenor.Ext;

namespace net.obrenor.Encode; 

public class IntToRadix {
	readonly byte _cRadix_u8;
	readonly ushort _cRadix_u16;
	readonly int _cRadix_s32;
	readonly uint _cRadix_u32;

	readonly ulong _cRadix_u64;
	readonly double _cNbCharsDivNbBits_f64;
	readonly double _csLogRadix_f64;
	public ushort[] _IdxVersChar_a; // dans l'ordre croissant, attention à overflow des casts
	public byte[] _CharVersIdx_a;

	public unsafe IntToRadix(ushort[] ùChars_a) {
		_cRadix_s32 = ùChars_a.Length; 
		// The radix must fit in a byte, and 255 also marks codes that have no digit in the reverse
		// table.
		_cRadix_u8 = (byte)_cRadix_s32;
		_cRadix_u16 = _cRadix_u8;
		_cRadix_u32 = (uint)_cRadix_s32;
		_cRadix_u64 = _cRadix_u8;
		_IdxVersChar_a = ùChars_a;
		_csLogRadix_f64 = Math.Log(_cRadix_u8);
		// This is the number of digits per bit: radix 16 gives 0.25, so 64 bits need 16 digits.
		_cNbCharsDivNbBits_f64 = Math.Log(2) / _csLogRadix_f64;
		// The table is sized by the last, highest code, so any code above it fails the bounds
		// check instead of being looked up.
		_CharVersIdx_a = new byte[(int)_IdxVersChar_a[^1]+1];
		new Span<byte>(_CharVersIdx_a).Fill((byte)255);
		fixed (ushort* pIdxVersChar_u16 = _IdxVersChar_a) {
			var i = pIdxVersChar_u16;
			byte idx=0; 
			do {_CharVersIdx_a[*i++] = idx; } while (++idx < _cRadix_u8);
		}
	}

	public byte cRadix_u8 => _cRadix_u8;
	public double cNbCharsDivNbBits_f64 => _cNbCharsDivNbBits_f64;
	public int cNbCharsMaxPourNbBits_s32(byte sNbBits_u8) => (int)Math.Ceiling(_cNbCharsDivNbBits_f64*sNbBits_u8);
	public int cNbCharsMaxPourValeur_s32(double sValeurMax_f64) => 1+(int)Math.Ceiling(Math.Log(sValeurMax_f64)/_csLogRadix_f64);

	public bool cContient_b(ushort sChar_u16) {
		if (_CharVersIdx_a.Length <= sChar_u16)
			return false;
		return _CharVersIdx_a[sChar_u16] != 255;
	}

	/// <summary>
	/// Writes the lowest digit into the zone's last slot and recurses on the quotient for the slots
	/// before it. With decimal digits, 123 in five slots gives 00123, and digits beyond the zone's
	/// width are dropped. The zone must hold at least one slot.
	/// </summary>
	unsafe public void cEncodeAvec0s(ulong sValeur_u64, sZoneMem<ushort> sCible_zm) {
		var Dividende = sValeur_u64 / _cRadix_u64;
		var PtrFin_p = sCible_zm._AdresseDehors_p - 1;
		if (sCible_zm._Adresse_p < PtrFin_p)
			cEncodeAvec0s(Dividende, new sZoneMem<ushort>(sCible_zm._Adresse_p, PtrFin_p));
		*PtrFin_p = _IdxVersChar_a[sValeur_u64-Dividende*_cRadix_u64];
	}
	
	public unsafe ulong cDecode_u64<E>(string chars) where E : Exception, new() {
		fixed (char* pInput_u16 = chars) {
			try {
				return cDecode_u64(new((ushort*)pInput_u16, chars.Length)); }
			catch (IOException e) {
				throw e.Rethrow<E>();
				}
			}
	}

	public unsafe ulong cDecode_u64(sZoneMem<ushort> sChars_zm) {
		ulong Res_u64 = 0;
		var Ptr_u16 = sChars_zm._Adresse_p;
		var PtrMax_u16 = sChars_zm._AdresseDehors_p;
		while (Ptr_u16 < PtrMax_u16) {
			try {
				// Horner form: with decimal digits the input 123 builds 1, then 12, then 123.
				// Checked arithmetic turns overflow into IOException.
				Res_u64 = checked(Res_u64 * _cRadix_u64);
				var Idx_u8 = _CharVersIdx_a[*Ptr_u16++];
				if (Idx_u8 == 255)
					throw new IOException();
				Res_u64 = checked(Res_u64 + Idx_u8);
			}
			catch (ArithmeticException e) { throw new IOException("", e); }
			catch (IndexOutOfRangeException e) { throw new IOException("", e); }
		}
		return Res_u64;
	}

	unsafe public static string tsEncodeVersChars(byte[] sSymb_a, ulong sValeur_u64, int sNbChars_s32) {
		fixed (byte* __pinned_p = sSymb_a) {
			return new string('\0', sNbChars_s32 * sSymb_a[^1] >> 5);
		}
	}
}
