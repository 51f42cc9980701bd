namespace net.obrenor.Threads;

// Permet un accès instantané, en lecture seule, aux données qui sont ici.
// Les données d'ici sont accédées par tous les threads. La classe qui les stocke doit être thread-safe. 
public static class PartageThreadSafe<T> where T : new()
{
	/// <summary>
	/// One instance for every thread, built once when the type initializes.
	/// </summary>
	public static readonly T _csInstance = new T();
}
