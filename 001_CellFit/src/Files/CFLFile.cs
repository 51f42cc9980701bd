/*
 * Parses a CFL filtration export, which is quoted, delimited text in one of three layouts told
 * apart by the row where the "phase","temps" header sits. HydrateWithFile reads the file and calls
 * CheckFileConsistency, which validates the file and also sets FileType. It then reads a 24-row
 * header, builds Washes for Customer and Banc9044 files, re-reads header fields with
 * FillCustomerCFL or Fill9044CFL at the positions for that layout, and finally walks the data
 * rows. Filtration rows go to Data, "loaded mass" rows open the next wash, and "washing" rows fill
 * that wash's Data and its per-beaker Filtrates. FileType must be known before the header loop
 * because cases 10 and 12 depend on it.
 */
using CellFit.DTO;
using CellFit.Exceptions;
using CellFit.Globals;
using CellFit.Interfaces;

namespace CellFit.Files
{
    /// <summary>
    /// Customer and OldCustomer have the header at row index 29 and differ in what row 30 starts
    /// with; Banc9044 has the header at row 31.
    /// </summary>
    public enum CFLType { Customer, OldCustomer, Banc9044 }
    public class CFLFile : FiltrationFile
    {
        #region Properties
        /// <summary>
        /// Header values are kept as the raw text of the file, without any number or unit parsing.
        /// </summary>
        public string? Filter { get; set; }
        public string? Fluid { get; set; }
        public string? Pressure { get; set; }
        public string? Temperature { get; set; }
        public string? Area { get; set; }
        public string? LoadedMass { get; set; }
        /// <summary>
        /// The count written in the file, which can be larger than the number of Washing objects
        /// built, since both wash loops stop after four.
        /// </summary>
        public int NumberOfWashing { get; set; }
        /// <summary>
        /// Stays null unless the header declares a positive wash count.
        /// </summary>
        public List<Washing>? Washes { get; set; }
        public CFLType FileType { get; set; }
        #endregion
        public CFLFile()
        {
        }

        /// <summary>
        /// Returns 0 or throws; as a side effect it sets FileType, which HydrateWithFile reads
        /// before parsing the header. Comparisons are case-insensitive, and Substring or the row
        /// indexing throws if a row is too short or the file has too few rows.
        /// </summary>
        public override int CheckFileConsistency(string[] fileLines)
        {
            int retVal = 0;

            // First line need to be the operator label
            if (fileLines[0].Substring(0, 12).ToLower() != "\"operateur\",")
                throw new GeneralException("File doesn't seems to be a CFL one (1st row)")
                {
                    Source = "FileCFL.checkFileConsistency"
                };
            // A header at row 29 means a customer layout; otherwise the header must be at row 31,
            // which marks a Banc9044 file.
            if (fileLines[29].Substring(0, 15).ToLower() != "\"phase\",\"temps\"")
            {
                if (fileLines[31].Substring(0, 15).ToLower() != "\"phase\",\"temps\"")
                    throw new GeneralException("File doesn't seems to be a CFL one (headers)")
                    {
                        Source = "FileCFL.checkFileConsistency"
                    };
                FileType = CFLType.Banc9044;
            }
            else
            {
                // Quotes are not stripped here, so the match is on the text "filtration with its
                // leading quote; a first data row of that kind means Customer, anything else
                // OldCustomer.
                FileType = fileLines[30].Substring(0, 11).ToLower() == "\"filtration" ? CFLType.Customer : CFLType.OldCustomer;
            }

            return retVal;
        }

        /// <summary>
        /// Strips every quote, splits row i, and returns all fields together with the second one.
        /// </summary>
        private Tuple<string[], string> GetLineInformations(string[] AllLines, int i)
        {
            string[] parts = AllLines[i].Replace("\"", string.Empty).Split(InfoDelimiter, StringSplitOptions.None);
            string value = parts[1];
            return Tuple.Create(parts, value);
        }

        /// <summary>
        /// Same quote stripping and split as above, returning only field j of row i.
        /// </summary>
        private string GetLineInformations(string[] AllLines, int i, int j)
        {
            string[] parts = AllLines[i].Replace("\"", string.Empty).Split(InfoDelimiter, StringSplitOptions.None);
            string value = parts[j];
            return value;
        }

        public override int HydrateWithFile(string filePath)
        {
            this.FilePath = filePath;

            using (StreamReader sr = new StreamReader(filePath))
            {
                this.RawFile = sr.ReadToEnd();
            }
            if (RawFile != string.Empty)
            {
                this.Name = Path.GetFileNameWithoutExtension(filePath);
                this.CompleteName = Path.GetFileName(filePath);
                string[] fileLines = GetFileLines();

                // The return value is always 0 when no exception is thrown, so the parse block
                // below runs for every file that passes the check.
                int retVal = CheckFileConsistency(fileLines!);

                if (retVal == 0)
                {
                    Data = new List<FiltrationTestData>();
                    int columnBeakerNumber;
                    int firstDataLine;
                    uint currentBeaker;
                    int indexWashes = -1;
                    // Read file header
                    for (int i = 0; i < 24; i++)
                    {
                        // Every header row needs at least two fields after quote removal, or
                        // parts[1] throws. This loop uses the customer row positions whatever the
                        // FileType is; for Banc9044 files, Fill9044CFL later overwrites those
                        // fields.
                        string[] parts = fileLines[i].Replace("\"", string.Empty).Split(InfoDelimiter, StringSplitOptions.None);
                        var value = parts[1];
                        switch (i)
                        {
                            case 0:
                                Operator = value;
                                break;
                            case 1: // Be carefull: import of old customer file has a setting that trim date -> mon file with custo
                                // Any '#' characters are removed before the date is parsed with
                                // the application culture.
                                this.Date = DateTime.Parse(value.Replace("#", string.Empty), ThisApp.CII);
                                break;
                            case 3:
                                this.Sample = value;
                                break;
                            case 4:
                                this.Fluid = value;
                                break;
                            case 5:
                                this.Filter = value;
                                break;
                            case 6:
                                this.Pressure = value;
                                break;
                            case 7:
                                this.Temperature = value;
                                break;
                            case 8:
                                this.Area = value;
                                break;
                            case 9:
                                this.LoadedMass = value;
                                break;
                            case 10:
                                // Only Customer files carry the wash block at row 10; continue
                                // just moves on to the next header row.
                                if (FileType != CFLType.Customer)
                                    continue;

                                // Int32.Parse throws on non-numeric text. With 2 washes, wash 0
                                // reads its fluid and density from row 11, pressure from row 12
                                // and temperature from row 13, and wash 1 uses rows 14, 15 and 16.
                                NumberOfWashing = Int32.Parse(value);
                                if(NumberOfWashing > 0)
                                {
                                    Washes = new List<Washing>();
                                    // The break after iWash 3 caps the list at four Washing
                                    // objects even when NumberOfWashing is larger.
                                    for(int iWash = 0; iWash < NumberOfWashing; iWash++)
                                    {
                                        // A pressure or temperature that cannot be parsed falls
                                        // back to 0 instead of failing the import.
                                        double pressure = 0;
                                        if(Double.TryParse(GetLineInformations(fileLines, 12 + (iWash *3)).Item2, ThisApp.NS, ThisApp.CII, out var tempPress))
                                        {
                                            pressure = tempPress;
                                        }

                                        double temp = 0;
                                        if(Double.TryParse(GetLineInformations(fileLines, 13 + (iWash * 3)).Item2, ThisApp.NS, ThisApp.CII, out var tempTemperature))
                                        {
                                            temp = tempTemperature;
                                        }

                                        PhysicalQuantity? density = null;
                                        // Density is the third field of the fluid row, multiplied
                                        // by 1000 and stored in kg/m3, so a file value of 0.85
                                        // becomes 850. Without a parsable value Density stays
                                        // null, and Washing.CalculateVolumeData then computes no
                                        // volumes.
                                        if (Double.TryParse(GetLineInformations(fileLines, 11 + (iWash * 3), 2), ThisApp.NS, ThisApp.CII, out var tmpDensity))
                                        {
                                            density = new PhysicalQuantity(tmpDensity * 1000, "density", "kg/m3");
                                        }

                                        Washes.Add(new Washing()
                                        {
                                            Fluid = GetLineInformations(fileLines, 11 + (iWash * 3)).Item2,
                                            Pressure = pressure,
                                            Temperature = temp,
                                            Density = density
                                        });
                                        // Banc e25 are capped to 4 washes
                                        if (iWash > 2)
                                            break;
                                    }
                                }
                                break;
                            case 12:
                                // Banc9044 files declare the wash count at row 12, with each
                                // wash's fluid, pressure and temperature at rows 13, 14 and 15
                                // plus 3 per wash. No density is read here, so Density stays null.
                                if(FileType == CFLType.Banc9044)
                                {
                                    NumberOfWashing = Int32.Parse(value);
                                    if(NumberOfWashing > 0)
                                    {
                                        Washes = new List<Washing>();
                                        for(int iWash = 0; iWash < NumberOfWashing; iWash++)
                                        {
                                            double pressure = 0;
                                            if (Double.TryParse(GetLineInformations(fileLines, 14 + (iWash * 3)).Item2, ThisApp.NS, ThisApp.CII, out var tempPress))
                                            {
                                                pressure = tempPress;
                                            }

                                            double temp = 0;
                                            if (Double.TryParse(GetLineInformations(fileLines, 15 + (iWash * 3)).Item2, ThisApp.NS, ThisApp.CII, out var tempTemperature))
                                            {
                                                temp = tempTemperature;
                                            }
                                            Washes.Add(new Washing()
                                            {
                                                Fluid = GetLineInformations(fileLines, 13 + (iWash * 3)).Item2,
                                                Pressure = pressure,
                                                Temperature = temp
                                            });
                                            // Banc e25 are capped to 4 washes
                                            if (iWash > 2)
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // Finally read data
                    int sampleSpeed = 1;
                    // OldCustomer times are multiplied by 60, so a time field of 2.5 becomes 150;
                    // the other layouts keep times as written. Banc9044 data starts at row 33 with
                    // the beaker in column 7, and the customer layouts keep the beaker in column
                    // 5.
                    switch (FileType)
                    {
                        case CFLType.OldCustomer:
                            FillCustomerCFL(fileLines);
                            firstDataLine = 31;
                            columnBeakerNumber = 5;
                            sampleSpeed = 60;
                            break;
                        case CFLType.Banc9044:
                            Fill9044CFL(fileLines);
                            firstDataLine = 33;
                            columnBeakerNumber = 7;
                            break;
                        default:
                            FillCustomerCFL(fileLines);
                            firstDataLine = 30;
                            columnBeakerNumber = 5;
                            break;

                    }
                    // The wash cursor restarts before any "loaded mass" row is seen, so the first
                    // such row selects Washes[0].
                    indexWashes = -1;
                    currentBeaker = 0;
                    for (int i = firstDataLine; i < fileLines!.Count(); i++)
                    {
                        // Parsing stops at the first empty row, and anything after it is ignored.
                        if (fileLines[i] == string.Empty)
                            break;

                        var parts = fileLines[i].Replace("\"", string.Empty).Split(InfoDelimiter, StringSplitOptions.None);
                        // The row kind is chosen by how the first field starts, ignoring case:
                        // filtration rows belong to the main test, "loaded mass" starts the next
                        // wash, washing rows belong to the current wash, and other rows are
                        // skipped.
                        if (parts[0].ToLower().IndexOf("filtration") == 0)
                        {
                            Data.Add(new FiltrationTestData()
                            {
                                Time = sampleSpeed * double.Parse(parts[1], ThisApp.NS, ThisApp.CII),
                                Mass = double.Parse(parts[2], ThisApp.NS, ThisApp.CII),
                                Step = parts[0],
                                Beaker = UInt32.Parse(parts[columnBeakerNumber], ThisApp.NS, ThisApp.CII)
                            });
                        }
                        else if(parts[0].ToLower().IndexOf("loaded mass") == 0)
                        {
                            // Each "loaded mass" row moves to the next wash in file order, so the
                            // n-th such row maps to Washes[n-1]. The Data list is created even
                            // when the mass does not parse, which leaves LoadedMass null.
                            indexWashes++;
                            if (Double.TryParse(parts[1], ThisApp.NS, ThisApp.CII, out var loadedMass))
                            {
                                Washes![indexWashes].LoadedMass = loadedMass;
                            }
                            Washes![indexWashes].Data = new List<FiltrationTestData>();
                        }
                        else if (parts[0].ToLower().IndexOf("washing") == 0)
                        {
                            Washes![indexWashes].Data!.Add(new FiltrationTestData()
                            {
                                Time = sampleSpeed * double.Parse(parts[1], ThisApp.NS, ThisApp.CII),
                                Mass = double.Parse(parts[2], ThisApp.NS, ThisApp.CII),
                                Step = parts[0],
                                Beaker = UInt32.Parse(parts[columnBeakerNumber], ThisApp.NS, ThisApp.CII)
                            });
                            // Filtrates is created lazily on the first washing row of a wash.
                            if(Washes[indexWashes].Filtrates == null)
                            {
                                Washes[indexWashes].Filtrates = new List<WashFiltrate>();
                            }

                            // A new filtrate starts on the wash's first point and whenever the
                            // beaker number changes, so rows in beakers 1, 1, 2, 2 give two
                            // filtrates.
                            if(Washes[indexWashes].Data!.Count == 1)
                            {
                                currentBeaker = Washes[indexWashes].Data!.Last().Beaker;
                                Washes[indexWashes].Filtrates!.Add(new WashFiltrate());
                            }
                            else if(currentBeaker != Washes[indexWashes].Data!.Last().Beaker)
                            {
                                currentBeaker = Washes[indexWashes].Data!.Last().Beaker;
                                Washes[indexWashes].Filtrates!.Add(new WashFiltrate());
                            }
                            
                            // CumulatedMass follows the latest mass in the current beaker, and
                            // Mass is its difference from the previous filtrate's cumulated mass.
                            // For example, masses 10 in beaker 1 and then 25 in beaker 2 give
                            // filtrate masses 10 and 15; Index is not set here.
                            Washes[indexWashes].Filtrates!.Last().CumulatedMass = Washes[indexWashes].Data!.Last().Mass;
                            if(Washes[indexWashes].Filtrates!.Count > 1)
                            {
                                Washes[indexWashes].Filtrates!.Last().Mass = Washes[indexWashes].Filtrates!.Last().CumulatedMass - Washes[indexWashes].Filtrates![Washes[indexWashes].Filtrates!.Count - 2].CumulatedMass;
                            }
                            else
                            {
                                Washes[indexWashes].Filtrates!.Last().Mass = Washes[indexWashes].Filtrates!.Last().CumulatedMass;
                            }
                        }
                    }
                }
                return retVal;
            }
            else
                throw new GeneralException("File is empty")
                {
                    Source = "FileCFL.hydrateWithFile"
                };
        }

        /// <summary>
        /// Sets the header fields from the customer row positions (sample at row 3 through loaded
        /// mass at row 9), repeating the assignments the header loop already made for customer
        /// files.
        /// </summary>
        private void FillCustomerCFL(string[] fileLines)
        {
            for (int i = 0; i < 24; i++)
            {
                string[] parts = fileLines[i].Replace("\"", String.Empty).Split(this.InfoDelimiter, StringSplitOptions.None);
                var value = parts[1];
                switch (i)
                {
                    case 0:
                        Operator = value;
                        break;
                    case 1: // Be carefull: import of old customer file has a setting that trim date -> mon file with custo
                        this.Date = DateTime.Parse(value.Replace("#", string.Empty), ThisApp.CII);
                        break;
                    case 3:
                        this.Sample = value;
                        break;
                    case 4:
                        this.Fluid = value;
                        break;
                    case 5:
                        this.Filter = value;
                        break;
                    case 6:
                        this.Pressure = value;
                        break;
                    case 7:
                        this.Temperature = value;
                        break;
                    case 8:
                        this.Area = value;
                        break;
                    case 9:
                        this.LoadedMass = value;
                        break;
                }
            }
        }
        /// <summary>
        /// In Banc9044 headers the fields from sample onward sit two rows lower, sample at row 5
        /// through loaded mass at row 11, and they replace the values the header loop read at
        /// customer positions.
        /// </summary>
        private void Fill9044CFL(string[] fileLines)
        {
            for (int i = 0; i < 24; i++)
            {
                var parts = fileLines[i].Replace("\"", string.Empty).Split(InfoDelimiter, StringSplitOptions.None);
                var value = parts[1];
                switch (i)
                {
                    case 0:
                        Operator = value;
                        break;
                    case 1: // Be carefull: import of old customer file has a setting that trim date -> mon file with custo
                        Date = DateTime.Parse(value.Replace("#", string.Empty), ThisApp.CII);
                        break;
                    case 5:
                        Sample = value;
                        break;
                    case 6:
                        Fluid = value;
                       break;
                    case 7:
                        Filter = value;
                        break;
                    case 8:
                        Pressure = value;
                        break;
                    case 9:
                        Temperature = value;
                        break;
                    case 10:
                        Area = value;
                        break;
                    case 11:
                        LoadedMass = value;
                        break;
                }
            }
        }
    }

}
