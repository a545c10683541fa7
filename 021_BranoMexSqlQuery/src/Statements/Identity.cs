/*
 * Seed and increment for an identity column; both are ints that start at 0.
 */
namespace BranoMex.SqlQuery.Statements
{
	public sealed class Identity
	{
		public int Seed
		{
			get; set;
		}

		public int Increment
		{
			get; set;
		}
	}
}
