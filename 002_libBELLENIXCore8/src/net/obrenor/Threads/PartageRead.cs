namespace net.obrenor.Threads;

// Permet un accès instantané, en lecture seule, aux données qui sont ici.
public static class PartageRead<T> where T : new()
{
	/// <summary>
	/// Each thread lazily builds and keeps its own instance on first read; threads never share it.
	/// </summary>
	[global::System.ThreadStatic] static T _sInstance;
	public static T rsInstance_ts {
		get {
			if (_sInstance == null)
				_sInstance = new T();
			return _sInstance;
		}
	}
}
