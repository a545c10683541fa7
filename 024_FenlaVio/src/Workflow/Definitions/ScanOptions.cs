/*
 * Scan needs no settings beyond the inherited target list, so this type adds no members.
 */
namespace FenlaVio.Workflow.Definitions
{
	public sealed class ScanOptions : RemoteTaskOptions
	{

	}
}
