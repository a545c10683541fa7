/*
 * Base for entities of the logs database; only subclasses can construct it.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Log
{
	[DataContract]
	[TableDbName (DbName = DbName.Logs)]
	public abstract class LogEntity : Entity
	{
		protected LogEntity () {}
	}
}
