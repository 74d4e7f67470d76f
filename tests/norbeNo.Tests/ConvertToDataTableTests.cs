/*
 * Checks that frmInsertText.ConvertToDataTable turns a list of row holders into a DataTable named
 * after the element type, with one typed column per property and one row per item in list order,
 * and an unset String property stored as DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using norbeNo;
using norbeNo.Classes;
using Xunit;

namespace norbeNo.Tests
{
    public class ConvertToDataTableTests
    {
        /// <summary>
        /// The combo boxes bind to these columns by name (DisplayMember, ValueMember) and compare
        /// the Id values as boxed Int64.
        /// </summary>
        [Fact]
        public void RowHoldersBecomeColumnsAndRowsWithTheirTypes()
        {
            workType first = new workType();
            first.Id = 7;
            first.GroupTitle = "Poetry";
            workType second = new workType();
            second.Id = 3;

            DataTable table = frmInsertText.ConvertToDataTable(new List<workType> { first, second });

            Assert.Equal("workType", table.TableName);
            Assert.Equal(typeof(Int64), table.Columns["Id"].DataType);
            Assert.Equal(typeof(String), table.Columns["GroupTitle"].DataType);
            Assert.Equal(2, table.Rows.Count);
            // The cast matters because Assert.Equal compares the boxed cell value: a boxed Int32 7
            // would not equal the boxed Int64 in the Id column.
            Assert.Equal((Int64)7, table.Rows[0]["Id"]);
            Assert.Equal("Poetry", table.Rows[0]["GroupTitle"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["GroupTitle"]);
        }
    }
}
