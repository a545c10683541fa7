/*
 * Base type for database records: each subclass supplies its key through GetId, and the base
 * derives equality, hash code, text form and a table number from that key and the runtime type.
 * DbTableTypeFactory turns a runtime type into that table number by checking it against a fixed
 * list, so GetTableId depends on each concrete record type being listed there. The KnownType
 * attributes let the data contract serializer accept three concrete subclasses wherever an Entity
 * is declared.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db
{
    [Serializable]
    [DataContract]
    [KnownType(typeof (BehaviorBlocker))]
    [KnownType(typeof (BlockedHost))]
    [KnownType(typeof (Infection))]
    public abstract class Entity
    {
        /// <summary>
        /// Same value that DbTableTypeFactory.GetTableId returns for a type it does not list.
        /// </summary>
        public const long NullId = -1;
        public const long DefaultId = 0;

        /// <summary>
        /// Fixed-width pattern with a 24-hour clock and three millisecond digits, producing 23
        /// characters.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// Every equality, hash and ToString result in this class is derived from this value.
        /// </summary>
        public abstract long GetId();

        /// <summary>
        /// Uses the runtime type, so a BlockedHost instance looks up BlockedHost and gets 44 rather
        /// than a lookup for Entity.
        /// </summary>
        public long GetTableId()
        {
            return DbTableTypeFactory.GetTableId(GetType());
        }

        /// <summary>
        /// Equality is by runtime type and id, so records of different types that share an id differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A non-Entity argument becomes null through the as cast and so compares unequal.
            return Equals(obj as Entity);
        }

        /// <summary>
        /// Two new records of one type whose key is still the default 0 compare equal, because only
        /// the exact type and the key are checked.
        /// </summary>
        public bool Equals(Entity other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.GetType() == GetType() && other.GetId() == GetId();
        }

        /// <summary>
        /// Built from the key alone, which keeps equal records on equal hashes; records of
        /// different types with one key collide but still differ under Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return GetId().GetHashCode();
        }

        /// <summary>
        /// Yields text such as BlockedHost[12]; the subclasses shown here override it.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}[{1}]", GetType().Name, GetId());
        }
    }

    /// <summary>
    /// Checks run top to bottom and compare exact types, so a subclass of a listed type is not
    /// matched and gets -1; the three DbVersion types from the Log, System and Config namespaces
    /// get separate numbers 23, 24 and 25.
    /// </summary>
    public static class DbTableTypeFactory
    {
        public static long GetTableId(Type type)
        {
            if (type == typeof (ClientType))
            {
                return 2;
            }
            if (type == typeof(OperationArgument))
            {
                return 8;
            }
            if (type == typeof(OperationArgumentValue))
            {
                return 9;
            }
            if (type == typeof(Operation))
            {
                return 10;
            }
            if (type == typeof(Db.System.Task))
            {
                return 16;
            }
            if (type == typeof(LogMessage))
            {
                return 21;
            }
            if (type == typeof (Db.Log.DbVersion))
            {
                return 23;
            }
            if (type == typeof(Db.System.DbVersion))
            {
                return 24;
            }
            if (type == typeof (Db.Config.DbVersion))
            {
                return 25;
            }
            if (type == typeof(JobSchedule))
            {
                return 26;
            }
            if (type == typeof(Job))
            {
                return 27;
            }
            if (type == typeof(Computer))
            {
                return 28;
            }
            if (type == typeof(ComputerGroup))
            {
                return 29;
            }
            if (type == typeof(ComputerInGroup))
            {
                return 30;
            }
            if (type == typeof(TaskComputer))
            {
                return 31;
            }
            if (type == typeof (TaskComputerGroup))
            {
                return 32;
            }
            if (type == typeof(UserPolicy))
            {
                return 33;
            }
            if (type == typeof (UserGroupPolicy))
            {
                return 34;
            }
            if (type == typeof(Rule))
            {
                return 35;
            }
            if (type == typeof(RuleType))
            {
                return 36;
            }
            if (type == typeof(User))
            {
                return 37;
            }
            if (type == typeof(UserGroup))
            {
                return 38;
            }
            if (type == typeof(UserInGroup))
            {
                return 39;
            }
            if (type == typeof(OperationStep))
            {
                return 40;
            }
            if (type == typeof(HostJob))
            {
                return 41;
            }
            if (type == typeof(ReportComputer))
            {
                return 42;
            }
            if (type == typeof(BehaviorBlocker))
            {
                return 43;
            }
            if (type == typeof(BlockedHost))
            {
                return 44;
            }
            if (type == typeof(EamUpdateInfo))
            {
                return 45;
            }
            if (type == typeof(Infection))
            {
                return 47;
            }
            if (type == typeof(Db.Config.EnterpriseUser))
            {
                return 48;
            }
            if (type == typeof(Db.Config.ApplicationConfigEntry))
            {
                return 49;
            }
            if (type == typeof(Db.Config.EnterpriseUserConfigEntry))
            {
                return 50;
            }
            if (type == typeof(Db.Log.ForensicsLog))
            {
                return 51;
            }
            return -1;
        }
    }
}
