/*
 * Reads a CFC filtration export from disk into the inherited FiltrationFile fields.
 * HydrateWithFile loads the whole text, sets the names, splits the text through the base
 * GetFileLines, and parses only when CheckFileConsistency returns 0. That check throws
 * GeneralException on a bad layout instead of returning a code, so in practice it returns 0 or
 * throws. The date comes from the first line, and test points come from line index 2 onward.
 */
using CellFit.Exceptions;
using CellFit.Globals;
using CellFit.Interfaces;


namespace CellFit.Files
{
    public class CFCFile : FiltrationFile
    {
        public CFCFile()
        {
        }

        public override int HydrateWithFile(string filePath)
        {
            this.FilePath = filePath;

            using (StreamReader sr = new StreamReader(filePath))
            {
                this.RawFile = sr.ReadToEnd();
            }
            // An empty file never reaches the parser and raises GeneralException below.
            if (RawFile != string.Empty)
            {
                this.Name = Path.GetFileNameWithoutExtension(filePath);
                this.CompleteName = Path.GetFileName(filePath);
                var fileLines = GetFileLines();

                int retVal = CheckFileConsistency(fileLines);

                if (retVal == 0)
                {
                    Data = new List<FiltrationTestData>();
                    var parts = fileLines![0].Split(InfoDelimiter, StringSplitOptions.None);
                    // The first line splits so that its second field holds the date, which is
                    // parsed with the application culture.
                    this.Date = DateTime.Parse(parts[1], ThisApp.CII);

                    // Rows start at index 2 and stop at the first empty line. Each row gives step
                    // label, time and mass in its first three fields, parsed with the application
                    // number style and culture.
                    for (int i = 2; i < fileLines!.Count(); i++)
                    {
                        if (fileLines[i] == string.Empty)
                            break;

                        var currentParts = fileLines[i].Split(InfoDelimiter, StringSplitOptions.None);
                        Data.Add(new FiltrationTestData()
                        {
                            Time = double.Parse(currentParts[1], ThisApp.NS, ThisApp.CII),
                            Mass = double.Parse(currentParts[2], ThisApp.NS, ThisApp.CII),
                            Step = currentParts[0],
                        });
                    }
                }
                return retVal;
            }
            else
                throw new GeneralException("File is empty")
                {
                    Source = "FileCFC.hydrateWithFile"
                };
        }
        public override int CheckFileConsistency(string[] fileLines)
        {
            int retVal = 0;

            // Substring(0, 8) throws ArgumentOutOfRangeException when the first line is shorter
            // than 8 characters, before the GeneralException can be built.
            if (fileLines[0].Substring(0, 8) != "Date : ,")
                throw new GeneralException("File doesn't seems to be a CFC one (date)")
                {
                    Source = "FileCFC.checkFileConsistency"
                };
            // The column count is checked on the second-to-last line, not the last, and must be
            // exactly 7 fields.
            if (fileLines[fileLines.Count() - 2].Split(InfoDelimiter, StringSplitOptions.None).Count() != 7)
                throw new GeneralException("File doesn't seems to be a CFC one (columns)")
                {
                    Source = "FileCFC.checkFileConsistency"
                };
            return retVal;
        }
    }
}
