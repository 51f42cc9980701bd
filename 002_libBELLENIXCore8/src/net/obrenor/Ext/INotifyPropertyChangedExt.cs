/*
 * Raises PropertyChanged on an object from outside it. It reads the object's non-public instance
 * field named PropertyChanged through getFieldRecursive and invokes that delegate, and does
 * nothing when no handler is attached.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static System.Reflection.BindingFlags;
using net.obrenor.Ext;

namespace net.obrenor.Ext;

public static class INotifyPropertyChangedExt {

	/// <summary>
	/// CallerMemberName fills in the calling property's name.
	/// </summary>
	public static void propertyChangedAppelant(this INotifyPropertyChanged this_t, [CallerMemberName] string? ùpropertyName_s = null)
		=> ((this_t.GetType().getFieldRecursive("PropertyChanged", Instance | NonPublic)).GetValue(this_t)
			as PropertyChangedEventHandler)?.Invoke(this_t, new(ùpropertyName_s));

	public static void propertyChanged(this INotifyPropertyChanged this_t, string ùpropertyName_s)
		=> ((this_t.GetType().getFieldRecursive("PropertyChanged", Instance | NonPublic)).GetValue(this_t) as PropertyChangedEventHandler)?
			.Invoke(this_t, new(ùpropertyName_s));
}
