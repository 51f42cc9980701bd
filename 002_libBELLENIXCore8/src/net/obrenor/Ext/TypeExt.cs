namespace net.obrenor.Ext
{
    public static partial class TypeExt
    {
        public static bool cEnumExiste_b_ts(this Type ùThis, object ùValeur)
        {
            // Enum.IsDefined throws ArgumentException when the value's type matches neither the
            // enum nor its underlying type.
            return Enum.IsDefined(ùThis, ùValeur);
        }

        /// <summary>
        /// E needs a parameterless constructor, so the thrown exception carries no detail about the
        /// rejected value.
        /// </summary>
        public static void cEnumThrowSiInconnu_ts<E>(this Type ùThis, object ùValeur) where E : Exception, new()
        {
            if (!Enum.IsDefined(ùThis, ùValeur))
            {
                throw new E();
            }
        }

        public static string? enumName(this Type this_t, object valeurEnum)
        {
            // Returns null when no member has this value.
            return Enum.GetName(this_t, valeurEnum);
        }

        public static System.Reflection.FieldInfo? getFieldRecursive(this Type this_t, string name, System.Reflection.BindingFlags ùflags_bf = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static)
        {
            // The lookup on each type uses the same flags as the caller passed; without flags, the
            // public instance and static fields, as Type.GetField(name) finds them.
            var res_fi = this_t.GetField(name, ùflags_bf);
            if (res_fi != null)
            {
                return res_fi;
            }

            // BaseType is null for object and for interfaces, which ends the recursion and returns
            // null.
            this_t = this_t.BaseType!;
            if (this_t != null)
            {
                return getFieldRecursive(this_t, name, ùflags_bf);
            }

            return null;
        }

        /// <summary>
        /// Determine if type is Unmanaged type.
        /// </summary>
        public static partial class Unmanaged<T>
        {
            public static readonly bool _csVrai_b;

            static Unmanaged()
            {
                try
                {
                    // MakeGenericType throws when T does not satisfy the constraints of Test<>.
                    // The flag then keeps its default of false. The result is computed once per T
                    // by the static constructor.
                    typeof(Test<>).MakeGenericType(typeof(T));
                    _csVrai_b = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Only an unmanaged U satisfies this constraint, which is what Unmanaged&lt;T&gt; tests.
        /// </summary>
        class Test<U> where U : unmanaged { }
    }
}
