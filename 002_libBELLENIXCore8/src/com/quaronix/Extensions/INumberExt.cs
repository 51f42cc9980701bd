using System;
using System.Runtime.CompilerServices;
using System.Text.Json;

using net.obrenor.Ext;
using Sys = net.obrenor.Sys;

using com.quaronix.Exceptions;
using com.quaronix.Hardware;

namespace com.quaronix.Extensions
{
    public static class INumberExt
    {
        public static Type GetType(object number) => number switch
        {
            bool => typeof(bool),
            byte => typeof(byte),
            sbyte => typeof(sbyte),
            ushort => typeof(ushort),
            short => typeof(short),
            Half => typeof(Half),
            uint => typeof(uint),
            int => typeof(int),
            float => typeof(float),
            ulong => typeof(ulong),
            long => typeof(long),
            double => typeof(double),
            _ => throw new ProgrammingError()
        };

        /// <summary>
        /// Cast a number following the wanted DataType given
        /// It is unfortunately required to cast from double to any number type in order to prevent "unboxing precision loss"
        /// See : https://stackoverflow.com/questions/39344060/why-am-i-getting-a-specified-cast-is-not-valid-error-at-runtime 
        /// </summary>
        public static object CastToDataType(object value, DataType targetType)
        {
            // Every input goes through double first, so a boxed int can reach Convert.ToByte and
            // the like without an invalid unboxing cast. A long above 2^53 loses precision on the
            // way through.
            var doubleValue = Convert.ToDouble(UnwrapJsonElement(value));

            // Convert rounds to nearest, half to even, and throws OverflowException when out of
            // range, so 2.5 becomes Byte 2 and 300 throws for Byte. The Half cast never throws and
            // gives infinity instead.
            return targetType switch
            {
                DataType.Bool => doubleValue != 0,
                DataType.Byte => Convert.ToByte(doubleValue),
                DataType.Sbyte => Convert.ToSByte(doubleValue),
                DataType.Ushort => Convert.ToUInt16(doubleValue),
                DataType.Short => Convert.ToInt16(doubleValue),
                DataType.Half => (Half)doubleValue,
                DataType.Uint => Convert.ToUInt32(doubleValue),
                DataType.Int => Convert.ToInt32(doubleValue),
                DataType.Float => Convert.ToSingle(doubleValue),
                DataType.Ulong => Convert.ToUInt64(doubleValue),
                DataType.Long => Convert.ToInt64(doubleValue),
                DataType.Double => doubleValue,
                _ => throw new ProgrammingError(),
            };
        }

        /// <summary>
        /// Unwrap a System.Text.Json.JsonElement to its underlying CLR primitive (double, long, bool).
        /// Returns the value unchanged if it is not a JsonElement.
        /// </summary>
        public static object UnwrapJsonElement(object value)
        {
            if (value is JsonElement jsonElement)
            {
                // Integral JSON numbers come back as long and others as double. Strings are parsed
                // with the invariant culture, so "1.5" reads the same on every machine.
                return jsonElement.ValueKind switch
                {
                    JsonValueKind.True => true,
                    JsonValueKind.False => false,
                    JsonValueKind.Number => jsonElement.TryGetInt64(out long l) ? l : (object)jsonElement.GetDouble(),
                    JsonValueKind.String => double.TryParse(jsonElement.GetString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double d)
                            ? d
                            : throw new InvalidOperationException($"Cannot unwrap JsonElement of kind {jsonElement.ValueKind} to a supported numeric type"),
                    _ => throw new InvalidOperationException($"Cannot unwrap JsonElement of kind {jsonElement.ValueKind} to a supported numeric type")
                };
            }
            // Anything other than a JsonElement, null included, is returned as is, and the
            // conversion to double is left to the caller.
            return value;
        }

        /// <summary>
        /// Interpret a number as a serie of small elements (we need to translate the array segement into a series of element)
        /// </summary>
        /// <param name="number"><see cref="INumber{TSelf}">.INumber</see> to cast - unboxed - as a serie of smaller elements</param>
        /// <typeparam name="E">Represente the small element the number should be built on</typeparam>
        /// <returns>the number buffered on a serie of small element</returns>
        public static E[] AsElements<E>(object number) where E : unmanaged => number switch
        {
            bool @value => AsElementsHelper<E, bool>(@value),
            byte @value => AsElementsHelper<E, byte>(@value),
            sbyte @value => AsElementsHelper<E, sbyte>(@value),
            ushort @value => AsElementsHelper<E, ushort>(@value),
            short @value => AsElementsHelper<E, short>(@value),
            Half @value => AsElementsHelper<E, Half>(@value),
            uint @value => AsElementsHelper<E, uint>(@value),
            int @value => AsElementsHelper<E, int>(@value),
            float @value => AsElementsHelper<E, float>(@value),
            ulong @value => AsElementsHelper<E, ulong>(@value),
            long @value => AsElementsHelper<E, long>(@value),
            double @value => AsElementsHelper<E, double>(@value),
            _ => throw new ProgrammingError()
        };

        public static int CountElements<E, U>()
            where U : unmanaged
            where E : unmanaged
                => (Sys.SizeOf<U>._csManaged_s32 + Sys.SizeOf<E>._csManaged_s32 - 1) / Sys.SizeOf<E>._csManaged_s32;

        private static E[] AsElementsHelper<E, U>(U value)
            where E : unmanaged
            where U : unmanaged
        {
            // "The term "uninitialized" merely means that the memory contains whatever it previously contained." (https://devblogs.microsoft.com/dotnet/please-welcome-gc-allocateuninitializedarray/)
            // therefore we NEED to override the memory that is occupied by this array !
            var valueBytesSliced = GC.AllocateUninitializedArray<E>(CountElements<E, U>());
            AsElements(value, valueBytesSliced);
            return valueBytesSliced;
        }

        public static unsafe void AsElements<E, U>(U data, Span<E> elements)
            where U : unmanaged
            where E : unmanaged
        {
            try
            {
                // The span must have exactly the element count, because otherwise the byte copy
                // below would write past it or leave elements unset.
                if (elements.Length != CountElements<E, U>())
                    throw new ProgrammingError();
            }
            catch (FormatException fe)
            {
                // Turns a FormatException from the size check into a ProgrammingError, keeping one
                // error type for a bad element layout.
                throw fe.Rethrow<ProgrammingError>();
            }

            fixed (E* elemPtr = &elements.GetPinnableReference())
            {
                // Copies only the size of U, so when it is not a multiple of the size of E, the
                // trailing bytes of the last element keep their previous contents. With a bool and
                // 2-byte elements, one byte stays as it was.
                Buffer.MemoryCopy(&data, elemPtr,
                    Sys.SizeOf<U>._csManaged_s32,
                    Sys.SizeOf<U>._csManaged_s32
                );
            }
        }

        public static bool CheckAsElementsValidity<E>(object number) where E : unmanaged => number switch
        {
            bool @value => CheckAsElementsHelper<E, bool>(@value),
            byte @value => CheckAsElementsHelper<E, byte>(@value),
            sbyte @value => CheckAsElementsHelper<E, sbyte>(@value),
            ushort @value => CheckAsElementsHelper<E, ushort>(@value),
            short @value => CheckAsElementsHelper<E, short>(@value),
            Half @value => CheckAsElementsHelper<E, Half>(@value),
            uint @value => CheckAsElementsHelper<E, uint>(@value),
            int @value => CheckAsElementsHelper<E, int>(@value),
            float @value => CheckAsElementsHelper<E, float>(@value),
            ulong @value => CheckAsElementsHelper<E, ulong>(@value),
            long @value => CheckAsElementsHelper<E, long>(@value),
            double @value => CheckAsElementsHelper<E, double>(@value),
            _ => throw new ProgrammingError()
        };

        /// <summary>
        /// This runs the full split once only so that any failure surfaces. It returns true on
        /// success and throws otherwise.
        /// </summary>
        private static bool CheckAsElementsHelper<E, U>(U value)
            where E : unmanaged
            where U : unmanaged
        {
            // "The term "uninitialized" merely means that the memory contains whatever it previously contained." (https://devblogs.microsoft.com/dotnet/please-welcome-gc-allocateuninitializedarray/)
            // therefore we NEED to override the memory that is occupied by this array !
            var valueBytesSliced = GC.AllocateUninitializedArray<E>(CheckBytesSlicingValidity<E, U>());
            AsElements(value, valueBytesSliced);
            return true;
        }

        public static int CheckBytesSlicingValidity<E, U>()
            where E : unmanaged
            where U : unmanaged
        {
            var numberOfArraySegmentElementsWithFuzzy = Math.Ceiling((double)Sys.SizeOf<U>._csManaged_s32 / Sys.SizeOf<E>._csManaged_s32);
            var numberOfArraySegmentElementsWithoutFuzzy = ((double)Sys.SizeOf<U>._csManaged_s32 + Sys.SizeOf<E>._csManaged_s32 - 1) / Sys.SizeOf<E>._csManaged_s32;

            // Guards against zero-sized types before the count is used to size an array.
            if (numberOfArraySegmentElementsWithoutFuzzy <= 0 || numberOfArraySegmentElementsWithFuzzy / numberOfArraySegmentElementsWithoutFuzzy == 0)
            {
                throw new FormatException("CheckBytesSlicingValidity failled : your unmanaged number or your communication cards is not in base 2 format or is of size 0 byte (??)");
            }

            // This matches CountElements for any positive sizes.
            return (int)numberOfArraySegmentElementsWithoutFuzzy;
        }
    }
}
