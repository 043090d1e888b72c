/*
 * Checks two shared helpers the windows rely on: the age text from EmrSysPubFunction.GetAge and
 * the null result from DALUseSpecial.GetSingle.
 */
using System;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Xunit;

namespace EMRHisCustom.Tests
{
    /// <summary>The framework rules the windows rest on.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void AgeIsInYearsThenMonthsThenDays()
        {
            Assert.Equal("46岁", EmrSysPubFunction.GetAge(new DateTime(2026, 12, 1), new DateTime(1980, 3, 15)));
            // One day before the birthday, the age is still 45 full years.
            Assert.Equal("45岁", EmrSysPubFunction.GetAge(new DateTime(2026, 3, 14), new DateTime(1980, 3, 15)));
            // One day short of a year, the age falls back to months: 11月.
            Assert.Equal("11月", EmrSysPubFunction.GetAge(new DateTime(2026, 12, 1), new DateTime(2025, 12, 2)));
            // Under a month, the age is counted in days.
            Assert.Equal("20天", EmrSysPubFunction.GetAge(new DateTime(2026, 12, 21), new DateTime(2026, 12, 1)));
        }

        [Fact]
        public void GetSingleGivesNullForNoRowAndForNull()
        {
            // A query with no row and an aggregate over no rows both give null. Data.Count turns
            // that null into 0.
            Assert.Null(DALUseSpecial.GetSingle("select USER_NAME from users where USER_ID='none'", "HISConnect"));
            Assert.Null(DALUseSpecial.GetSingle("select max(SCHEDULE_ID) from operation_schedule where PATIENT_ID='none'", "HISConnect"));
        }
    }
}
