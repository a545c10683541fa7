/*
 * A named, serializable set of filter conditions with an id, an IsFactory flag and a group-by
 * string; Conditions starts empty, and its setter replaces the whole list.
 */
using System;
using System.Collections.Generic;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    [Serializable]
    public class FilterTile
    {
        public int Id { get; set; }
        public string Name { get; set; }

        private List<FilterCondition> _filters=new List<FilterCondition>(); 

        public List<FilterCondition> Conditions
        {
            get { return _filters; }
            set { _filters = value; }
        }

        public bool IsFactory { get; set; }

        public string GroupByFilter { get; set; }
    }
}
