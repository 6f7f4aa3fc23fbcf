/*
 * Calls library members directly against a freshly created database: company data tables and their
 * period columns, the statement table helpers, run ID creation, BaseServer's recording of changes
 * as replayable SQL and its row loading, and the text and typecast helpers. Results are checked by
 * reading tables back with CSDatabase queries.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using System.Data;
using Activa.CoolStorage;
using CSDataLib;
using PRINETOR.Library.Data;
using PRINETOR.Library.Utility;
using Xunit;

namespace Tests
{
    /// <summary>The public library calls that neither program makes.</summary>
    public class LibraryTests
    {
        [Fact]
        public void CompanyDataAddsImportsAndDeletesPeriodsOfATableMadeFromTheLookupTerms()
        {
            string connectionString = TestDatabase.Create();
            CSCompany company = CSObject<CSCompany>.New();
            // Each listed period gets a valueNNN column in list order, numbered from 001, so the
            // second period maps to value002; the first free table number is 1.
            CSCompany.ContextCompanyDataTable made = company.CreateCompanyDataTable("Q1 2024,Q2 2024");
            Assert.Equal("tblCompanyData1", made.NewTableName);
            Assert.Equal("value002", made.PeriodColumnHash["Q2 2024"]);
            company.Name = "Cedar Works";
            company.CompanyTableName = made.NewTableName;
            company.Save();

            // CompanyData names periods year first, so the first period created above is found in
            // that form.
            CompanyData data = new CompanyData(connectionString, company.ID);
            DataSet table = data.GetDataTable();
            // The new table has 5 rows; the one with LUValueNameID 0 holds the period names, as
            // the queries below read.
            Assert.Equal(5, table.Tables[0].Rows.Count);
            Assert.True(data.PeriodExists("2024 Q1"));

            DataTable import = new DataTable();
            import.Columns.Add("LUValueNameID", typeof(int));
            import.Columns.Add("2024 Q2", typeof(string));
            import.Rows.Add(1, "640");
            DataSet importSet = new DataSet();
            importSet.Tables.Add(import);
            // A new instance imports without reading the table first.
            Assert.True(new CompanyData(connectionString, company.ID).Import(importSet, "2024 Q2"));
            Assert.Equal("640", CSDatabase.GetScalar("select value002 from tblCompanyData1 where LUValueNameID=1"));

            Assert.True(data.AddPeriod("2024 Q3"));
            Assert.True(data.PeriodExists("2024 Q3"));
            Assert.False(data.AddPeriod("2024 Q3"));
            // Periods stay in order: a later quarter of the same year goes last, an earlier year first.
            Assert.Equal("2024 Q3", CSDatabase.GetScalar("select value003 from tblCompanyData1 where LUValueNameID=0"));
            // An earlier period shifts the existing columns up by one. It takes value001 and the
            // three existing quarters move to value002 through value004, which is why the 640
            // imported into value002 is now in value003.
            Assert.True(data.AddPeriod("2023 Q4"));
            Assert.Equal("2023 Q4", CSDatabase.GetScalar("select value001 from tblCompanyData1 where LUValueNameID=0"));
            Assert.Equal("640", CSDatabase.GetScalar("select value003 from tblCompanyData1 where LUValueNameID=1"));

            // Deleting removes only the named period; a period that was never added returns false.
            Assert.True(data.DeletePeriod("2024 Q1"));
            Assert.False(data.PeriodExists("2024 Q1"));
            Assert.True(data.PeriodExists("2024 Q2"));
            Assert.False(data.DeletePeriod("2030 Q1"));
        }

        [Fact]
        public void CompanyDataTablesAreNumberedPastNineAndMayHaveNoPeriod()
        {
            TestDatabase.Create();
            // With tables 1 to 10 taken the next is 11, the number after the highest, where
            // ranking the names as text would put 9 last.
            for (int number = 1; number <= 10; number++)
            {
                CSDatabase.ExecuteNonQuery("create table tblCompanyData" + number + " (LUValueNameID integer)");
            }
            CSCompany company = CSObject<CSCompany>.New();

            Assert.Equal("tblCompanyData11", company.CreateCompanyDataTable("Q1 2024").NewTableName);
            // Text holding no period still makes a table, filled with the same 5 rows.
            CSCompany.ContextCompanyDataTable withoutPeriods = company.CreateCompanyDataTable("Category");
            Assert.Equal("tblCompanyData12", withoutPeriods.NewTableName);
            Assert.Equal(5L, CSDatabase.GetScalar("select count(*) from tblCompanyData12"));
        }

        [Fact]
        public void StatementDataTableHelpers()
        {
            TestDatabase.Create();
            StatementData data = CSObject<StatementData>.New();

            // Two statement tables exist, so the next name is number 3; PopulateTable adds one row
            // per term, 8 here.
            Assert.Equal("tblStatementData003", data.GetNextAvailableTableName());
            Assert.True(data.CreateNewTable(3));
            Assert.True(data.PopulateTable("tblStatementData003"));
            Assert.Equal(8L, CSDatabase.GetScalar("select count(*) from tblStatementData003"));
            // Term 1 already has a row after PopulateTable, so a second insert for it is refused
            // with false.
            Assert.False(data.InsertNewRow("tblStatementData003", 1));
            // No company uses the table yet, so it is the next one again and is kept.
            Assert.True(data.CreateNewTable(3));
            Assert.Equal(8L, CSDatabase.GetScalar("select count(*) from tblStatementData003"));

            // ClearColumn sets the column to null in every row, which count(column) skips, giving
            // 0.
            Assert.True(data.ClearColumn("tblStatementData001", "period001"));
            Assert.Equal(0L, CSDatabase.GetScalar("select count(period001) from tblStatementData001"));
        }

        [Fact]
        public void CreateRunIDStoresASixDigitRunID()
        {
            TestDatabase.Create();
            AppSettings settings = CSObject<AppSettings>.New();

            int runID = settings.CreateRunID();

            // The ID is six digits and is stored in the settings, so a later GetRunID returns the
            // same number.
            Assert.InRange(runID, 100000, 999998);
            Assert.Equal(runID, settings.GetRunID());
        }

        [Fact]
        public void WriteDataChangesRecordsTheQueryOfEachChange()
        {
            string connectionString = TestDatabase.Create();
            BaseServer server = new BaseServer(connectionString);

            // Each call reads row 1 of the table and stores the SQL for that action. ID 99 has no
            // row, so that call returns false and records nothing, leaving 3 entries.
            Assert.True(server.WriteDataChanges("tblPortfolios", 1, BaseServer.ActionType.Update));
            Assert.True(server.WriteDataChanges("tblPortfolios", 1, BaseServer.ActionType.Insert));
            Assert.True(server.WriteDataChanges("tblPortfolios", 1, BaseServer.ActionType.Delete));
            Assert.False(server.WriteDataChanges("tblPortfolios", 99, BaseServer.ActionType.Update));

            CSGenericRecordList changes = CSDatabase.RunQuery("select query from tblLocalDataChanges order by ID");
            Assert.Equal(3, changes.Count);
            Assert.StartsWith("UPDATE tblPortfolios SET Name='Sample Portfolio'", (string)changes[0]["query"]);
            Assert.Contains("WHERE ID = 1", (string)changes[0]["query"]);
            Assert.StartsWith("INSERT INTO tblPortfolios ( Name,", (string)changes[1]["query"]);
            Assert.Equal("DELETE FROM tblPortfolios WHERE ID = 1", changes[2]["query"]);
        }

        [Fact]
        public void RecordedChangesOfDatesAndDecimalsRunInAnyCulture()
        {
            string connectionString = TestDatabase.Create();
            CSDatabase.ExecuteNonQuery("create table tblSample (ID integer primary key, Amount REAL, Created DATETIME); insert into tblSample values (1, 1.5, '2024-01-02 03:04:05')");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes decimals with a comma, yet the recorded queries must replay as
            // 1.5 and the same timestamp. The old culture is restored in finally so later tests on
            // this thread are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(new BaseServer(connectionString).WriteDataChanges("tblSample", 1, BaseServer.ActionType.Update));
                Assert.True(new BaseServer(connectionString).WriteDataChanges("tblSample", 1, BaseServer.ActionType.Insert));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The row is deleted and every recorded query is run in order: the update touches
            // nothing, then the insert brings the row back with its values.
            CSDatabase.ExecuteNonQuery("delete from tblSample");
            foreach (CSGenericRecord change in CSDatabase.RunQuery("select query from tblLocalDataChanges order by ID"))
            {
                CSDatabase.ExecuteNonQuery((string)change["query"]);
            }
            Assert.Equal(1.5, CSDatabase.GetScalar("select Amount from tblSample"));
            Assert.Equal("2024-01-02 03:04:05", CSDatabase.GetScalar("select strftime('%Y-%m-%d %H:%M:%S', Created) from tblSample"));
        }

        [Fact]
        public void ARowObjectReadsItsRowAndAFailedInsertLeavesTheDatabaseFree()
        {
            string connectionString = TestDatabase.Create();

            // The id constructor loads that row of the subclass's fixed table into Data.
            Assert.Equal("Sample Portfolio", new PortfolioRow(connectionString, 1).Data.Tables[0].Rows[0]["Name"]);

            BaseServer server = new BaseServer(connectionString);
            server.TableName = "tblSettings";
            server.Fields = new NameValueCollection();
            server.Fields.Add("SettingValue", "no name");
            // This insert supplies no SettingName and throws.
            Assert.ThrowsAny<System.Exception>(() => server.Insert());
            // A new connection with a one-second timeout: had the failed insert left the database
            // locked, this update would fail instead of changing the 1 row.
            Assert.Equal(1, new BaseServer(connectionString + "Default Timeout=1;").ExecuteNonQuery("update tblPortfolios set Name='Renamed' where ID=1"));
        }

        private class PortfolioRow : BaseServer
        {
            public PortfolioRow(string connectionString, int id) : base(connectionString, id)
            {
            }

            public override string TableName
            {
                get { return "tblPortfolios"; }
                set { }
            }
        }

        [Fact]
        public void TextHelpersAndSafeTypecastRules()
        {
            Assert.Equal("a,b", PRINETOR.Library.Data.DataUtility.CutLastCharacter("a,b,", ','));
            Assert.Equal("", PRINETOR.Library.Data.DataUtility.CutLastCharacter("", ','));
            Assert.Equal("c.txt", PRINETOR.Library.Data.DataUtility.GetFileNamefromURL("http://host/b/c.txt"));
            Assert.Equal("c.csv", PRINETOR.Library.Data.DataUtility.GetFileNamefromURL("C:\\b\\c.csv"));
            Assert.Equal("", PRINETOR.Library.Data.DataUtility.GetFileNamefromURL("plain"));
            Assert.Equal("a.b.csv", PRINETOR.Library.Data.DataUtility.ChangeFileExtension("a.b.txt", "csv"));
            Assert.Equal("abd", PRINETOR.Library.Data.DataUtility.IncrementLastChar("abc"));

            // ToInt falls back to -1 for null, DBNull and text that is not a whole number, or to
            // the given default, as with 7.
            Assert.Equal(-1, SafeTypecast.ToInt(null));
            Assert.Equal(-1, SafeTypecast.ToInt(System.DBNull.Value));
            Assert.Equal(-1, SafeTypecast.ToInt("2.5"));
            Assert.Equal(7, SafeTypecast.ToInt("x", 7));
            Assert.Equal(0, SafeTypecast.ToDouble(null));
            Assert.Equal("", SafeTypecast.ToString(System.DBNull.Value));
            // ToBoolean is false for 0, null and False, and true for 1 and also for "no".
            Assert.False(SafeTypecast.ToBoolean("0"));
            Assert.False(SafeTypecast.ToBoolean(null));
            Assert.False(SafeTypecast.ToBoolean("False"));
            Assert.True(SafeTypecast.ToBoolean("1"));
            Assert.True(SafeTypecast.ToBoolean("no"));
        }
    }
}
