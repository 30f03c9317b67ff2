/*
 * Checks how IndicatorConfigurationController.ReadConfiguration turns a model's configuration
 * block into an IndicatorConfiguration. Each test writes raw bytes into a fresh temp drive with
 * TestDrive.WriteConfiguration, asks for that model with TestDrive.Request and asserts on the
 * fields read back; the last test gathers the inputs that give null.
 */
using System;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using Xunit;

namespace Calrelio.Companion.Tests
{
    public class IndicatorConfigurationControllerTests
    {
        [Fact]
        public void ReadsFourByteConfigurationOfCs210()
        {
            var drive = new TestDrive();
            // Four bytes are the whole CS_210 block; the asserts expect byte 0 = 1 as USA, then
            // precision, interval and indicator id in bytes 1 to 3.
            drive.WriteConfiguration(SupportedModels.CS_210, new byte[] { 1, 2, 5, 7 });

            IndicatorConfiguration config = IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_210));

            Assert.True(config.IsUSA);
            Assert.Equal(2, config.Scale1.DecimalPointPrecision);
            Assert.Equal(5, config.Scale1.Interval);
            Assert.Equal(7, config.IndicatorId);
        }

        [Fact]
        public void ReadsThreeScalesOfCs225()
        {
            var drive = new TestDrive();
            // A 4-byte header plus three 13-byte scale records at offsets 4, 17 and 30; the last
            // ends at byte 42, so 43 bytes is exactly the block.
            byte[] data = new byte[43];
            // Unlike CS_210, the indicator id is expected from byte 1, the scale count from byte 2
            // and the totalized flag from byte 3.
            data[0] = 0; data[1] = 9; data[2] = 3; data[3] = 1;
            for (int scale = 0; scale < 3; scale++)
            {
                int offset = 4 + scale * 13;
                data[offset] = (byte)(scale + 1);
                data[offset + 1] = 10;
                // A four-byte int at record offset 2, in BitConverter's byte order, is expected
                // back as Capacity, so scale 3 gives 3000.
                BitConverter.GetBytes(1000 * (scale + 1)).CopyTo(data, offset + 2);
                data[offset + 6] = 2;
                // The int at record offset 9 is expected back as Capacity1; record bytes 7 and 8
                // stay zero.
                BitConverter.GetBytes(500).CopyTo(data, offset + 9);
            }
            drive.WriteConfiguration(SupportedModels.CS_225, data);

            IndicatorConfiguration config = IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_225));

            Assert.False(config.IsUSA);
            Assert.Equal(9, config.IndicatorId);
            Assert.Equal(3, config.NumberOfScales);
            Assert.True(config.IsTotalized);
            Assert.Equal(1000, config.Scale1.Capacity);
            Assert.Equal(2, config.Scale2.DecimalPointPrecision);
            Assert.Equal(3000, config.Scale3.Capacity);
            Assert.Equal(2, config.Scale3.NumberOfWeightRanges);
            Assert.Equal(500, config.Scale3.Capacity1);
        }

        [Fact]
        public void ReadsCs825Block()
        {
            var drive = new TestDrive();
            // Only bytes 0, 51 to 55 and 64 are set; the rest of the 529-byte block stays zero.
            byte[] data = new byte[529];
            data[0] = 2;
            data[64] = 0x02;
            data[55] = 50;
            // It is expected back as 60000, so the fraction is dropped; rounding would give 60001.
            BitConverter.GetBytes(60000.9f).CopyTo(data, 51);
            drive.WriteConfiguration(SupportedModels.CS_825, data);

            IndicatorConfiguration config = IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_825));

            Assert.True(config.IsUSA);
            Assert.Equal(2, config.NumberOfScales);
            Assert.Equal(50, config.Scale1.Interval);
            Assert.Equal(60000, config.Scale1.Capacity);
        }

        [Fact]
        public void GivesNullWithoutAWholeBlockOfASupportedModel()
        {
            var drive = new TestDrive();
            // CS_212 gets the same four bytes that CS_210 reads, yet yields null.
            drive.WriteConfiguration(SupportedModels.CS_212, new byte[] { 1, 2, 5, 7 });
            // One byte short of the 43 that CS_225 needs.
            drive.WriteConfiguration(SupportedModels.CS_225, new byte[42]);

            Assert.Null(IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_212)));
            Assert.Null(IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_225)));
            // Nothing was written for CS_205, so it has no file.
            Assert.Null(IndicatorConfigurationController.ReadConfiguration(drive.Request(SupportedModels.CS_205)));
            Assert.Null(IndicatorConfigurationController.ReadConfiguration(new FileRequest { Model = SupportedModels.CS_210 }));
            Assert.Null(IndicatorConfigurationController.ReadConfiguration(null));
        }
    }
}
