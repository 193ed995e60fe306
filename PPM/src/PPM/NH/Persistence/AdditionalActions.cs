/*
 * Flag set of optional schema steps. Values combine bitwise, so CreateSchema | DropSchema is
 * 0x0003, and None means neither step.
 */
using System;

namespace PPM.NH.Persistence
{
    [Flags]
    public enum AdditionalActions : short
    {
        None = 0x0000,
        CreateSchema = 0x0001,
        DropSchema = 0x0002,
    }
}
