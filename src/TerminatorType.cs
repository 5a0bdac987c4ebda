/*
 * Bit flags for terminator choices: LFandEOI equals 3 and CRLFandEOI equals 5.
 */
using System;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    [Flags]
    [Serializable]
    public enum TerminatorType
    {
        None = 0,
        EOI = 1,
        LF = 2,
        CRLF = 4,
        LFandEOI = LF | EOI,
        CRLFandEOI = CRLF | EOI,
    }
}
