namespace BranoMex.Contracts
{
	/// <summary>
	/// Bitness of a Windows installation; picks the 32- or 64-bit installer.
	/// </summary>
	public enum OSArchitectureEnum
	{
		x86,
		x64
	}
}
