/*
 * Maps the DbVersion table, which the TableDbName attribute places in the Config database rather
 * than the System one.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "DbVersion" )]
	[TableDbName(DbName= DbName.Config)]
	public sealed class DbVersion : DbVersionEntity
	{
	    public override long GetId()
	    {
	        // Returns -1 for every instance, so GetId cannot tell version rows apart.
	        return -1;
	    }
	}
}
