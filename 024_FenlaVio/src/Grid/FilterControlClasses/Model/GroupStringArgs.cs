/*
 * Event data that carries the current grouping string to ActiveGroupChanged subscribers.
 */
using System;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public class GroupStringArgs : EventArgs
    {
        public string ActiveGroup { get; protected set; }
        public GroupStringArgs(string activeGroup)
        {
            ActiveGroup = activeGroup;
        }
    }
}
