/*
 * Says whether a reseller item is a Url (0) or a Message (1).
 */
namespace BranoMex.Entities.Communication.ComputerSettings
{
    public enum ResellerItemType
    {
        Url,
        Message
    }
}
