/*
 * Registry root key names, each backed by a fixed unsigned 32-bit value.
 */
namespace BranoMex.Server
{
    public enum Hkey : uint
    {
        HKEY_LOCAL_MACHINE = 0x80000002,
        HKEY_CLASSES_ROOT = 0x80000000,
        HKEY_CURRENT_USER = 0x80000001,
        HKEY_USERS = 0x80000003,
        HKEY_CURRENT_CONFIG = 0x80000005
    }
}
