/*
 * Exercises address parsing, physical values and low-level number helpers from the core library.
 * Metrology addresses accept a card followed by either a bracketed or a colon-separated list of
 * integers. The number helpers split a value into smaller elements, low part first, and ArrayExt
 * relies on that to store and read a value across several array slots. The last two tests work on
 * raw memory through sZoneMem, pinning managed arrays with fixed.
 */
using System.Text.Json;
using com.quaronix.Exceptions;
using com.quaronix.Ext;
using com.quaronix.Extensions;
using com.quaronix.Hardware;
using libBELLENIXCore8.DTO;
using libBELLENIXCore8.DTO.Metrology;
using net.obrenor.Encode;
using net.obrenor.Listes;

namespace libBELLENIXCore8.Tests;

public class AddressesAndNumbersTests
{
    [Fact]
    public void MetrologyAddressesReadBothNotations()
    {
        // X[3; 12] gives card X with address 3 and 12, and C1:3;5 gives card C1 with 3 and 5; a
        // space after the separator is accepted. Each coefficient string is parsed the same way
        // into its own card and address list.
        var sensor = new SensorAddresses { RawValue = "X[3; 12]", CalibratedValue = "C1:3;5", Coefficients = ["A[1]", "B:7"] };
        Assert.Equal(("X", "C1"), (sensor.GetRawValueCard(), sensor.GetCalibratedValueCard()));
        Assert.Equal([3, 12], sensor.GetRawValueAddress()!);
        Assert.Equal([3, 5], sensor.GetCalibratedValueAddress()!);
        Assert.Equal([[1], [7]], sensor.GetCoefficientsAddresses()!);
        Assert.Equal(["A", "B"], sensor.GetCoefficientsCard()!);

        // Only Open is set, so a Close lookup returns null instead of throwing.
        var valve = new ValveAddresses { Open = new ControlAddresses { Read = "V:1", Write = "V:2" } };
        Assert.Equal([2], valve.GetWriteAddress(AvailableValveControl.Open)!);
        Assert.Null(valve.GetReadAddress(AvailableValveControl.Close));
        // A blank card and an unclosed bracket both return null, while ParseAdresses throws
        // FormatException on the empty element after the separator.
        Assert.Null(Addresses.GetCard("  "));
        Assert.Null(Addresses.GetAddress("X["));
        Assert.Throws<FormatException>(() => Addresses.ParseAdresses("X[1;]"));
    }

    [Fact]
    public void PhysicalValuesAverageAddSubtractAndCompare()
    {
        // Average, + and - work only when every unit is equal, and unit comparison is
        // case-sensitive, so bar and Bar differ.
        Assert.Equal(new PhysicalValue(3, "bar"), PhysicalValue.Average([new(2, "bar"), new(4, "bar")]));
        Assert.True(new PhysicalValue(5, "bar") == new PhysicalValue(2, "bar") + new PhysicalValue(3, "bar"));
        Assert.True(new PhysicalValue(1, "bar") == new PhysicalValue(3, "bar") - new PhysicalValue(2, "bar"));
        Assert.True(new PhysicalValue(1, "bar") != new PhysicalValue(1, "Bar"));

        // An empty list and mixed units both throw ArgumentException.
        Assert.Throws<ArgumentException>(() => PhysicalValue.Average([]));
        Assert.Throws<ArgumentException>(() => PhysicalValue.Average([new(2, "bar"), new(4, "mbar")]));
        Assert.Throws<ArgumentException>(() => new PhysicalValue(2, "bar") + new PhysicalValue(4, "mbar"));
        Assert.Throws<ArgumentException>(() => new PhysicalValue(2, "bar") - new PhysicalValue(4, "mbar"));
    }

    [Fact]
    public void GravimetricSampleGivesMilligramsPerLitre()
    {
        // Concentration is mass over volume scaled by a million: 2 / 1000 = 0.002, and 0.002 ×
        // 1,000,000 = 2000. With no volume set, it is NaN.
        Assert.Equal(2000, new GravimetricSample { Mass = 2, Volume = 1000 }.Concentration, 9);
        Assert.True(double.IsNaN(new GravimetricSample { Mass = 2 }.Concentration));
    }

    [Fact]
    public void NumbersCastAndSplitIntoElements()
    {
        // 2.5 cast to Byte gives 2. A JSON number and a JSON string holding a number can both be
        // cast, and 300 overflows a byte and throws OverflowException.
        Assert.Equal((byte)2, INumberExt.CastToDataType(2.5, DataType.Byte));
        Assert.Equal(42, INumberExt.CastToDataType(JsonDocument.Parse("42").RootElement, DataType.Int));
        Assert.Equal(1.5, INumberExt.CastToDataType(JsonDocument.Parse("\"1.5\"").RootElement, DataType.Double));
        Assert.Throws<OverflowException>(() => INumberExt.CastToDataType(300, DataType.Byte));

        // Elements come low part first, so 0x01020304 splits into the bytes 4, 3, 2, 1. An int
        // needs 4 bytes, while a byte fits in one ushort, so that count is rounded up to 1.
        Assert.Equal(new byte[] { 4, 3, 2, 1 }, INumberExt.AsElements<byte>(0x01020304));
        Assert.Equal(4, INumberExt.CountElements<byte, int>());
        Assert.Equal(1, INumberExt.CountElements<ushort, byte>());
        Assert.True(INumberExt.CheckAsElementsValidity<ushort>(1.0));
        // A non-number throws ProgrammingError, and so does a destination array too short for the
        // 4 bytes of an int.
        Assert.Throws<ProgrammingError>(() => INumberExt.AsElements<byte>("1"));
        Assert.Throws<ProgrammingError>(() => INumberExt.AsElements(7, new byte[3]));
    }

    [Fact]
    public void ArraysStoreNumbersAtElementIndexes()
    {
        var words = new ushort[4];
        // The int is stored as two ushorts starting at index 1, the low word 0x3344 first and
        // 0x1122 at index 2. Reading an int at index 1 reassembles the value.
        ArrayExt<ushort>.SetAt(words, 1, (object)0x11223344);
        Assert.Equal(0x11223344, ArrayExt<ushort>.GetAt<int>(words, 1));
        Assert.Equal(new ushort[] { 0, 0x3344, 0x1122, 0 }, words);

        // A long needs four ushorts, so starting at index 3 of a 4-slot array runs past the end.
        Assert.Throws<IndexOutOfRangeException>(() => ArrayExt<ushort>.SetAt(words, 3, (object)1L));
        Assert.Throws<ProgrammingError>(() => ArrayExt<ushort>.SetAt(words, 0, (object)"x"));
    }

    [Fact]
    public unsafe void RadixEncodesWithLeadingZerosAndDecodes()
    {
        // The alphabet is the 16 hex digits as ushort codes. The zone over the pinned char array
        // is 4 wide, so 255 is written as FF with two leading zeros to fill it.
        var radix = new IntToRadix("0123456789ABCDEF".Select(c => (ushort)c).ToArray());
        var chars = new char[4];
        fixed (char* p = chars)
            radix.cEncodeAvec0s(255, new sZoneMem<ushort>((ushort*)p, 4));

        Assert.Equal("00FF", new string(chars));
        Assert.Equal(255ul, radix.cDecode_u64<FormatException>("00FF"));
        // G is not in the alphabet, so decoding fails with the exception type given as the type
        // argument.
        Assert.Throws<FormatException>(() => radix.cDecode_u64<FormatException>("0G"));
    }

    [Fact]
    public unsafe void ZoneXorTwiceRestoresTheBytes()
    {
        var bytes = Enumerable.Range(0, 11).Select(i => (byte)i).ToArray();   // one ulong and a tail
        var original = bytes.ToArray();
        fixed (byte* p = bytes)
        {
            // Xor with the same key is its own inverse, so the second pass must restore every
            // byte, in the 8-byte block and in the 3-byte tail alike.
            var zone = new sZoneMem<byte>(p, bytes.Length);
            zone.Xor(0x5A);
            Assert.Equal(original.Select(b => (byte)(b ^ 0x5A)), bytes);
            zone.Xor(0x5A);
        }
        Assert.Equal(original, bytes);
    }
}
