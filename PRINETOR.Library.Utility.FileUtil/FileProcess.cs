using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using System.IO;

namespace PRINETOR.Library.Utility.FileUtil
{
    public class FileProcess
    {
        /// <summary>
        /// HDR=NO reads the first sheet row as data, so columns get the provider's default names.
        /// IMEX=1 makes columns with mixed types come back as text.
        /// </summary>
        private const string CONNECTION_STRING_OLE_DB_EXCEL_8_0 = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=FILENAME_EXCEL;" + "Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;\";";
        private const string CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSX = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=FILENAME_EXCEL;" + "Extended Properties=\"Excel 12.0 Xml;IMEX=1;HDR=NO;\";";
        private const string CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSB = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=FILENAME_EXCEL;" + "Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;\";";
        private const string CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSM = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=FILENAME_EXCEL;" + "Extended Properties=\"Excel 12.0 Macro;IMEX=1;HDR=NO;\";";

        /// <summary>
        /// Type of file (Excel, Comma Delimited, etc).
        /// </summary>
        public enum FileTypeEnum
        {
            ERROR = -1,
            UNKNOWN = 0,
            EXCEL_OLD = 1,
            EXCEL_2007_XLSX = 2,
            EXCEL_2007_XLSB = 3,
            EXCEL_2007_XLSM = 4,
            TXT = 5,
            CSV = 6,
            ODS = 7
        }

        /// <summary>
        /// Stays UNKNOWN for any extension GetFileType does not map. GetData then returns null for
        /// it.
        /// </summary>
        private FileTypeEnum _fileType = FileTypeEnum.UNKNOWN;
        private String _filePath = "";
        private String _lastErrorMessage = "";

        /// <summary>
        /// Left null for text and unknown file types. It is filled only for the four workbook
        /// types.
        /// </summary>
        private List<string> _excelWorksheets;

        /// <summary>
        /// Constructor to determine the type of file that this FileProcess is working with with.
        /// </summary>
        /// <param name="filePath">FilePath of a file.</param>
        public FileProcess(string filePath)
        {
            // Errors inside GetExcelWorksheetList are caught there and recorded in
            // _lastErrorMessage. In that case _fileType keeps its workbook value and the list may
            // be empty.
            try
            {
                _filePath = filePath;
                _fileType = GetFileType(_filePath);

                if (_fileType == FileTypeEnum.EXCEL_OLD)
                {
                    _excelWorksheets = GetExcelWorksheetList(_filePath, _fileType);
                }
                else if (_fileType == FileTypeEnum.EXCEL_2007_XLSX 
                    | _fileType == FileTypeEnum.EXCEL_2007_XLSB
                    | _fileType == FileTypeEnum.EXCEL_2007_XLSM)
                {
                    _excelWorksheets = GetExcelWorksheetList(_filePath, _fileType);
                }
            }
            catch (Exception ex)
            {
                // ERROR matches none of the branches in GetData, so every later GetData call
                // returns null.
                _fileType = FileTypeEnum.ERROR;
                _lastErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Gets the data for an excel spreadsheet. The spreadsheet must exist
        /// within the class FilePath parameter that was passed into the constructor.
        /// </summary>
        /// <param name="sheetName">Name of the spreadsheet.</param>
        /// <returns>Returns a DataSet object containing the Excel spreadsheet's data.</returns>
        public DataSet GetData(string sheetName)
        {
            DataSet ds = null;

            if (_fileType == FileTypeEnum.EXCEL_OLD
                | _fileType == FileTypeEnum.EXCEL_2007_XLSX
                | _fileType == FileTypeEnum.EXCEL_2007_XLSB
                | _fileType == FileTypeEnum.EXCEL_2007_XLSM)
            {
                string connectionString = GetConnectionString(_filePath, _fileType);

                // An empty string here means the type has no provider mapping in
                // GetConnectionString.
                if (string.IsNullOrEmpty(connectionString))
                {
                    return ds;    //-- Error determining correct connection string.
                }

                OleDbConnection connection = null;

                try
                {
                    connection = new OleDbConnection(connectionString);
                    connection.Open();
                    // Closing brackets are removed so the name cannot end the bracketed identifier
                    // early. The provider lists worksheets with a trailing '$', which is appended
                    // here. ExcelWorksheets strips that '$', so its names can be passed in as they
                    // are.
                    OleDbCommand selectCommand = new OleDbCommand("SELECT * FROM [" + (sheetName ?? "").Replace("]", "") + "$]", connection);
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter();

                    dataAdapter.SelectCommand = selectCommand;
                    ds = new DataSet();
                    // Fill accepts its changes by default, so the loaded rows start in the
                    // Unchanged state.
                    dataAdapter.Fill(ds, "XLData");

                    //-- Remove any rows that don't contain data in the first column.
                    foreach (DataRow currentRow in ds.Tables[0].Rows)
                    {
                        if (currentRow[0] == null || currentRow[0] == DBNull.Value || string.IsNullOrEmpty(currentRow[0].ToString()))
                        {
                            currentRow.Delete();
                        }
                    }
                    // Delete only marks a row; accepting the changes takes the marked rows out.
                    ds.Tables[0].AcceptChanges();
                }
                catch (Exception ex)
                {
                    // On failure no data is returned, as for a type with no provider.
                    ds = null;
                    _lastErrorMessage = "Error while getting spreadsheet data from " + sheetName + ". " + ex.Message;
                }
                finally
                {
                    if (connection != null && connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                }
            }
            else if (_fileType == FileTypeEnum.CSV)
            {
                // Any read error is kept on the FileParse instance and not copied to
                // _lastErrorMessage. An unreadable file therefore produces an empty table rather
                // than null.
                FileParse fp = new FileParse(_filePath);
                List<string[]> lSource = fp.ParseDelimited(',');
                DataTable dtMaster = ListToDataTable(lSource, "CSVTable");

                ds = new DataSet();
                ds.Tables.Add(dtMaster);
            }
            else if (_fileType == FileTypeEnum.TXT)
            {
                FileParse fp = new FileParse(_filePath);
                List<string[]> lSource = fp.ParseDelimited('\t');
                DataTable dtMaster = ListToDataTable(lSource, "TXTTable");

                ds = new DataSet();
                ds.Tables.Add(dtMaster);
            }

            return ds;    //-- Return is null when the file type is not handled or no connection string was found.
        }

        /// <summary>
        /// Converts a List of strings arrays into a DataTable object. This is used
        /// when a CSV or TXT file is read through the FileParse class.
        /// The DataTable receives as many columns as the longest row of data.
        /// </summary>
        /// <param name="list">A List of string arrays.</param>
        /// <param name="tableName">Name of the DataTable object.</param>
        /// <returns>Returns a DataTable object.</returns>
        private DataTable ListToDataTable(List<string[]> list, string tableName)
        {
            // Rows may differ in length. Sizing to the longest row, e.g. lengths 3, 5 and 2 give
            // five columns col0 to col4, lets every row fit.
            int maxColumnCount = 0;

            foreach (string[] row in list)
            {
                if (row.Length > maxColumnCount)
                {
                    maxColumnCount = row.Length;
                }
            }

            DataTable dt = new DataTable(tableName);

            for (int i = 0; i < maxColumnCount; i++)
            {
                dt.Columns.Add("col" + i.ToString());
            }

            foreach (string[] row in list)
            {
                DataRow dr = dt.NewRow();
                // The string[] is assigned as object[] through array covariance. A row shorter
                // than the column count leaves its trailing cells null.
                dr.ItemArray = row;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Gets the correct connection string to be used by OleDb connections.
        /// </summary>
        /// <param name="filePath">FilePath to the Excel spreadsheet being worked with.</param>
        /// <param name="fileType">Type of source file.</param>
        /// <returns>Returns a String containing the connection string to be used for the source file.</returns>
        private string GetConnectionString(string filePath, FileTypeEnum fileType)
        {
            // Starts empty so that a type with no mapping still yields an empty string after the
            // Replace below.
            string connectionString = "";

            if (fileType == FileTypeEnum.EXCEL_OLD)
            {
                connectionString = CONNECTION_STRING_OLE_DB_EXCEL_8_0;
            }
            else if (fileType == FileTypeEnum.EXCEL_2007_XLSX)
            {
                connectionString = CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSX;
            }
            else if (fileType == FileTypeEnum.EXCEL_2007_XLSB)
            {
                connectionString = CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSB;
            }
            else if (fileType == FileTypeEnum.EXCEL_2007_XLSM)
            {
                connectionString = CONNECTION_STRING_OLE_DB_EXCEL_12_0_XLSM;
            }

            // The file path is inserted into the connection string without any escaping.
            connectionString = connectionString.Replace("FILENAME_EXCEL", filePath);

            return connectionString;
        }

        /// <summary>
        /// Gets a List of worksheets found within an Excel or Excel 2007 file.
        /// </summary>
        /// <param name="filePath">FilePath of the current source file.</param>
        /// <param name="fileType">Type of source file.</param>
        /// <returns>Returns a List of strings that represent the spreadsheet names found in the current document.</returns>
        private List<string> GetExcelWorksheetList(string filePath, FileTypeEnum fileType)
        {
            List<string> worksheetList = new List<string>();
            OleDbConnection connection = null;
            DataTable dataTable = null;

            string connectionString = GetConnectionString(filePath, fileType);

            if (string.IsNullOrEmpty(connectionString))
            {
                return worksheetList;    //-- Error determining correct connection string.
            }

            try
            {
                connection = new OleDbConnection(connectionString);
                connection.Open();
                // Passing null restrictions returns every table the provider reports, in the order
                // the provider gives.
                dataTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (dataTable == null)
                {
                    return worksheetList;
                }

                // This replaces the empty list created earlier. If an exception follows, the names
                // already added are still returned.
                worksheetList = new List<string>(dataTable.Rows.Count);
                int i = 0;

                foreach (DataRow row in dataTable.Rows)
                {
                    // The provider may wrap a sheet name in single quotes and append '$'. Both are
                    // removed here, so a sheet name that itself contains '$' or an apostrophe
                    // loses those characters too.
                    string currentName = row["TABLE_NAME"].ToString();
                    currentName = currentName.Replace("$", "");

                    currentName = currentName.Replace("'", "");

                    worksheetList.Add(currentName);
                    i++;
                }
            }
            catch (Exception ex)
            {
                _lastErrorMessage = "Error while getting worksheet names. " + ex.Message;
            }
            finally
            {
                if (connection != null && connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
            }

            return worksheetList;
        }

        /// <summary>
        /// Gets the type of file that the class is going to be working with based upon the file extension.
        /// </summary>
        /// <param name="filePath">FilePath to the source file.</param>
        /// <returns>Returns a FileTypeEnum that represents the file type of the source file.</returns>
        private FileTypeEnum GetFileType(string filePath)
        {
            FileTypeEnum type = FileTypeEnum.UNKNOWN;

            try
            {
                // A null path makes ToUpper throw, which gives ERROR. The comparison ignores case
                // because of ToUpper, so ".Csv" matches CSV.
                string extension = Path.GetExtension(filePath).ToUpper();

                if (extension == ".XLS")
                {
                    type = FileTypeEnum.EXCEL_OLD;
                }
                else if (extension == ".XLSX")
                {
                    type = FileTypeEnum.EXCEL_2007_XLSX;
                }
                else if (extension == ".XLSB")
                {
                    type = FileTypeEnum.EXCEL_2007_XLSB;
                }
                else if (extension == ".XLSM")
                {
                    type = FileTypeEnum.EXCEL_2007_XLSM;
                }
                else if (extension == ".TXT")
                {
                    type = FileTypeEnum.TXT;
                }
                else if (extension == ".CSV")
                {
                    type = FileTypeEnum.CSV;
                }
            }
            catch (Exception ex)
            {
                type = FileTypeEnum.ERROR;
                _lastErrorMessage = ex.Message;
            }

            return type;
        }


        /// <summary>
        /// FilePath to the source file.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// FileType of the source file.
        /// </summary>
        public FileProcess.FileTypeEnum FileType
        {
            get { return _fileType; }
        }

        /// <summary>
        /// LastErrorMessage resulting from an exception.
        /// </summary>
        public string LastErrorMessage
        {
            get { return _lastErrorMessage; }
        }

        /// <summary>
        /// Gets a list of names of Excel worksheets within the provided Excel document.
        /// </summary>
        public List<string> ExcelWorksheets
        {
            get { return _excelWorksheets; }
        }

    }
}
