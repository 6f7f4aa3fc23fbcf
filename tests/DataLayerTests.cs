/*
 * Exercises the data classes against a freshly created test database. It covers AppSettings
 * reading and writing settings rows, Period.AddData creating a period that the statement queries
 * then read back, and the company comparison queries over two companies.
 */
using System.Collections.Generic;
using Activa.CoolStorage;
using CSDataLib;
using Xunit;

namespace Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void AppSettingsReadsAndSavesThroughTblSettings()
        {
            TestDatabase.Create();
            AppSettings settings = CSObject<AppSettings>.New();

            // Before anything is saved the getters return these values; values set afterwards read
            // back through the same object and land as text in tblSettings.
            Assert.Equal(1057, settings.GetScreenHorizReports());
            Assert.False(settings.GetIsBugReportingEnabled());

            settings.SetScreenHorizReports(900);
            settings.SetIsBugReportingEnabled(true);

            Assert.Equal(900, settings.GetScreenHorizReports());
            Assert.True(settings.GetIsBugReportingEnabled());
            Assert.Equal("900", CSDatabase.GetScalar("select SettingValue from tblSettings where SettingName=@Name", "@Name", "ScreenHorizReports"));
        }

        [Fact]
        public void AddDataCreatesAPeriodThatGetFinancialDataReadsBack()
        {
            string connectionString = TestDatabase.Create();
            Period period = CSObject<Period>.New();

            // Company 1 starts with two periods, so the new quarter takes the next column,
            // period003.
            Assert.True(period.AddData(connectionString, 1, 3, "Q2 2024", "175"));

            Period created = period.GetPeriod(1, 2024, 2);
            Assert.Equal("period003", created.ColumnName);
            StatementData data = CSObject<StatementData>.New();
            // GetPeriodFields turns the period text into the column list that GetFinancialData
            // reads; the row for term 3 then holds the added value.
            List<StatementData.QueryFinancialData_5_Period> rows = data.GetFinancialData(1, 1, data.GetPeriodFields(1, "Q2 2024"));
            Assert.Equal("175", rows.Find(row => row.TermID == 3).Period01);

            // A quarter written in lower case is the same quarter.
            Assert.True(period.AddData(connectionString, 1, 3, "q3 2024", "180"));
            Assert.NotNull(period.GetPeriod(1, 2024, 3));
            Assert.Equal("180", data.GetFinancialData(1, 1, data.GetPeriodFields(1, "q3 2024")).Find(row => row.TermID == 3).Period01);
        }

        [Fact]
        public void CompanyComparisonsKeepEveryRowOfEachCompany()
        {
            TestDatabase.Create();
            CSDatabase.ExecuteNonQuery("insert into tblFinancialTerm (ID, StatementTypeID, Name, IsActive, SortOrder) values (99, 1, 'Royalties', 1, 99)");
            StatementData data = CSObject<StatementData>.New();

            // Term 99 has no statement rows, so both queries come back empty rather than failing;
            // -1 below asks for every term at once.
            Assert.Empty(data.GetCompanyComparisonData("1,2", 99, "Q4 2022,Q4 2023"));
            Assert.Empty(data.GetCompanyComparisonVarianceData("1,2", 99, "Q4 2022,Q4 2023"));
            Assert.Equal(16, data.GetCompanyComparisonData("1,2", -1, "Q4 2022").Count);
            Assert.Equal(16, data.GetCompanyComparisonVarianceData("1,2", -1, "Q4 2022,Q4 2023").Count);
        }
    }
}
