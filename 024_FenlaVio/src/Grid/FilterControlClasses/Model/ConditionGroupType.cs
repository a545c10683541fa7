#region Usings

using System;
using BranoMex.Common.FilterControl.Common;
using BranoMex.Common.FilterControl.Model.Models;

#endregion

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    #region ConditionGroupType
    /// <summary>
    /// Members are numbered 0, 1, 2 in declared order; reordering changes their values.
    /// </summary>
    public enum ConditionGroupType
    {
        Enum,
        String,
        Date
    }
    #endregion
}
