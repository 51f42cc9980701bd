/*
 * Parses enum text through Enum.TryParse and turns a failure into FormatException; also counts the
 * constants Enum.GetValues reports for a type.
 */
using net.obrenor.Encode;
using net.obrenor.Listes;

namespace net.obrenor.Ext;

public static class EnumExt {

	public static _T parse_ts<_T>(string nomEnum_s) where _T : struct {
		if (Enum.TryParse<_T>(nomEnum_s, out var Valeur_T))
			return Valeur_T;
		else
			throw new FormatException();
	}

	public static int tsTaille_s32<E>() => Enum.GetValues(typeof (E)).Length;
}
