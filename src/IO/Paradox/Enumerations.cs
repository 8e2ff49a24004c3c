using System;
using BRARETIA.Sys;

namespace BRARETIA.IO.Paradox
{
    /// <summary>
    /// The trailing comments give the textual operator each member stands for.
    /// </summary>
    public enum ParadoxCompareOperator
    {
        Less,           // <
        LessOrEqual,    // <=
        Equal,          // =
        GreaterOrEqual, // >=
        Greater,        // >
        NotEqual        // <>
    }


    /// <summary>
    /// Backed by byte so a field type code can be cast straight from a single byte; the numbers are
    /// gaps on purpose, and values 7, 8, 10, 11 and 17 to 19 have no member.
    /// </summary>
    public enum ParadoxFieldTypes : byte
    {
        Alpha = 1,          // A
        Date = 2,           // D,Z,S
        /// <summary>
        /// The ranges are those of a signed 16-bit and a signed 32-bit integer respectively.
        /// </summary>
        Short = 3,          // - 32768 - 32767
        Long = 4,           // - 2147483648 - 2147483647
        Currency = 5,       // fltEXTENDED
        Number = 6,
        Logical = 9,        // byte 0 or 1
        /// <summary>
        /// Types marked dataless keep only a reference in the record itself.
        /// </summary>
        MemoBLOb = 12,      // dataless memo
        BLOb = 13,          // dataless blob
        FmtMemoBLOb = 14,   // dataless formatted memo
        OLE = 15,           // dataless OLE
        Graphic = 16,       // dataless Graphic blob
        Time = 20,          // ulong miliseconds of day
        Timestamp = 21,     // double
        AutoInc = 22,       // long
        BCD = 23,           // binary coded decimal data !!! Decimal
        Bytes = 24,         // fixed bytes array !!! Byte[]
    }

    /// <summary>
    /// Byte values 0x00 to 0x08 are contiguous; a byte outside that range still casts to this enum
    /// without error, so callers must range-check.
    /// </summary>
    public enum ParadoxFileType : byte
    {
        DbFileIndexed = 0x00,
        PxFile = 0x01,
        DbFileNotIndexed = 0x02,
        XnnFileNonInc = 0x03,
        YnnFile = 0x04,
        XnnFileInc = 0x05,
        XgnFileNonInc = 0x06,
        YgnFile = 0x07,
        XgnFileInc = 0x08,
    }

}
