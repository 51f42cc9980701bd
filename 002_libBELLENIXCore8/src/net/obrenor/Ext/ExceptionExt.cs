/*
 * Extends exceptions: sets private Exception fields by reflection, rethrows while keeping the
 * original stack trace, converts an exception to another type by copying its state, and renders an
 * exception and its inner ones as text.
 */
using System.Buffers;
using System.Runtime.ExceptionServices;
using System.Text;
using net.obrenor.Listes;
using static System.Reflection.BindingFlags;

namespace net.obrenor.Ext;

public static class ExceptionExt {
	public static string sourceGet(this Exception this_e) => this_e.Source;
	public static void sourceSet(this Exception this_e, string source_s) => this_e.Source = source_s;

	public static E tsNew<E>(string ùMessage_s) where E : Exception, new() => new E().MessageSet(ùMessage_s);

	public static E MessageSet<E>(this E ùThis, string ùMessage_s) where E : Exception {
		// Message has no setter, so the private _message field of Exception is written directly.
		typeof(Exception).GetField("_message", Instance | NonPublic)!.SetValue(ùThis, ùMessage_s);
		return ùThis;
	}

	/// <summary>
	/// Copies the message, inner exception, stack trace strings and source, so the converted
	/// exception reads like the one it replaces.
	/// </summary>
	public static void CopieDepuis(this Exception ùThis, Exception ùSource_e) {
		var term = typeof(Exception).GetField("_message", Instance | NonPublic)!;
		term.SetValue(ùThis, term.GetValue(ùSource_e));
		term = typeof(Exception).GetField("_innerException", Instance | NonPublic);
		term.SetValue(ùThis, term.GetValue(ùSource_e));
		term = typeof(Exception).GetField("_stackTrace", Instance | NonPublic);
		term.SetValue(ùThis, term.GetValue(ùSource_e));
		term = typeof(Exception).GetField("_stackTraceString", Instance | NonPublic);
		term.SetValue(ùThis, term.GetValue(ùSource_e));
		term = typeof(Exception).GetField("_remoteStackTraceString", Instance | NonPublic);
		term.SetValue(ùThis, term.GetValue(ùSource_e));
		term = typeof(Exception).GetField("_source", Instance | NonPublic);
		term.SetValue(ùThis, term.GetValue(ùSource_e));
	}

	/// <summary>
	/// ExceptionDispatchInfo throws, so the return is never reached. The return type lets callers
	/// write throw e.Rethrow&lt;E&gt;(), as cDecode_u64&lt;E&gt; does.
	/// </summary>
	public static Exception? Rethrow(this Exception ùEx) {
		ExceptionDispatchInfo.Capture(ùEx).Throw(); // Rethrow en conservant la stacktrace d'origine.
		return null;
	}

	public static Exception? Rethrow(this Exception ùEx, string ùMessage_s) {
		MessageSet(ùEx, ùMessage_s).Rethrow();
		return null;
	}

	public static Exception? Rethrow<E>(this Exception ùEx) where E : Exception, new() {
		// Cancellation is rethrown as is and never wrapped into E.
		if (ùEx is OperationCanceledException)
			ùEx.Rethrow();
		if (ùEx is not E) {
			var ThisEx = new E();
			ThisEx.CopieDepuis(ùEx);
			ùEx = ThisEx;
		}
		ùEx.Rethrow();
		return null;
	}

	public static E? ConvertTo<E>(this Exception ùEx) where E : Exception, new() {
		if (ùEx is E ok_e)
			return ok_e;
		var ThisEx = new E();
		ThisEx.CopieDepuis(ùEx);
		return ThisEx;
	}

	/// <summary>
	/// Unlike Rethrow&lt;E&gt;(), this overload also converts OperationCanceledException. An
	/// exception that is already of type E keeps its own message.
	/// </summary>
	public static Exception? Rethrow<E>(this Exception ùEx, string ùMessage_s) where E : Exception, new() {
		if (ùEx is not E) {
			var ThisE = new E();
			ThisE.CopieDepuis(ùEx);
			ùEx = ThisE.MessageSet(ùMessage_s);
		}
		ùEx.Rethrow();
		return null;
	}

	/// <summary>
	/// An AggregateException yields all its inner exceptions; any other exception yields its single
	/// inner exception or an empty array.
	/// </summary>
	public static IList<Exception> innerExceptionsGet(this Exception this_e) => this_e is AggregateException ae
		? ae.InnerExceptions
		: this_e.InnerException is Exception inner_e ? new Exception[] { inner_e } : new Exception[0];

	public static StringBuilder cToStringVerbose_s(this Exception ex) {
		StringBuilder sb = new ();

		sb.Append(ex.GetType().ToString());
		sb.Append("\r\n");
		sb.Append("\r\n");
		sb.Append(ex.Message);
		sb.Append("\r\n");
		sb.Append("\r\n");
		sb.Append(ex.StackTrace);
		sb.Append("\r\n");
		sb.Append("\r\n");
		sb.Append(ex.Source);
		sb.Append("\r\n");
		sb.Append("\r\n");

		// Recurses depth-first, so each inner exception's text follows its parent's.
		foreach (Exception innerException in ex.innerExceptionsGet()) {
			sb.Append(innerException.cToStringVerbose_s());
		}

		return sb;
	}
}
