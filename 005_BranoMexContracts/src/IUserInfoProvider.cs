using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;

namespace BranoMex.Contracts
{
	/// <summary>
	/// WCF contract for users, user groups and their policies and settings; merged into
	/// IEnterpriseService like IComputerInfoProvider, whose fault contracts it follows.
	/// </summary>
	[ServiceContract]
	public interface IUserInfoProvider
	{
		/// <summary>
		/// The operation name on the wire defaults to the method name, so renaming any method here,
		/// even a misspelled one, breaks existing clients.
		/// </summary>
		[OperationContract]
		List<User> GetUsers(UserGroup userGroup);

		[OperationContract]
		UserGroup GetDefaultUserGroup();

		[OperationContract]
		List<UserGroup> GetUserGroups(User user);

		[OperationContract]
		UserGroup GetUserGroup(User user);

		[OperationContract]
		List<PolicyEntry> GetUserGroupFilledPolicies(UserGroup userGroup);

		[OperationContract]
		UserGroupSettings GetUserGroupSettings(UserGroup userGroup);

		[OperationContract]
		UserGroupSettings GetUserGroupFilledSettings(UserGroup userGroup);

		/// <summary>
		/// With the fault contract declared, a client can catch FaultException&lt;ServerError&gt;
		/// and read its detail.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserGroupSettings(UserGroup userGroup, UserGroupSettings settings);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void AddUser(UserGroup userGroup, string newUser, string domain, string hostname);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void AddUsers(List<User> users);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUser(User user);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserPolicy(User user, List<PolicyEntry> policy);

		/// <summary>
		/// The name is spelled as it stands; it is part of the contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserGroupPolicyImmediatelly(UserGroup userGroup);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserGroupPolicy(UserGroup userGroup, List<PolicyEntry> policy);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserGroupPolicyItem(UserGroup userGroup, PolicyEntry policyEntry);

		/// <summary>
		/// Returns the new group, so callers get the clone from the service rather than building
		/// one themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServerError))]
		UserGroup CloneGroup(UserGroup parentGroup);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void AddUsersToGroup(UserGroup userGroup, List<User> users);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void UpdateUserGroup(UserGroup userGroup);

		[OperationContract]
		[FaultContract(typeof(ServerError))]
		void MoveGroup(UserGroup userGroup, UserGroup newParentGroup);

		/// <summary>
		/// This and the other undeclared operations have no fault contract, so a ServerError fault
		/// from them does not reach the client as FaultException&lt;ServerError&gt;.
		/// </summary>
		[OperationContract]
		void RemoveUsersFromGroup(UserGroup userGroup, List<User> users);

		[OperationContract]
		void DeleteUsers(List<User> users);

		[OperationContract]
		void DeleteUserGroups(List<UserGroup> userGroups);

		/// <summary>
		/// Takes only the root group of the tree to delete.
		/// </summary>
		[OperationContract]
		void DeleteGroupTree(UserGroup userGroupRoot);

		[OperationContract]
		List<PolicyEntry> GetUserPolicy(User user);

		[OperationContract]
		List<PolicyEntry> GetUserGroupPolicy(UserGroup userGroup);
	}
}
