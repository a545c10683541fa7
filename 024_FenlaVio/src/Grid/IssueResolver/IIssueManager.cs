/*
 * Issue handling: localize a string, or resolve an issue for a grid computer.
 */
using BranoMex.Client;
using BranoMex.Localization;

namespace FenlaVio.Grid.IssueResolver
{
    public interface IIssueManager
    {
        string GetText(LocalString localString);
        void Resolve(Issue issue, IGridComputer gridComputer);
    }
}
