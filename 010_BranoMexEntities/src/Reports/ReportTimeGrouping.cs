/*
 * Report time buckets from day to year, numbered 1 to 4 for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Reports
{
    [DataContract]
    public enum ReportTimeGrouping
    {
        [EnumMember]
        Day =   1,
        [EnumMember]
        Week =  2,
        [EnumMember]
        Month = 3,
        [EnumMember]
        Year =  4
    }
}
