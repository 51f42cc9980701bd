/*
 * Reads and writes values of one unmanaged type V inside an array of another unmanaged type U by
 * reinterpreting its memory. GetAt and SetAt pin the array and get a pointer from AccessAddress,
 * which checks bounds first. CopyTo copies raw memory between two segments, and the object
 * overload of SetAt unboxes a primitive before calling the generic SetAt.
 */
using System;
using Sys = net.obrenor.Sys;
using com.quaronix.Hardware;
using com.quaronix.Exceptions;

namespace com.quaronix.Ext
{
	public static class ArrayExt<U> where U : unmanaged
	{
		/// <summary>
		/// The index counts U elements, and the whole V at that position must fit inside the array.
		/// For example, with U of size 4, V of size 8 and a 4-element array, index 3 gives offset
		/// 12, and 12 + 8 &gt; 16 throws.
		/// </summary>
		public static unsafe V* AccessAddress<V>(U* arrayStart_p, int arraySize, int uElementIndex) where V : unmanaged
        {
			if (uElementIndex < 0) throw new IndexOutOfRangeException();
			var startIndex = uElementIndex * Sys.SizeOf<U>._csManaged_s32;
			if(startIndex + Sys.SizeOf<V>._csManaged_s32 > arraySize * Sys.SizeOf<U>._csManaged_s32) throw new IndexOutOfRangeException();
            return (V*)(((byte*)arrayStart_p) + startIndex);
		}

		public static unsafe void CopyTo<V>(in ArraySegment<U> source, in ArraySegment<V> target) where V : unmanaged
		{
			var bytesRequestedCount = target.Count * Sys.SizeOf<V>._csManaged_s32;
			if (bytesRequestedCount > source.Count * Sys.SizeOf<U>._csManaged_s32) throw new IndexOutOfRangeException();
			fixed (U* sourceBlocks_p = source.Array) fixed (V* targetBlocks_p = target.Array)
			{
				// The offsets are added to typed pointers, so they step in U and V elements, while
				// the length is the target's size in bytes.
				Buffer.MemoryCopy(sourceBlocks_p + source.Offset, targetBlocks_p + target.Offset, bytesRequestedCount, bytesRequestedCount);
			}
		}

		public static unsafe V GetAt<V>(U[] array, int uElementIndex) where V : unmanaged
		{
			fixed (U* arrayStart_p = array)
			{
				return *AccessAddress<V>(arrayStart_p, array.Length, uElementIndex);
			}
		}

		public static unsafe void SetAt<V>(U[] array, int uElementIndex, V data) where V : unmanaged
		{
			fixed (U* arrayStart_p = array)
			{
				*AccessAddress<V>(arrayStart_p, array.Length, uElementIndex) = data;
			}
		}

		public static void SetAt(U[] array, int uElementIndex, object data)
		{
			// Each case calls the generic SetAt with V set to the unboxed runtime type, and any
			// other type throws ProgrammingError.
			switch (data)
			{
				case bool @bool:
					SetAt(array, uElementIndex, @bool);
					break;
				case byte @byte:
					SetAt(array, uElementIndex, @byte);
					break;
				case sbyte @sbyte:
					SetAt(array, uElementIndex, @sbyte);
					break;
				case ushort @ushort:
					SetAt(array, uElementIndex, @ushort);
					break;
				case short @short:
					SetAt(array, uElementIndex, @short);
					break;
				case Half @half:
					SetAt(array, uElementIndex, @half);
					break;
                case char @char:
                    SetAt(array, uElementIndex, @char);
                    break;
                case uint @uint:
					SetAt(array, uElementIndex, @uint);
					break;
				case int @int:
					SetAt(array, uElementIndex, @int);
					break;
				case float @float:
					SetAt(array, uElementIndex, @float);
					break;
				case ulong @ulong:
					SetAt(array, uElementIndex, @ulong);
					break;
				case long @long:
					SetAt(array, uElementIndex, @long);
					break;
				case double @double:
					SetAt(array, uElementIndex, @double);
					break;
				default: throw new ProgrammingError();
			}
		}
	}


}
