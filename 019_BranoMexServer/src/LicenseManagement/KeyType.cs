namespace BranoMex.Server.LicenseManagement
{
    /// <summary>
    /// Values of the "type" field of a seat in the licence service's answer. The service's own
    /// list is not in the sources; the numbering of the licence statuses (Ordinary 0, Trial 1,
    /// Freeware 2) is taken for it.
    /// </summary>
    public static class KeyType
    {
        public const int Trial = (int)Entities.FriendlyProperties.LicenseStatus.Trial;
    }

    /// <summary>
    /// The product number sent to the licence service in the "Product" header. The service's own
    /// list is not in the sources; LicenseType's number for this product, the management console
    /// (EMS), is taken for it.
    /// </summary>
    public enum ApplicationType
    {
        Emon = Entities.Db.System.LicenseType.EMS
    }
}
