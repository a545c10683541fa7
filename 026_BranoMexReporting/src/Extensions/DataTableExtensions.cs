/*
 * Builds and merges the DataTable rows behind date-based chart series. PrepareDataTable yields one
 * detached zero-count row per date period for line charts. CreateNewRow uses such rows as
 * templates: the first time a series appears it copies them into the table under that series, then
 * it drops the copy for its own date and returns a detached row carrying the real count.
 * AddDataRows puts rows into a table and sums Count when the primary key finds a row with the same
 * Date and SeriesName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Reporting.Datasets;
using BranoMex.Reporting.Filter;
using BranoMex.Common.Extensions;

namespace BranoMex.Reporting.Extensions
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// Has the same parameters as CreateNewRow, so that method can be bound to it; args follows
        /// the same layout, with the date first, the count second and the series name third and
        /// last.
        /// </summary>
        public delegate DataRow CreateNewRowDelegate<T>(DataTable result, List<DataRow> emptyDataRows, ReportDateGroupType reportDateGroupType, params object[] args) where T : ChartBasicEntity;

        /// <summary>
        /// args holds the date, the count and the series name, and the last element is read as the
        /// series for seeding, so with exactly three elements both readings are the same value.
        /// args[1] must be a boxed int, because unboxing a long or any other type throws. The date
        /// is normalised through GetDateTime by the group type before it is used for seeding,
        /// removal and the Date cell, so all three agree. The returned row is never added to
        /// dateTable.
        /// </summary>
        public static DataRow CreateNewRow<T>(this DataTable dateTable, List<DataRow> emptyDataRows, ReportDateGroupType reportDateGroupType, params object[] args)
        {
            DataRow row = dateTable.NewRow();
            DateTime reportDateGroupTypeDateTime = ((DateTime)args[0]).GetDateTime((int)reportDateGroupType);

            // Runs before the row is returned: it seeds the series and clears any row already at
            // this date for this series, so adding the returned row afterwards leaves one row per
            // date and series.
            FillDataTableWithEmptyRows(dateTable, emptyDataRows, reportDateGroupTypeDateTime, args[(args.Length - 1)].ToString());

            row["Date"] = reportDateGroupTypeDateTime;
            row["Count"] = (int)args[1];
            row["SeriesName"] = args[2].ToString();

            return row;
        }

        /// <summary>
        /// Seeding happens only while the table holds no row of this series (compared
        /// case-insensitively), so a series is padded once. Each template row is copied column by
        /// column into a new row of this table and then relabelled with the series. Template rows
        /// need every column of dateTable, or the indexer throws.
        /// </summary>
        private static void FillDataTableWithEmptyRows(this DataTable dateTable, List<DataRow> dataRows, DateTime dateTime, string seriesName)
        {
            int i = 0;
            if (!dateTable.Rows.Cast<DataRow>().Any(r => r["SeriesName"].ToString().Equals(seriesName, StringComparison.OrdinalIgnoreCase)))
            {
                foreach (DataRow row in dataRows)
                {

                    DataRow newRow = dateTable.NewRow();

                    foreach (DataColumn col in dateTable.Columns)
                    {
                        newRow[col] = row[col];
                    }

                    newRow["SeriesName"] = seriesName;

                    dateTable.Rows.Add(newRow);
                }
            }

            // Walks by index and advances only when nothing was removed, because RemoveAt shifts
            // the next row into slot i. Every row matching both the date and the series is
            // removed, whether it is a seeded placeholder or an earlier real row. Date cells must
            // hold DateTime, since DBNull fails the cast.
            while (i < dateTable.Rows.Count)
            {
                if (dateTime == (DateTime)dateTable.Rows[i]["Date"] &&
                    dateTable.Rows[i]["SeriesName"].ToString().Equals(seriesName, StringComparison.OrdinalIgnoreCase))
                {
                    dateTable.Rows.RemoveAt(i);

                }
                else
                {
                    i++;
                }
            }

        }
        /// <summary>
        /// Both bounds are required even for chart types that produce no rows. Only chart types
        /// whose name contains Line get rows; all others receive an empty list. The rows come from
        /// NewRow and are never added to dataTable. Each column whose name contains Count is set to
        /// 0, and columns other than Date and these keep their defaults.
        /// </summary>
        public static List<DataRow> PrepareDataTable(this DataTable dataTable, ReportChartType reportChartType, ReportDateGroupType reportDateGroupType, DateTime? startDateTime, DateTime? endDateTime)
        {

            if (startDateTime == null)
            {
                throw new ArgumentNullException("startDateTime");
            }
            if (endDateTime == null)
            {
                throw new ArgumentNullException("endDateTime");
            }

            var result = new List<DataRow>();

            if (reportChartType.ToString().Contains("Line"))
            {

                // The start is aligned by GetDateTime and each step uses AddProperDatePeriod. The
                // bound is the last tick of the end day, so an end of 08:00 becomes
                // 23:59:59.9999999 that same day, and a period starting at any time that day is
                // still included.
                for (DateTime currentDateTime = startDateTime.Value.GetDateTime((int)reportDateGroupType);
                    currentDateTime <= endDateTime.Value.AddDays(1).Date.AddTicks(-1);
                    currentDateTime = currentDateTime.AddProperDatePeriod((int)reportDateGroupType))
                {
                    DataRow row = dataTable.NewRow();
                    row["Date"] = currentDateTime;

                    foreach (DataColumn col in dataTable.Columns)
                    {
                        if (col.ColumnName.Contains("Count"))
                        {
                            row[col] = 0;
                        }
                    }


                    result.Add(row);

                }

            }

            return result;
        }

        /// <summary>
        /// A null list returns the table untouched. Find takes the key values in the order Date,
        /// SeriesName, so merging needs the table's primary key to be those two columns in that
        /// order. On a match the incoming Count is added to the existing one (3 plus 2 gives 5) and
        /// the incoming row is dropped; otherwise the row is added.
        /// </summary>
        public static DataTable AddDataRows(this DataTable table, List<DataRow> rows)
        {
            if (rows == null)
            {
                return table;
            }

            foreach (DataRow row in rows)
            {
                try
                {
                    var contains = table.Rows.Find(new[] { row["Date"], row["SeriesName"] });
                    if (contains == null)
                    {
                        table.Rows.Add(row);
                    }
                    else
                    {
                        contains["Count"] = (int)contains["Count"] + (int)row["Count"];
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    // When the table has no primary key, or the lookup throws
                    // IndexOutOfRangeException, the row is added as is, so duplicates then stay as
                    // separate rows instead of being summed.
                    table.Rows.Add(row);
                }
                catch (MissingPrimaryKeyException)
                {
                    table.Rows.Add(row);
                }
            }

            return table;
        }
    }

}
