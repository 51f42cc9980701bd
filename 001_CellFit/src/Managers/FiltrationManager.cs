/*
 * Loads a filtration test from a .cfc or .cfl file chosen in an open-file dialog. The flow goes
 * OpenFile to GetFilePath to ReadFile to HydrateCFC or HydrateCFL. Each of these parses the file
 * into TestFile, replaces Test with a new ConstantPressureFiltrationTest, and copies the leading
 * points of the "filtration" step. Volumes need Test.Filtrate with a non-zero density before
 * CalculateTestVolumeData can fill them. VolumeCalculated records whether that has succeeded, and
 * CalculateTestInstantVolumeFlowrate relies on it.
 */
using CellFit.Exceptions;
using CellFit.Files;
using CellFit.Globals;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CellFit.Interfaces;

namespace CellFit.Managers
{
    public class FiltrationManager
    {
        /// <summary>
        /// The key is the dialog label and the value is the extension without its dot. Dictionary
        /// order sets the order of the dialog filters.
        /// </summary>
        private static Dictionary<string, string> Extensions = new Dictionary<string, string>
        {
            { "Filtration file", "cfc" },
            { "Filtration file 2", "cfl" }
        };
        
        /// <summary>
        /// Test exists before any file is read, but its Data stays null until a file is loaded.
        /// </summary>
        public FiltrationManager()
        {
            Test = new ConstantPressureFiltrationTest();
        }
        
        /// <summary>
        /// The parsed file. Test holds the values derived from it.
        /// </summary>
        public FiltrationFile TestFile;
        public FiltrationTest Test;

        /// <summary>
        /// Reset by CalculateTestVolumeData and when a file is read; a changed density needs that
        /// call again before volumes are trusted.
        /// </summary>
        internal bool VolumeCalculated = false;

        //Will try to open a file with open dialogbox
        public bool OpenFile()
        {
            return ReadFile(GetFilePath());
        }

        /// <summary>
        /// With the two entries it builds "All Filtration Files|*.cfc;*.cfl|Filtration file
        /// (*.cfc)|*.cfc|Filtration file 2 (*.cfl)|*.cfl". It returns an empty string when the
        /// dialog is cancelled.
        /// </summary>
        private string GetFilePath()
        {
            string result = string.Empty;

            using (OpenFileDialog PathDialog = new OpenFileDialog())
            {
                string FiltrationExtension = string.Empty;
                string ALLFiltrationExtension = string.Empty;

                foreach (KeyValuePair<string, string> extpair in Extensions)
                {
                    if (ALLFiltrationExtension.Length > 0)
                    {
                        ALLFiltrationExtension += ";";
                    }
                    ALLFiltrationExtension += "*." + extpair.Value;
                    FiltrationExtension += extpair.Key + " (*." + extpair.Value + ")|*." + extpair.Value;
                    // Leaving out the bar after the last pair keeps the filter from ending in an
                    // empty pattern.
                    if (extpair.Key != Extensions.Keys.Last())
                    {
                        FiltrationExtension += "|";
                    }
                }


                PathDialog.Filter = "All Filtration Files|" + ALLFiltrationExtension + "|" + FiltrationExtension;
                PathDialog.FilterIndex = 1; // Default => All Filtration Files

                if (PathDialog.ShowDialog() == DialogResult.OK)
                {
                    result = PathDialog.FileName;
                }
            }
            
            return result;
        }

        /// <summary>
        /// True means a reader was picked for the extension. The match is case-sensitive, so ".CFC"
        /// returns false. A cancelled dialog, which gives an empty path, also returns false and
        /// leaves Test as it was.
        /// </summary>
        private bool ReadFile(string FilePath)
        {
            bool retour = false;
            if (FilePath != string.Empty)
            {
                switch (Path.GetExtension(FilePath))
                {
                    case ".cfc":
                        HydrateCFC(FilePath);
                        retour = true;
                        break;

                    case ".cfl":
                        retour = true;
                        HydrateCFL(FilePath);
                        break;

                    default:
                        retour = false;
                        break;

                }
            }
            return retour;
        }

        /// <summary>
        /// The cell area is fixed for CFC files and is not read from the file.
        /// </summary>
        private void HydrateCFC(string FilePath)
        {
            TestFile = new CFCFile();
            TestFile.HydrateWithFile(FilePath);
            // A new file starts a new test, so nothing of a file read before stays with it.
            Test = new ConstantPressureFiltrationTest();
            VolumeCalculated = false;
            Test.Date = TestFile.Date;
            Test.CellArea = 0.003848;
            Test.Type = FiltrationType.ConstantPressure;
            Test.Data = new List<FiltrationCalculatedData>();

            int i = 0;

            FiltrationTestData item = null;

            bool pressure_completed = false;

            // Points are copied while Step is "filtration" and the loop stops at the first other
            // step. So Test.Data index i always matches TestFile.Data index i, and Test.Data[i -
            // 1] is the previous file point.
            while (i < TestFile.Data.Count && !pressure_completed)
            {
                item = TestFile.Data[i];
                if (item.Step == "filtration")
                {
                    Test.Data.Add(new FiltrationCalculatedData()
                    {
                        Time = item.Time,
                        Mass = item.Mass,
                    });
                    if (i > 0)
                    {
                        // Example: 10 g at 5 s then 16 g at 8 s gives 2. The first point keeps 0.
                        // Two equal times produce an infinite or NaN value, not an exception.
                        Test.Data.Last().InstantMassFlowRate = (Test.Data.Last().Mass - Test.Data[i - 1].Mass) / (Test.Data.Last().Time - Test.Data[i - 1].Time);
                    }
                }
                else
                {
                    pressure_completed = true;
                }
                i++;
            }
        }

        /// <summary>
        /// Same copy loop as HydrateCFC, plus header values parsed from text and wash segments with
        /// their times rebased. A malformed number makes double.Parse throw.
        /// </summary>
        private void HydrateCFL(string FilePath)
        {
            TestFile = new CFLFile();
            TestFile.HydrateWithFile(FilePath);
            Test = new ConstantPressureFiltrationTest();
            VolumeCalculated = false;
            Test.Date = TestFile.Date;
            Test.Operator = TestFile.Operator;

            // TestFile was just built as a CFLFile, so this cast is never null.
            var cfl_file = TestFile as CFLFile;

            Test.InternalReference = cfl_file.Sample;
            Test.Fluid = cfl_file.Fluid;
            Test.Filter = cfl_file.Filter;
            // The area text is scaled by 0.0001, so "38.48" gives 0.003848.
            Test.CellArea = 0.0001 * double.Parse(cfl_file.Area, ThisApp.NS, ThisApp.CII);
            Test.Pressure = double.Parse(cfl_file.Pressure, ThisApp.NS, ThisApp.CII);
            Test.Temperature = double.Parse(cfl_file.Temperature, ThisApp.NS, ThisApp.CII);
            Test.LoadedMass = double.Parse(cfl_file.LoadedMass, ThisApp.NS, ThisApp.CII);

            Test.Type = FiltrationType.ConstantPressure;
            Test.Data = new List<FiltrationCalculatedData>();

            int i = 0;

            FiltrationTestData item = null;

            bool pressure_completed = false;

            while (i < TestFile.Data.Count && !pressure_completed)
            {
                item = TestFile.Data[i];
                if (item.Step == "filtration")
                {
                    Test.Data.Add(new FiltrationCalculatedData()
                    {
                        Time = item.Time,
                        Mass = item.Mass,
                    });
                    if (i > 0)
                    {
                        Test.Data.Last().InstantMassFlowRate = (Test.Data.Last().Mass - Test.Data[i - 1].Mass) / (Test.Data.Last().Time - Test.Data[i - 1].Time);
                    }
                }
                else
                {
                    pressure_completed = true;
                }
                i++;
            }
            Test.Washes = cfl_file.Washes;
            if (Test.Washes?.Count > 0)
            {
                // With no filtration points copied, indexing Count - 1 throws before any wash is
                // processed.
                double cumulative_time = Test.Data[Test.Data.Count - 1].Time;
                foreach (var wash in Test.Washes)
                {
                    if (wash.Data != null && wash.Data.Count > 0)
                    {
                        wash.CalculatedData = new List<FiltrationCalculatedData>();
                        for (int x = 0; x < wash.Data.Count; x++)
                        {
                            wash.CalculatedData.Add(new FiltrationCalculatedData()
                            {
                                Time = wash.Data[x].Time - cumulative_time,
                                Mass = wash.Data[x].Mass
                            });
                        }
                        // Each wash's times count from the end of the previous segment. If
                        // filtration ends at 300, wash points at 320 and 400 become 20 and 100,
                        // and the next wash counts from 400. A wash with no data keeps
                        // CalculatedData unset and does not move the offset.
                        cumulative_time = wash.Data[wash.Data.Count - 1].Time;
                    }

                }

            }
        }

        /// <summary>
        /// Volume is mass divided by density in g/cm3, so 50 over 1.25 gives 40. Filtrate.Density
        /// must be non-null whenever Filtrate is. Otherwise volumes are not touched and the flag
        /// reads false.
        /// </summary>
        public void CalculateTestVolumeData()
        {
            if (Test != null && Test.Filtrate != null && Test.Filtrate.Density.Value != 0)
            {
                foreach (var item in Test.Data)
                {
                    item.Volume = item.Mass / Converter.GetDensityInUnit(Test.Filtrate.Density, "g/cm3");
                }
                VolumeCalculated = true;
            }
            else
            {
                VolumeCalculated = false;
            }
        }

        /// <summary>
        /// Volumes are recomputed first when the flag is false. If no usable density exists,
        /// nothing changes.
        /// </summary>
        public void CalculateTestInstantVolumeFlowrate()
        {
            if (!VolumeCalculated)
            {
                CalculateTestVolumeData();
            }
            if (VolumeCalculated)
            {
                for (int i = 1; i < Test.Data.Count; i++)
                {
                    FiltrationCalculatedData cont = Test.Data[i];
                    FiltrationCalculatedData prec = Test.Data[i - 1];
                    // Example: volumes 8 and 12 at 5 s and 7 s give 2. The first point keeps its
                    // previous value.
                    cont.InstantVolumeFlowrate = (cont.Volume - prec.Volume) / (cont.Time - prec.Time);
                }
            }
        }
    }
}
