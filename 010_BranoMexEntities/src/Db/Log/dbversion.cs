/*
 * Maps the DbVersion table of the logs database; GetId returns the fixed value -1 instead of a
 * key.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Log
{
	[DataContract]
	[TableName (Name = "DbVersion")]
	[TableDbName (DbName = DbName.Logs)]
	public sealed class DbVersion : DbVersionEntity
	{
		public override long GetId ()
		{
			return -1;
		}
	}
}
