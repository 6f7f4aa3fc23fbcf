using System;
using System.Collections.Generic;
using System.Data.OleDb;

using System.IO;


namespace PRINETOR.Library.Utility.FileUtil
{
    /// <summary>
    /// Direct access to the source code file of the source file.
    /// </summary>
    public class FileParse
    {
        /// <summary>
        /// Set only by ParseDelimited and never reset there. Once it is true it stays true until a
        /// caller clears it.
        /// </summary>
        bool _isErrored = false;
        private String _filePath = "";
        private String _errorMessage = "";

        /// <summary>
        /// Constructor to get the raw source code content of a file.
        /// </summary>
        /// <param name="filePath"></param>
        public FileParse(string filePath)
        {
            _filePath = filePath;

        }

        /// <summary>
        /// Opens a source file and creates a List of string[] representing
        /// each row out a source file split by a provided deliminator.
        /// </summary>
        /// <param name="delimiter">Character to split each row into a string[].</param>
        /// <returns>Returns a List of string[]</returns>
        public List<string[]> ParseDelimited(char delimiter)
        {
            List<string[]> rowPropertyList = new List<string[]>();

            try
            {
                // StreamReader detects the encoding from a byte-order mark and otherwise reads the
                // file as UTF-8.
                using (StreamReader streamReader = new StreamReader(_filePath))
                {
                    string fileContent = "";
                    string[] columnValues = null;

                    while ((fileContent = streamReader.ReadLine()) != null)
                    {
                        // Split keeps empty fields, so "a,,b" yields three values. Quote
                        // characters get no special handling, so a delimiter inside quotes still
                        // splits the field.
                        columnValues = fileContent.Split(delimiter);
                        rowPropertyList.Add(columnValues);
                    }
                }
            }
            catch (Exception ex)
            {
                _isErrored = true;
                _errorMessage = ex.Message;
            }

            return rowPropertyList;
        }

        /// <summary>
        /// File path that this FileParser was bootstrapped with.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Returns if any exceptions occurred during processing. This may be checked after executing methods to ensure
        /// that no issues occurred.
        /// </summary>
        public bool IsErrored
        {
            get { return _isErrored; }
            set { _isErrored = value; }
        }

        /// <summary>
        /// Error Message if an exception occurs during execution.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
    }
}
