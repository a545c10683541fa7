namespace BranoMex.Contracts.Server.Mails
{
    using BranoMex.Entities.Db.System;

    /// <summary>
    /// A licence that is about to expire, with the whole days it has left.
    /// </summary>
    public class LicenseItem
    {
        public LicenseItem(License license, int days)
        {
            License = license;
            Days = days;
        }

        public License License { get; }

        public int Days { get; }
    }
}
