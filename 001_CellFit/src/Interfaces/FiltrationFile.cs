/*
 * Base for filtration file readers. A subclass loads RawFile in HydrateWithFile, checks its lines,
 * and fills the header fields and the raw point list that FiltrationManager copies into a test.
 */
using CellFit.Globals;
using System;
using System.Collections.Generic;


namespace CellFit.Interfaces
{
    public abstract class FiltrationFile
    {
        /// <summary>
        /// Header info fields default to comma-separated, and a subclass may replace this.
        /// </summary>
        public FiltrationFile()
        {
            InfoDelimiter = new string[] { "," };
        }

        //Methods
        public abstract int HydrateWithFile(string filePath);
        /// <summary>
        /// Gets the file's lines already split. The meaning of the returned int is left to each
        /// reader.
        /// </summary>
        public abstract int CheckFileConsistency(string[] fileLines);

        /// <summary>
        /// "\r\n" is tried first, so a CRLF file splits into the same lines as an LF one.
        /// </summary>
        protected string[] LineDelimiter = new string[] { "\r\n", Environment.NewLine, "\r", "\n" };

        /// <summary>
        /// RawFile must be loaded first. Empty lines are kept, so a trailing newline yields a last
        /// empty string.
        /// </summary>
        public string[] GetFileLines()
        {
            return RawFile.Split(LineDelimiter, StringSplitOptions.None);
        }


        //Properties
        public string RawFile { get; set; }
        public string FilePath { get; set; }
        public string Name { get; set; }
        public string CompleteName { get; set; }

        public string Operator { get; set; }
        public string Sample { get; set; }
        public DateTime Date { get; set; }
        public List<FiltrationTestData> Data { get; set; }

        protected string[] InfoDelimiter { get; set; }
    }
}
