/*
 * Declares a delegate for handlers that take a list of integers and return nothing.
 */
using System.Collections.Generic;

namespace FenlaVio.Grid.Classes
{
    public delegate void ChangeLicenseStartEventHandler(List<int> changeLicenseComputersTargetList);
}
