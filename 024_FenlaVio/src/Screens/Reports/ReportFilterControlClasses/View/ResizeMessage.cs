/*
 * Immutable message pairing the object that asks for a resize with the kind of resize, sent
 * through the messenger to the filter control.
 */
using FenlaVio.Grid.FilterControlClasses.View;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.View
{
    public class ResizeMessage
    {
        public ResizeMessage(object sender, ResizeType resizeType)
        {
            Sender = sender;
            ResizeType = resizeType;
        }

        public object Sender { get; private set; }
        public ResizeType ResizeType { get; private set; }
    }
}
