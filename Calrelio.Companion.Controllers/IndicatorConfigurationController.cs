/*
 * Reads an indicator's settings from the single configuration record at <drive>\<model
 * digits>\CFG\CFG.dat, the same path UsbDriveController checks for. The model picks the record
 * length and the byte layout used to decode it. Scale1's decimal precision is the value
 * IdStorageController uses, through request.Configuration, to scale stored weights. A null
 * request, blank drive path, missing file, unsupported model or short file yields null.
 */
using System;
using System.IO;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;

namespace Calrelio.Companion.Controllers
{
	static public class IndicatorConfigurationController
	{
		#region Functions


		/// <summary>
		/// Reads indicator config data from file.
		/// </summary>
		/// <returns></returns>
		public static IndicatorConfiguration ReadConfiguration(FileRequest request)
		{
			if (request == null)
			{
				return null;
			}

			// Unlike IdStorageController, this method rejects a blank drive path before any path
			// is built.
			if (String.IsNullOrWhiteSpace(request.Drivepath))
			{
				return null;
			}

			string cfgFilePath = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));
			// For CS_225 this resolves to <drive>\225\CFG\CFG.dat; no mode folder is involved.
			cfgFilePath = Path.Combine(cfgFilePath, UsbDriveController.PartialConfigurationPath);

			if (!File.Exists(cfgFilePath))
			{
				return null;
			}
			
			IndicatorConfiguration indicatorConfiguration = null;

			int recordByteLength = 0;

			// CS_205 and CS_210 share one 4-byte layout, CS_225 uses 43 bytes and CS_825 uses 529,
			// of which only a few bytes are decoded below.
			if (request.Model == SupportedModels.CS_205 || request.Model == SupportedModels.CS_210)
			{
				recordByteLength = 4;
			}
			else if (request.Model == SupportedModels.CS_225)
			{
				recordByteLength = 43;
			}
			else if(request.Model == SupportedModels.CS_825)
			{
				recordByteLength = 529;
			}

			// Any other model returns null before the file is opened.
			if (recordByteLength == 0)
			{
				return null;
			}

			BinaryReader br = new BinaryReader(new FileStream(cfgFilePath, FileMode.Open, FileAccess.Read, FileShare.None));
			
			byte[] buffer = new byte[recordByteLength];
			int bytesRead = 0;
		
			// Only the first record is read; any bytes past it are ignored.
			bytesRead = br.Read(buffer, 0, buffer.Length);
			// A file shorter than one record gives null instead of a partly filled configuration.
			if (bytesRead > 0 && bytesRead == recordByteLength)
			{
				indicatorConfiguration = new IndicatorConfiguration();
			
				if (request.Model == SupportedModels.CS_205 || request.Model == SupportedModels.CS_210)
				{
					// CS_205 and CS_210 layout: units flag, decimal precision, interval and indicator
					// ID, one byte each.
					indicatorConfiguration.IsUSA = buffer[0] != 0;
					indicatorConfiguration.Scale1.DecimalPointPrecision = buffer[1];
					indicatorConfiguration.Scale1.Interval = buffer[2];
					indicatorConfiguration.IndicatorId = buffer[3];
				}
				else if (request.Model == SupportedModels.CS_225)
				{
					// CS_225 layout: 4 header bytes, then 13 bytes per scale for three scales: 4 +
					// 3 * 13 = 43.
					indicatorConfiguration.IsUSA = buffer[0] != 0;
					indicatorConfiguration.IndicatorId = buffer[1];
					indicatorConfiguration.NumberOfScales = buffer[2];
					indicatorConfiguration.IsTotalized = buffer[3] != 0;

					indicatorConfiguration.Scale1.DecimalPointPrecision = buffer[4];
					indicatorConfiguration.Scale1.Interval = buffer[5];
					// Capacity fields are 4-byte integers read in platform byte order. Each scale
					// block holds precision, interval, capacity, range count, second precision,
					// second interval and second capacity.
					indicatorConfiguration.Scale1.Capacity = BitConverter.ToInt32(buffer, 6);
					indicatorConfiguration.Scale1.NumberOfWeightRanges = buffer[10];
					indicatorConfiguration.Scale1.DecimalPointPrecision2 = buffer[11];
					indicatorConfiguration.Scale1.Interval2 = buffer[12];
					indicatorConfiguration.Scale1.Capacity1 = BitConverter.ToInt32(buffer, 13);
					
					indicatorConfiguration.Scale2.DecimalPointPrecision = buffer[17];
					indicatorConfiguration.Scale2.Interval = buffer[18];
					indicatorConfiguration.Scale2.Capacity = BitConverter.ToInt32(buffer, 19);
					indicatorConfiguration.Scale2.NumberOfWeightRanges = buffer[23];
					indicatorConfiguration.Scale2.DecimalPointPrecision2 = buffer[24];
					indicatorConfiguration.Scale2.Interval2 = buffer[25];
					indicatorConfiguration.Scale2.Capacity1 = BitConverter.ToInt32(buffer, 26);
					
					indicatorConfiguration.Scale3.DecimalPointPrecision = buffer[30];
					indicatorConfiguration.Scale3.Interval = buffer[31];
					indicatorConfiguration.Scale3.Capacity = BitConverter.ToInt32(buffer, 32);
					indicatorConfiguration.Scale3.NumberOfWeightRanges = buffer[36];
					indicatorConfiguration.Scale3.DecimalPointPrecision2 = buffer[37];
					indicatorConfiguration.Scale3.Interval2 = buffer[38];
					indicatorConfiguration.Scale3.Capacity1 = BitConverter.ToInt32(buffer, 39);
				}
				else if (request.Model == SupportedModels.CS_825)
				{
					// CS_825 scale fields are read one byte past offset 48, so interval is at 55
					// and capacity at 50.
					var offset = sizeof(byte);

					//Determine if the indictor is configured for USA or Metric
					indicatorConfiguration.IsUSA = (buffer[48 + 16] & 0x02) == 0x02;
					// Units come from bit 1 (mask 0x02) of byte 64. Fields with no source in this
					// layout are fixed: indicator ID 0, not totalized and Scale1 precision 0, so
					// IdStorageController treats weights as whole numbers.
					indicatorConfiguration.IndicatorId = 0;
					indicatorConfiguration.NumberOfScales = buffer[0];
					indicatorConfiguration.IsTotalized = false;
					indicatorConfiguration.Scale1.DecimalPointPrecision = 0;  //Decimal Point Precision
					indicatorConfiguration.Scale1.Interval = buffer[48 + offset + 6];   //Interval value
					// Capacity is a 4-byte float at 48 + 1 + 2 = 51, and the int cast truncates it
					// toward zero, so 1500.9 becomes 1500.
					indicatorConfiguration.Scale1.Capacity = (int)BitConverter.ToSingle(buffer, 48 + offset + 2);   //Capacity value					
				}
			}

			br.Close();

			return indicatorConfiguration;
		}

		#endregion
	}
}
