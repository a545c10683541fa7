/*
 * Maps the UserGroups table, whose rows point to a parent through ParentUserGroupId and carry a
 * ParentGroupPosition. Built-in groups are published as expression trees and form a fixed
 * hierarchy. FACTORY (-10) is the root, with parent -1. Organization (0) sits under FACTORY at
 * position 1. Administrators (1), Users (2) and the two default-assignment groups (-9, -8) all
 * hang under Organization.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName (Name = "UserGroups")]
	public sealed class UserGroup : SystemEntity
	{
		public const long FactoryId = -10;

		/// <summary>
		/// The default-group ids are negative, like FactoryId, so they differ from the built-in ids
		/// 0, 1 and 2.
		/// </summary>
		public const long NewAdminDefaultUsersGroupId = -9; //< used to assign new user groups by default to added admin users
		public const long NewUserDefaultUsersGroupId = -8; //< used to assign new user groups by default to added users

		#region Constructor
		public UserGroup ()
		{
			// -1 for the id and both parent fields marks a group with no id and no parent.
			UserGroupId = -1;

			ParentUserGroupId = -1;

			ParentGroupPosition = -1;
		}
		#endregion

		#region Public methods

		public override string ToString ()
		{
			return Name;
		}

		public override long GetId ()
		{
			return UserGroupId;
		}

		#endregion

		#region Properties

		[DataMember]
		[Identity]
		[PrimaryKey]
		public long UserGroupId { get; set; }

		[DataMember]
		public long ParentUserGroupId { get; set; }

		[DataMember]
		public long ParentGroupPosition { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string HostName { get; set; }

		[DataMember]
		public string Domain { get; set; }

		#endregion

		#region Fields
		/// <summary>
		/// FACTORY is the only built-in group with parent -1, which makes it the top of the
		/// built-in tree.
		/// </summary>
		public static readonly Expression <Func <UserGroup>> FactoryGroup = () => new UserGroup
		{
			Name = "FACTORY",
			UserGroupId = FactoryId,
			ParentUserGroupId = -1,
			ParentGroupPosition = -1
		};

		/// <summary>
		/// Organization has id 0, the parent that every other built-in group except FACTORY points
		/// to.
		/// </summary>
		public static readonly Expression <Func <UserGroup>> DefaultGroup = () => new UserGroup
		{
			Name = "Organization",
			UserGroupId = 0,
			ParentUserGroupId = FactoryId,
			ParentGroupPosition = 1
		};

		/// <summary>
		/// This group and the non-admin default both sit at position 0 under Organization, the same
		/// as Administrators.
		/// </summary>
		public static readonly Expression <Func <UserGroup>> NewAdminUsersGroup = () => new UserGroup
		{
			Name = "Default for admins",
			UserGroupId = UserGroup.NewAdminDefaultUsersGroupId,
			ParentUserGroupId = 0,
			ParentGroupPosition = 0
		};

		public static readonly Expression <Func <UserGroup>> NewUserUsersGroup = () => new UserGroup
		{
			Name = "Default for non-admins",
			UserGroupId = UserGroup.NewUserDefaultUsersGroupId,
			ParentUserGroupId = 0,
			ParentGroupPosition = 0
		};

		public static readonly Expression <Func <UserGroup>> Administrators = () => new UserGroup
		{
			Name = "Administrators",
			UserGroupId = 1,
			ParentUserGroupId = 0,
			ParentGroupPosition = 0
		};

		/// <summary>
		/// Users is the only built-in child of Organization at position 1 rather than 0.
		/// </summary>
		public static readonly Expression <Func <UserGroup>> Users = () => new UserGroup
		{
			Name = "Users",
			UserGroupId = 2,
			ParentUserGroupId = 0,
			ParentGroupPosition = 1
		};
		#endregion
	}
}
