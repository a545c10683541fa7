/*
 * Maps the Users table, offers a built-in Guest user as an expression tree, and supplies a
 * comparer that matches users by name. ToString builds a DOMAIN\Name style label, taking HostName
 * first and Domain second. New instances start with UserId and UserGroupId at -1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BranoMex.Common.Extensions;

namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName (Name = "Users")]
	public sealed class User : SystemEntity
	{
		#region Constructor
		public User ()
		{
			UserId = -1;

			UserGroupId = -1;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Returns Built-in users list
		/// </summary>
		public static List <User> GetBuiltInUsers ()
		{
			// Compiles the Guest expression on every call, so each list holds its own fresh Guest
			// with UserId 0.
			return new List <User> { Guest.Compile () () };
		}

		public override string ToString ()
		{
			var domain = HostName;

			// HostName takes precedence; Domain is used only when HostName is null or empty.
			if (domain.IsNullOrEmpty ())
			{
				domain = Domain;
			}

			if (!domain.IsNullOrEmpty ())
			{
				// For example, HostName "pc1" with Name "bob" gives "PC1\bob". When both HostName
				// and Domain are empty, the result is just "bob".
				domain = domain.ToUpper (CultureInfo.InvariantCulture);
				domain += @"\";
			}

			return string.Format ("{0}{1}", domain, Name);
		}

		public override long GetId ()
		{
			return UserId;
		}

		public static IEqualityComparer <User> GetNameComparer ()
		{
			// Returns a new comparer on each call. It matches users by Name only, ignoring ids and
			// ignoring case under the invariant culture.
			return new NameComparer ();
		}

		private sealed class NameComparer : IEqualityComparer <User>
		{
			#region IEqualityComparer implementation

			public bool Equals (User x, User y)
			{
				if (ReferenceEquals (x, y)) return true;

				if ((x == null) || (y == null))
					return false;

				// Two users whose names are both null count as equal, because the comparison
				// returns 0 in that case.
				return string.Compare (x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase) == 0;
			}

			public int GetHashCode (User obj)
			{
				// A null user or a null Name hashes to 0. The same case-insensitive invariant rule
				// as Equals is used, so names that are equal hash alike.
				return (obj == null || obj.Name == null) ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode (obj.Name);
			}

			#endregion
		}

		#endregion

		#region Properties

		[DataMember]
		[Identity]
		[PrimaryKey]
		public long UserId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string HostName { get; set; }

		[DataMember]
		public string Domain { get; set; }

		[DataMember]
		public PolicyDefinition PolicyDefinition { get; set; }

		[DataMember]
		public long UserGroupId { get; set; }

		#endregion

		#region Fields

		public static readonly Expression <Func <User>> Guest = () => new User
		{
			UserId = 0,
			HostName = null,
			Domain = null,
			Name = "Guest",
			PolicyDefinition = PolicyDefinition.Custom
		};

		#endregion
	}
}
