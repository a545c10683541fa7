/*
 * Names three kinds of condition group: enumeration, string and date.
 */
#region Usings

using System;

#endregion

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    #region ConditionGroupType
    public enum ConditionGroupType
    {
        Enum,
        String,
        Date
    }
    #endregion
}
