/*
 * Reads and writes named application settings kept as text rows in tblSettings through the
 * CoolStorage mapper. Each typed Get method passes a fixed setting name to GetSettingValue. That
 * method finds the first row whose SettingName matches and returns its SettingValue, or "" when no
 * row exists; the int and bool getters then convert that text. Each Set method passes a name and
 * value to SaveSettingValue, which turns the value into text and saves it onto the existing row.
 * The methods query the table by name rather than reading the instance's own fields, so any
 * instance can serve as the entry point, and no value is cached between calls.
 */
using System;
using Activa.CoolStorage;
using PRINETOR.Library.Utility;

namespace CSDataLib
{
    [MapTo("tblSettings")]
    public abstract class AppSettings : CSObject<AppSettings, int>
    {
        /// <summary>
        /// ID is the int key named by CSObject's second type argument and has only a getter. The
        /// other abstract properties map the row's columns, with SettingName acting as the lookup
        /// key for every accessor below.
        /// </summary>
        public abstract int ID { get; }
        public abstract string SettingName { get; set; }
        public abstract string SettingValue { get; set; }
        public abstract string SettingDefaultValue { get; set; }
        public abstract int IsDefault { get; set; }


        #region GetPropertyMethods
        /// <summary>
        /// Each string getter queries the database on every call and yields "" when the named row
        /// is missing, so a caller cannot tell a missing setting from an empty one.
        /// </summary>
        public  string GetPROGRAM_PROG_CHK_OPEN()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_PROG_CHK_OPEN"), "");
        }

        public  string GetPROGRAM_ARCHIVE_OPTION()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_ARCHIVE_OPTION"), "");
        }

        public  string GetPROGRAM_ARCHIVE_LOC_DEFAULT()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_ARCHIVE_LOC_DEFAULT"), "");
        }


        public string GetPROGRAM_ARCHIVE_LOC()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_ARCHIVE_LOC"), "");
        }


        public string GetPROGRAM_PROG_PORT_NAME()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_PROG_PORT_NAME"), "");
        }

        public string GetPROGRAM_PROG_SHOW_QUICKSTART()
        {
            return SafeTypecast.ToString(GetSettingValue("PROGRAM_PROG_SHOW_QUICKSTART"), "");
        }


        public string GetAPPEARANCE_MENU_BUTTON_STYLE_BIG()
        {
            return SafeTypecast.ToString(GetSettingValue("APPEARANCE_MENU_BUTTON_STYLE_BIG"), "");
        }


        public string GetAPPEARANCE_SCREEN_SIZE_MAX_ONSTART()
        {
            return SafeTypecast.ToString(GetSettingValue("APPEARANCE_SCREEN_SIZE_MAX_ONSTART"), "");
        }


        public string GetPRINTINGREPORTS_SHOW_PG_NUMBERS()
        {
            return SafeTypecast.ToString(GetSettingValue("PRINTINGREPORTS_SHOW_PG_NUMBERS"), "");
        }


        public string GetPRINTINGREPORTS_SHOW_PROG_NAME()
        {
            return SafeTypecast.ToString(GetSettingValue("PRINTINGREPORTS_SHOW_PROG_NAME"), "");
        }


        public string GetPRINTINGREPORTS_SHOW_REP_DATE()
        {
            return SafeTypecast.ToString(GetSettingValue("PRINTINGREPORTS_SHOW_REP_DATE"), "");
        }


        public string GetPRINTINGREPORTS_SHOW_CUST_CAPTION()
        {
            return SafeTypecast.ToString(GetSettingValue("PRINTINGREPORTS_SHOW_CUST_CAPTION"), "");
        }

        public string GetPRINTINGREPORTS_CUST_CAPTION_TEXT()
        {
            return SafeTypecast.ToString(GetSettingValue("PRINTINGREPORTS_CUST_CAPTION_TEXT"), "");
        }

        public string GetLICENSE_LIC_ORIG_BASIC_NAME()
        {
            return SafeTypecast.ToString(GetSettingValue("LICENSE_LIC_ORIG_BASIC_NAME"), "");
        }


        public string GetLICENSE_LIC_ORIG_BASIC_KEY()
        {
            return SafeTypecast.ToString(GetSettingValue("LICENSE_LIC_ORIG_BASIC_KEY"), "");
        }


        public string GetLICENSE_LIC_ORIG_PRO_NAME()
        {
            return SafeTypecast.ToString(GetSettingValue("LICENSE_LIC_ORIG_PRO_NAME"), "");
        }

        public string GetLICENSE_LIC_ORIG_PRO_KEY()
        {
            return SafeTypecast.ToString(GetSettingValue("LICENSE_LIC_ORIG_PRO_KEY"), "");
        }


        public string GetONFIRSTLOAD_ATTEMPTED()
        {
            return SafeTypecast.ToString(GetSettingValue("ONFIRSTLOAD_ATTEMPTED"), "");
        }


        public string GetONFIRSTLOAD_IS_UPGRD_ATTEMPTED()
        {
            return SafeTypecast.ToString(GetSettingValue("ONFIRSTLOAD_IS_UPGRD_ATTEMPTED"), "");
        }


        public string GetONFIRSTLOAD_IS_VERS_FOUND()
        {
            return SafeTypecast.ToString(GetSettingValue("ONFIRSTLOAD_IS_VERS_FOUND"), "");
        }


        public string GetONFIRSTLOAD_UPGRD_RESULTS()
        {
            return SafeTypecast.ToString(GetSettingValue("ONFIRSTLOAD_UPGRD_RESULTS"), "");
        }


        public string GetONFIRSTLOAD_FINAL_CPY_RESULTS()
        {
            return SafeTypecast.ToString(GetSettingValue("ONFIRSTLOAD_FINAL_CPY_RESULTS"), "");
        }


        /// <summary>
        /// The numeric getters convert the stored text with SafeTypecast.ToInt. Pairs such as
        /// ScreenHorizFileImport and ScreenVertFileImport are written back as text by the matching
        /// Set methods below.
        /// </summary>
        public int GetScreenHorizFileImport()
        {
            return SafeTypecast.ToInt(GetSettingValue("ScreenHorizFileImport"));
        }

        public int GetScreenVertFileImport()
        {
            return SafeTypecast.ToInt(GetSettingValue("ScreenVertFileImport"));
        }

        public int GetScreenHorizReports()
        {
            return SafeTypecast.ToInt(GetSettingValue("ScreenHorizReports"));
        }

        public int GetScreenVertReports()
        {
            return SafeTypecast.ToInt(GetSettingValue("ScreenVertReports"));
        }

        public int GetRunID()
        {
            return SafeTypecast.ToInt(GetSettingValue("RunID"));
        }

        /// <summary>
        /// Reads back the text written by SetIsBugReportingEnabled and converts it with
        /// SafeTypecast.ToBoolean, so both sides depend on SafeTypecast agreeing on the text form
        /// of a bool.
        /// </summary>
        public bool GetIsBugReportingEnabled()
        {
            return SafeTypecast.ToBoolean(GetSettingValue("IsBugReportingEnabled"));
        }

        /// <summary>
        /// Uses the one-argument SafeTypecast.ToString, unlike the string getters above; its input
        /// comes from GetSettingValue, which already returns "" for a missing row.
        /// </summary>
        public string GetINIFileLocation()
        {
            return SafeTypecast.ToString(GetSettingValue("INIFileLocation"));
        }
        #endregion

        #region SetPropertyMethods
        /// <summary>
        /// Each setter reads the row, changes SettingValue and saves it, which costs two database
        /// round trips; the int is stored in text form.
        /// </summary>
        public void SetScreenHorizFileImport(int screenHorizFileImport)
        {
            SaveSettingValue("ScreenHorizFileImport", screenHorizFileImport);
        }

        public void SetScreenVertFileImport(int screenVertFileImport)
        {
            SaveSettingValue("ScreenVertFileImport", screenVertFileImport);
        }

        public void SetScreenHorizReports(int screenHorizReports)
        {
            SaveSettingValue("ScreenHorizReports", screenHorizReports);
        }

        public void SetScreenVertReports(int screenVertReports)
        {
            SaveSettingValue("ScreenVertReports", screenVertReports);
        }

        /// <summary>
        /// Overwrites the stored RunID directly; CreateRunID below generates a random value and
        /// writes it through the same key.
        /// </summary>
        public void SetRunID(int runID)
        {
            SaveSettingValue("RunID", runID);
        }

        public void SetIsBugReportingEnabled(bool isBugReportingEnabled)
        {
            SaveSettingValue("IsBugReportingEnabled", isBugReportingEnabled);
        }

        public void SetINIFileLocation(string fileLocation)
        {
            SaveSettingValue("INIFileLocation", fileLocation);
        }
        #endregion

        #region SetPropertyMethods
        /// <summary>
        /// The setters for the upper-case keys follow the same pattern and pass the given string
        /// through SafeTypecast.ToString. Each key must already have a row, as SaveSettingValue
        /// never inserts one.
        /// </summary>
        public  void SetPROGRAM_PROG_CHK_OPEN(string targetValue)
        {
            SaveSettingValue("PROGRAM_PROG_CHK_OPEN", targetValue);
        }

        public  void SetPROGRAM_ARCHIVE_OPTION(string targetValue)
        {
            SaveSettingValue("PROGRAM_ARCHIVE_OPTION", targetValue);
        }

        public  void SetPROGRAM_ARCHIVE_LOC_DEFAULT(string targetValue)
        {
            SaveSettingValue("PROGRAM_ARCHIVE_LOC_DEFAULT", targetValue);
        }


        public void SetPROGRAM_ARCHIVE_LOC(string targetValue)
        {
            SaveSettingValue("PROGRAM_ARCHIVE_LOC", targetValue);
        }


        public void SetPROGRAM_PROG_PORT_NAME(string targetValue)
        {
            SaveSettingValue("PROGRAM_PROG_PORT_NAME", targetValue);
        }

        public void SetPROGRAM_PROG_SHOW_QUICKSTART(string targetValue)
        {
            SaveSettingValue("PROGRAM_PROG_SHOW_QUICKSTART", targetValue);
        }


        public void SetAPPEARANCE_MENU_BUTTON_STYLE_BIG(string targetValue)
        {
            SaveSettingValue("APPEARANCE_MENU_BUTTON_STYLE_BIG", targetValue);
        }


        public void SetAPPEARANCE_SCREEN_SIZE_MAX_ONSTART(string targetValue)
        {
            SaveSettingValue("APPEARANCE_SCREEN_SIZE_MAX_ONSTART", targetValue);
        }


        public void SetPRINTINGREPORTS_SHOW_PG_NUMBERS(string targetValue)
        {
            SaveSettingValue("PRINTINGREPORTS_SHOW_PG_NUMBERS", targetValue);
        }


        public void SetPRINTINGREPORTS_SHOW_PROG_NAME(string targetValue)
        {
            SaveSettingValue("PRINTINGREPORTS_SHOW_PROG_NAME", targetValue);
        }


        public void SetPRINTINGREPORTS_SHOW_REP_DATE(string targetValue)
        {
            SaveSettingValue("PRINTINGREPORTS_SHOW_REP_DATE", targetValue);
        }


        public void SetPRINTINGREPORTS_SHOW_CUST_CAPTION(string targetValue)
        {
            SaveSettingValue("PRINTINGREPORTS_SHOW_CUST_CAPTION", targetValue);
        }

        public void SetPRINTINGREPORTS_CUST_CAPTION_TEXT(string targetValue)
        {
            SaveSettingValue("PRINTINGREPORTS_CUST_CAPTION_TEXT", targetValue);
        }

        public void SetLICENSE_LIC_ORIG_BASIC_NAME(string targetValue)
        {
            SaveSettingValue("LICENSE_LIC_ORIG_BASIC_NAME", targetValue);
        }


        public void SetLICENSE_LIC_ORIG_BASIC_KEY(string targetValue)
        {
            SaveSettingValue("LICENSE_LIC_ORIG_BASIC_KEY", targetValue);
        }


        public void SetLICENSE_LIC_ORIG_PRO_NAME(string targetValue)
        {
            SaveSettingValue("LICENSE_LIC_ORIG_PRO_NAME", targetValue);
        }

        public void SetLICENSE_LIC_ORIG_PRO_KEY(string targetValue)
        {
            SaveSettingValue("LICENSE_LIC_ORIG_PRO_KEY", targetValue);
        }


        public void SetONFIRSTLOAD_ATTEMPTED(string targetValue)
        {
            SaveSettingValue("ONFIRSTLOAD_ATTEMPTED", targetValue);
        }


        public void SetONFIRSTLOAD_IS_UPGRD_ATTEMPTED(string targetValue)
        {
            SaveSettingValue("ONFIRSTLOAD_IS_UPGRD_ATTEMPTED", targetValue);
        }


        public void SetONFIRSTLOAD_IS_VERS_FOUND(string targetValue)
        {
            SaveSettingValue("ONFIRSTLOAD_IS_VERS_FOUND", targetValue);
        }


        public void SetONFIRSTLOAD_UPGRD_RESULTS(string targetValue)
        {
            SaveSettingValue("ONFIRSTLOAD_UPGRD_RESULTS", targetValue);
        }


        public void SetONFIRSTLOAD_FINAL_CPY_RESULTS(string targetValue)
        {
            SaveSettingValue("ONFIRSTLOAD_FINAL_CPY_RESULTS", targetValue);
        }
        #endregion


        /// <summary>
        /// Shared by all getters. ReadFirst runs a parameterized filter on SettingName and returns
        /// the first matching row or null; if several rows share a name, only the first one
        /// returned is used.
        /// </summary>
        private string GetSettingValue(string settingName)
        {
            CSDataLib.AppSettings record = AppSettings.ReadFirst("SettingName=@SettingName",
                "@SettingName", settingName);
            if (record != null)
            {
                return SafeTypecast.ToString(record.SettingValue, "");
            }
            // A missing row and an empty value both come back as "", which the int and bool
            // getters then convert like any other text.
            return "";
        }


        /// <summary>
        /// Shared by all setters and by CreateRunID. It only updates the row found by name and
        /// never creates one, so every setting name it is given must already exist in tblSettings.
        /// </summary>
        private void SaveSettingValue(string settingName, object settingValue)
        {
            CSDataLib.AppSettings record = AppSettings.ReadFirst("SettingName=@SettingName",
                "@SettingName", settingName);
            // Values of any type are reduced to text because SettingValue is a string property;
            // the typed getters reverse this conversion.
            record.SettingValue = SafeTypecast.ToString(settingValue);
            // The row is persisted here, and that stored value is what a later GetSettingValue
            // call reads back.
            record.Save();
        }


        /// <summary>
        /// Generates a six-digit run identifier and stores it under RunID. It then returns the
        /// value read back from the table rather than the local one, so the result reflects what
        /// was saved.
        /// </summary>
        public int CreateRunID()
        {
            Random generator = new Random();
            // Random.Next excludes its upper bound, so the value lies between 100000 and 999998
            // and always has six digits.
            int rInt = generator.Next(100000, 999999);
            SaveSettingValue("RunID", rInt);
            // Reads the RunID row back with a literal SQL query and converts its text to int,
            // passing 0 as SafeTypecast.ToInt's second argument.
            int retVal = SafeTypecast.ToInt(CSDatabase.GetScalar("select SettingValue from tblSettings where SettingName = 'RunID'"), 0);
            return retVal;
        }
    }
}
