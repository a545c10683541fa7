/*
 * Gives report rows identity semantics: Equals, GetHashCode and ToString all use the virtual
 * GetId, and some properties carry ReportDataSet attributes.
 */
namespace BranoMex.Reporting.Common
{
	public abstract class ReportBasicEntity
	{
		public long Id {get;set;}
		public long ComputerId {get;set;}
		[ReportDataSet(2, "Computer name", 120)]
		public string ComputerName {get;set;}
		[ReportDataSet(3, 90)]
		public string IP {get;set;}
		[ReportDataSet(4, "Found date", 120)]
		public virtual System.DateTime Date {get;set;}

		/// <summary>
		/// Overriding this changes equality, hashing and ToString together, so they stay
		/// consistent.
		/// </summary>
		public virtual long GetId()
		{
			return this.Id;
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as ReportBasicEntity);
		}

		public bool Equals(ReportBasicEntity other)
		{
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			// Only ids are compared, so instances of different subclasses with the same id count
			// as equal.
			return other.GetId() == this.GetId();
		}

		public override int GetHashCode()
		{
			return this.GetId().GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("{0}[{1}]", this.GetType().Name, this.GetId());
		}
	}
}
