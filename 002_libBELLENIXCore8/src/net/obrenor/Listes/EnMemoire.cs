/*
 * Generic indexed store offering an element count, get and set by index, and by-reference access.
 */
namespace net.obrenor.Listes
{
    public interface EnMemoire<T>
    {
        int cNbElements_s32 { get; }

        T cGetAt(int sIdx_s32);

        void SetAt(int sIdx_s32, T valeur);

        ref T PinnableRefGet(int sIdx_s32);

        /// <summary>
        /// With this method present, a C# fixed statement can pin an instance directly.
        /// </summary>
        ref T GetPinnableReference();
    }
}
