/*
 * Base for report rows whose identity is GetId, which subclasses may override. Equality, hashing
 * and ToString all use that id, so two entities with the same id are equal even if they are
 * different subclasses. ToString gives a string such as "TypeName[42]".
 */
using System;
using DevExpress.Mvvm.DataAnnotations;

namespace BranoMex.Reporting
{
    public abstract class ReportBasicEntity
    {
        public long Id { get; set; }
        public long ComputerId { get; set; }

        [ReportDataSet(2, "Computer name", 120)]
        public string ComputerName { get; set; }

        [ReportDataSet(3, 90)]
        public string IP { get; set; }

        [ReportDataSet(4, "Found date", 120)]
        public virtual DateTime Date { get; set; }

        public virtual long GetId()
        {
            return Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ReportBasicEntity);
        }

        public bool Equals(ReportBasicEntity other)
        {
            // A null argument returns false. So does an object passed to Equals(object) that is
            // not a ReportBasicEntity, because the cast turns it into null.
            if (other == null) { return false; }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.GetId() == GetId();
        }

        public override int GetHashCode()
        {
            return GetId().GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}[{1}]", GetType().Name, GetId());
        }
    }
}
