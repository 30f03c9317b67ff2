/*
 * Pins down how TransactionController.ReadTransactions turns the transactions file of each model
 * and mode into Transaction records, and how DeleteTransactions removes that file. Each test
 * writes CSV lines through TestDrive, reads them back with a request that carries an
 * IndicatorConfiguration, and checks the parsed fields. IsUSA picks the date order. For CS_225,
 * NumberOfScales together with IsTotalized picks how many per-scale gross columns are read. Lines
 * too short for their layout are skipped, model and mode pairs that are not read give an empty
 * list, and a missing file or a null request gives null.
 */
using System;
using System.IO;
using System.Linq;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using Xunit;

namespace Calrelio.Companion.Tests
{
    public class TransactionControllerTests
    {
        /// <summary>
        /// Sets only the fields these tests vary: US or UK date order, scale count and totalizing;
        /// every other field keeps its default.
        /// </summary>
        static IndicatorConfiguration Config(bool isUSA, int scales = 1, bool totalized = false)
        {
            return new IndicatorConfiguration { IsUSA = isUSA, NumberOfScales = scales, IsTotalized = totalized };
        }

        /// <summary>
        /// Materializes the result with ToArray, which throws on a null sequence, so tests that
        /// expect null call ReadTransactions directly instead.
        /// </summary>
        static Transaction[] Read(TestDrive drive, SupportedModels model, ModeOfOperation mode, IndicatorConfiguration config)
        {
            return TransactionController.ReadTransactions(drive.Request(model, mode, config)).ToArray();
        }

        [Fact]
        public void ReadsCs210StandardLinesWithUsDatesAndSkipsShortLines()
        {
            var drive = new TestDrive();
            // The second line has only four columns, so it is dropped; Single() below proves
            // exactly one record is read.
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.STD,
                "3,17,3/05/2024,1:30 PM,TRUCK1, 1200.5,200,1000.5,5000,4000,lb,2,10.25",
                "3,18,3/05/2024,1:31 PM");

            Transaction t = Read(drive, SupportedModels.CS_210, ModeOfOperation.STD, Config(true)).Single();

            Assert.Equal(3, t.IndicatorId);
            Assert.Equal(17, t.ContinuousNumber);
            // With IsUSA, 3/05/2024 is month first and gives 5 March, and 1:30 PM becomes 13:30.
            Assert.Equal(new DateTime(2024, 3, 5, 13, 30, 0), t.TransactionDate);
            Assert.Equal("TRUCK1", t.Identifier1);
            // Counting from zero, fields 5 to 9 are gross, tare, net, gross accumulation and net
            // accumulation, and the leading space in " 1200.5" still parses.
            Assert.Equal(new double?[] { 1200.5, 200, 1000.5, 5000, 4000 }, new[] { t.GrossWeight, t.TareWeight, t.NetWeight, t.GrossAccum, t.NetAccum });
            Assert.Equal("lb", t.Unit);
            Assert.Equal(2, t.Count);
            Assert.Equal(10.25, t.PieceWeight);
        }

        [Fact]
        public void ReadsUkDatesDayFirstInBothClockForms()
        {
            var drive = new TestDrive();
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.STD,
                "1,1,05/3/2024,13:30,A,1,1,1,1,1,kg,1,1",
                "1,2,05/3/2024,1:30 PM,A,1,1,1,1,1,kg,1,1",
                "1,3,3/05/2024,1:30 PM,A,1,1,1,1,1,kg,1,1");

            Transaction[] read = Read(drive, SupportedModels.CS_210, ModeOfOperation.STD, Config(false));

            // With IsUSA false the date is day first, so 05/3/2024 is 5 March under both the
            // 24-hour and the 12-hour clock. 3/05/2024 is a valid US date but does not parse here,
            // yet its line still yields a record, with a null TransactionDate.
            Assert.Equal(new DateTime(2024, 3, 5, 13, 30, 0), read[0].TransactionDate);
            Assert.Equal(new DateTime(2024, 3, 5, 13, 30, 0), read[1].TransactionDate);
            Assert.Null(read[2].TransactionDate);
        }

        [Fact]
        public void ReadsCs205Layout()
        {
            var drive = new TestDrive();
            // CS_205 lines carry no date, time or identifier: indicator, continuous number, the
            // five weights, unit, count and piece weight.
            drive.WriteTransactions(SupportedModels.CS_205, ModeOfOperation.STD, "4,9,100,20,80,1000,800,kg,3,26.5");

            Transaction t = Read(drive, SupportedModels.CS_205, ModeOfOperation.STD, Config(false)).Single();

            Assert.Equal(4, t.IndicatorId);
            Assert.Equal(9, t.ContinuousNumber);
            Assert.Equal(new double?[] { 100, 20, 80, 1000, 800 }, new[] { t.GrossWeight, t.TareWeight, t.NetWeight, t.GrossAccum, t.NetAccum });
            Assert.Equal("kg", t.Unit);
            Assert.Equal(3, t.Count);
            Assert.Equal(26.5, t.PieceWeight);
        }

        [Fact]
        public void ReadsCs210IdentifierAxleAndLivestockLayouts()
        {
            var drive = new TestDrive();
            // The CS_210 identifier line stops after gross, tare, net and unit, with no
            // accumulations.
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.IDS, "1,5,3/05/2024,9:00 AM,ID7,300,100,200,lb");
            // The axle line has no continuous number, so ContinuousNumber stays null. Its time
            // 9:00 has no AM or PM and still parses as 09:00, and nine axle weights follow the
            // total weight and unit.
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.AXL, "1,3/05/2024,9:00,TRK,4500,lb,1,2,3,4,5,6,7,8,9");
            // The livestock line holds gross, gross accumulation, unit, count and average weight:
            // 650, then 1950 accumulated, a count of 3 and an average of 650.
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.LSW, "1,6,3/05/2024,9:00 AM,COW,650,1950,lb,3,650");

            Transaction ids = Read(drive, SupportedModels.CS_210, ModeOfOperation.IDS, Config(true)).Single();
            Transaction axl = Read(drive, SupportedModels.CS_210, ModeOfOperation.AXL, Config(true)).Single();
            Transaction lsw = Read(drive, SupportedModels.CS_210, ModeOfOperation.LSW, Config(true)).Single();

            Assert.Equal(new double?[] { 300, 100, 200 }, new[] { ids.GrossWeight, ids.TareWeight, ids.NetWeight });
            Assert.Equal("ID7", ids.Identifier1);
            Assert.Equal("lb", ids.Unit);
            Assert.Null(axl.ContinuousNumber);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 0, 0), axl.TransactionDate);
            Assert.Equal(4500, axl.TotalWeight);
            Assert.Equal(new double?[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                new[] { axl.Axle01, axl.Axle02, axl.Axle03, axl.Axle04, axl.Axle05, axl.Axle06, axl.Axle07, axl.Axle08, axl.Axle09 });
            Assert.Equal(650, lsw.GrossWeight);
            Assert.Equal(1950, lsw.GrossAccum);
            Assert.Equal(3, lsw.Count);
            Assert.Equal(650, lsw.AverageWeight);
        }

        [Fact]
        public void ReadsScaleWeightsOfCs225StandardGroupOnlyForEnoughTotalizedScales()
        {
            var drive = new TestDrive();
            // STD, CHW, PWC and PKG share one CS_225 layout, and each mode's line goes to its own
            // folder.
            foreach (ModeOfOperation mode in new[] { ModeOfOperation.STD, ModeOfOperation.CHW, ModeOfOperation.PWC, ModeOfOperation.PKG })
            {
                // Thirteen standard columns come first, then one gross weight per scale: 10, 20
                // and 30.
                drive.WriteTransactions(SupportedModels.CS_225, mode, "2,1,3/05/2024,9:00 AM,A,60,0,60,60,60,kg,1,1,10,20,30");

                Transaction three = Read(drive, SupportedModels.CS_225, mode, Config(true, 3, true)).Single();
                Transaction two = Read(drive, SupportedModels.CS_225, mode, Config(true, 2, true)).Single();
                Transaction untotalized = Read(drive, SupportedModels.CS_225, mode, Config(true, 3, false)).Single();

                // With three totalized scales all three trailing weights are read, and with two
                // only the first two are read, leaving Scale3Gross null. Without totalizing none
                // is read, even with three scales.
                Assert.Equal(new double?[] { 10, 20, 30 }, new[] { three.Scale1Gross, three.Scale2Gross, three.Scale3Gross });
                Assert.Equal(new double?[] { 10, 20, null }, new[] { two.Scale1Gross, two.Scale2Gross, two.Scale3Gross });
                Assert.Null(untotalized.Scale1Gross);
            }
        }

        [Fact]
        public void ReadsCs225IdentifierLayoutForIdsAndFillControlWithThirdScaleOnlyForThreeScales()
        {
            var drive = new TestDrive();
            // Twenty-two columns: indicator, number, date, time, three header, identifier and
            // reference triples, the five weights, unit, then one gross per scale.
            string line = "2,8,3/05/2024,9:00 AM,H1,I1,R1,H2,I2,R2,H3,I3,R3,90,10,80,900,800,lb,30,30,30";
            drive.WriteTransactions(SupportedModels.CS_225, ModeOfOperation.IDS, line);
            drive.WriteTransactions(SupportedModels.CS_225, ModeOfOperation.DFC, line);

            Transaction ids = Read(drive, SupportedModels.CS_225, ModeOfOperation.IDS, Config(true, 3, true)).Single();
            // DFC uses the IDS layout, but with two scales the third trailing 30 is ignored, so
            // Scale3Gross is null.
            Transaction dfc = Read(drive, SupportedModels.CS_225, ModeOfOperation.DFC, Config(true, 2, true)).Single();

            Assert.Equal(new[] { "H1", "I1", "R1", "H2", "I2", "R2", "H3", "I3", "R3" },
                new[] { ids.Header1, ids.Identifier1, ids.Reference1, ids.Header2, ids.Identifier2, ids.Reference2, ids.Header3, ids.Identifier3, ids.Reference3 });
            Assert.Equal(new double?[] { 90, 10, 80, 900, 800 }, new[] { ids.GrossWeight, ids.TareWeight, ids.NetWeight, ids.GrossAccum, ids.NetAccum });
            Assert.Equal("lb", ids.Unit);
            Assert.Equal(30, ids.Scale3Gross);
            Assert.Equal(30, dfc.Scale2Gross);
            Assert.Null(dfc.Scale3Gross);
        }

        [Fact]
        public void ReadsCs225BatcherLinesOfSevenColumns()
        {
            var drive = new TestDrive();
            // The second batcher line has six columns, one short of the seven the layout needs, so
            // only the first line is read. Its BatchCycle is 12 and its BatchWeight is the 450
            // just before the unit.
            drive.WriteTransactions(SupportedModels.CS_225, ModeOfOperation.BAT, "2,3/05/2024,9:00 AM,12,400,450,kg", "2,3/05/2024,9:00 AM,13,400,450");

            Transaction t = Read(drive, SupportedModels.CS_225, ModeOfOperation.BAT, Config(true)).Single();

            Assert.Equal(2, t.IndicatorId);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 0, 0), t.TransactionDate);
            Assert.Equal(12, t.BatchCycle);
            Assert.Equal(450, t.BatchWeight);
            Assert.Equal("kg", t.Unit);
        }

        [Fact]
        public void ReadsCs825AfterSkippingTheHeaderLine()
        {
            var drive = new TestDrive();
            // Neither the short first line nor the column header yields a record; Single() proves
            // that only the data line is read.
            drive.WriteTransactions(SupportedModels.CS_825, ModeOfOperation.IDS,
                "short,line",
                "No,Date,Time,x,x,Id1,Id2,Id3,Id4,Gross,Tare,Net,GrossAccum,NetAccum,x,Unit",
                "41,3/05/2024,14:05:09,x,x,A,B,C,D,500,100,400,5000,4000,x,lb");

            Transaction t = Read(drive, SupportedModels.CS_825, ModeOfOperation.IDS, Config(true)).Single();

            Assert.Equal(41, t.ContinuousNumber);
            // CS_825 times are 24-hour with seconds, here 14:05:09.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 5, 9), t.TransactionDate);
            Assert.Equal(new[] { "A", "B", "C", "D" }, new[] { t.Identifier1, t.Identifier2, t.Identifier3, t.Identifier4 });
            Assert.Equal(new double?[] { 500, 100, 400, 5000, 4000 }, new[] { t.GrossWeight, t.TareWeight, t.NetWeight, t.GrossAccum, t.NetAccum });
            Assert.Equal("lb", t.Unit);
        }

        [Fact]
        public void GivesAnEmptyListForOtherModesAndNullWithoutAFile()
        {
            var drive = new TestDrive();
            // CS_210 DFC, CS_212 STD and CS_825 STD are not read. Each gives an empty list even
            // though its file exists and the line has twenty columns.
            string line = "1,1,3/05/2024,9:00 AM,A,1,1,1,1,1,kg,1,1,1,1,1,1,1,1,1";
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.DFC, line);
            drive.WriteTransactions(SupportedModels.CS_212, ModeOfOperation.STD, line);
            drive.WriteTransactions(SupportedModels.CS_825, ModeOfOperation.STD, line);

            Assert.Empty(Read(drive, SupportedModels.CS_210, ModeOfOperation.DFC, Config(true)));
            Assert.Empty(Read(drive, SupportedModels.CS_212, ModeOfOperation.STD, Config(true)));
            Assert.Empty(Read(drive, SupportedModels.CS_825, ModeOfOperation.STD, Config(true)));
            // No IDS file was written, so the missing file gives null rather than an empty list,
            // as a null request does.
            Assert.Null(TransactionController.ReadTransactions(drive.Request(SupportedModels.CS_210, ModeOfOperation.IDS)));
            Assert.Null(TransactionController.ReadTransactions(null));
        }

        [Fact]
        public void DeleteTransactionsRemovesTheFileOnce()
        {
            var drive = new TestDrive();
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.STD, "x");

            // A request that names only the model removes TRANS.CSV from the STD folder. A second
            // call finds no file and returns false, as a null request does.
            Assert.True(TransactionController.DeleteTransactions(drive.Request(SupportedModels.CS_210)));
            Assert.False(File.Exists(Path.Combine(drive.ModeFolder(SupportedModels.CS_210, ModeOfOperation.STD), "TRANS.CSV")));
            Assert.False(TransactionController.DeleteTransactions(drive.Request(SupportedModels.CS_210)));
            Assert.False(TransactionController.DeleteTransactions(null));
        }
    }
}
