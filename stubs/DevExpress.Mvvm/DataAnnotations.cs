// Stand-in for DevExpress.Mvvm.DataAnnotations (DevExpress is served by no registry): the namespace
// is imported (024 ForensicsLogViewModel.cs, 026 ReportBasicEntity.cs) but nothing of it is used.
// It holds the one type that lets the import resolve.

namespace DevExpress.Mvvm.DataAnnotations
{
    public static class DataAnnotationsNamespace
    {
    }
}
