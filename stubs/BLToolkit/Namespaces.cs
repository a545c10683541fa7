// Stand-in for BLToolkit (served by no registry): the namespaces that the project's files import
// without using a type of them (BLToolkit.Aspects, BLToolkit.Common, BLToolkit.EditableObjects).
// Each holds the one type that lets the import resolve.

namespace BLToolkit.Aspects
{
    /// <summary>BLToolkit.Aspects is imported (010 Rule.cs) but nothing of it is used.</summary>
    public static class AspectsNamespace
    {
    }
}

namespace BLToolkit.Common
{
    /// <summary>BLToolkit.Common is imported (010 Rule.cs) but nothing of it is used.</summary>
    public static class CommonNamespace
    {
    }
}

namespace BLToolkit.EditableObjects
{
    /// <summary>BLToolkit.EditableObjects is imported (007, 010) but nothing of it is used.</summary>
    public static class EditableObjectsNamespace
    {
    }
}
