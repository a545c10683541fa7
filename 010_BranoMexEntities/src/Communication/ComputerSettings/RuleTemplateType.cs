/*
 * Selects a rule template kind: MD5, SHA1, CertCompany or Path, with ordinals 0 to 3.
 */
namespace BranoMex.Entities.Communication.ComputerSettings
{
    public enum RuleTemplateType
    {
        MD5,
        SHA1,
        CertCompany,
        Path
    }
}
