/*
 * Fields shared by infection and behavior-blocker records: file location and event.
 */
namespace BranoMex.Reporting
{
    public interface IBaseInfection
    {
        string FileLocation { get; set; } 
        string Event { get; set; }
    }
}
