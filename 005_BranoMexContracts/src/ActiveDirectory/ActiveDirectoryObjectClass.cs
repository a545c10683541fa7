namespace BranoMex.Contracts.ActiveDirectory
{
	/// <summary>
	/// Directory object classes searched for; each name is used as the LDAP objectClass value.
	/// </summary>
	public enum ActiveDirectoryObjectClass
	{
		Computer,
		User
	}
}
