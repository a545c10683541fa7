/*
 * Event data that carries the current filter expression string to ActiveFilterChanged subscribers;
 * ActiveFilter is set once at construction.
 */
using System;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public class FilterStringArgs : EventArgs
    {
        public string ActiveFilter { get; protected set; }
        public FilterStringArgs(string activeFilter)
        {
            ActiveFilter = activeFilter;
        }
    }
}
