/*
 * Bit flags for installer variants, where NoSignature and Signature each join an x32 and an x64
 * bit, e.g. Signature = 8 | 16 = 24.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    [Flags]
    public enum EAMInstallerType
    {
        NoSignatureX32 = 1 << 0,
        NoSignatureX64 = 1 << 1,
        NoSignature =  NoSignatureX32 | NoSignatureX64,
        SignatureX32 = 1 << 3,
        SignatureX64 = 1 << 4,
        Signature = SignatureX32 | SignatureX64
    }
}
