using System;

namespace BranoMex.Common.Utility
{
    /// <summary>
    /// The names and numbers follow the Windows shell file-association API; only these members are
    /// declared.
    /// </summary>
    [Flags]
    public enum AssocF : uint
    {
        ASSOCF_NONE = 0x00000000
    }

    public enum AssocStr
    {
        ASSOCSTR_EXECUTABLE = 2
    }
}
