/*
 * Reads, writes and deletes the binary ID record file that an indicator model keeps on a removable
 * drive, at <drive>\<model digits>\<mode>\IDS.DAT. Each public method rebuilds that path from the
 * request and stores it back into request.Filepath, so callers can read the resolved path
 * afterwards. Records have a fixed length: 24 bytes for CS_210 IDS, 32 for CS_210 DFC and 65 for
 * CS_225 IDS. Weights are stored as integers scaled by 10 to the power of Scale1's decimal
 * precision, so request.Configuration must be set before reading or writing records that carry
 * weights.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using System.ComponentModel;
using System.Text;
using System.Linq;

namespace Calrelio.Companion.Controllers
{
	public static class IdStorageController
	{
		#region Fields

		/// <summary>
		/// Fixed file name shared by the read, delete and write paths; every mode directory uses
		/// the same name.
		/// </summary>
		static string IdsFilename = "IDS.DAT";

		#endregion

		#region Functions

		/// <summary>
		/// Reads stored IDs from file.
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<Identifier> ReadIdentifiers(FileRequest request)
		{
			if (request == null)
			{
				return null;
			}

			// Substring(3) drops the first three characters of the enum name, so CS_210 gives the
			// folder 210; with Mode IDS the path becomes <drive>\210\IDS\IDS.DAT.
			string idFileDirectory = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));

			idFileDirectory = Path.Combine(idFileDirectory, request.Mode.ToString());

			request.Filepath = Path.Combine(idFileDirectory, IdsFilename);

			if (string.IsNullOrWhiteSpace(request.Filepath))
			{
				return null;
			}

			// A missing file yields null rather than an empty list; an existing file with no
			// complete record yields an empty list.
			if (!File.Exists(request.Filepath))
			{
				return null;
			}
			
			List<Identifier> ids = new List<Identifier>();

			// The record length selects the layout and must match the byte count WriteIdFile emits
			// for the same model and mode.
			int recordByteLength = 0;

			if (request.Model == SupportedModels.CS_210)
			{
				if (request.Mode == ModeOfOperation.IDS)
				{
					recordByteLength = 24;
				}
				else if (request.Mode == ModeOfOperation.DFC)
				{
					recordByteLength = 32;
				}
			}
			else if (request.Model == SupportedModels.CS_225)
			{
				if (request.Mode == ModeOfOperation.IDS)
				{
					recordByteLength = 65;
				}
			}

			// Any model and mode pair not listed above, such as CS_225 with DFC, returns null
			// before the file is opened.
			if (recordByteLength == 0)
			{
				return null;
			}

			// FileShare.None opens the file exclusively, so this throws an IOException while
			// another handle has it open.
			BinaryReader br = new BinaryReader(new FileStream(request.Filepath, FileMode.Open, FileAccess.Read, FileShare.None));

			Identifier id = null;
			// One buffer is reused for every record; each record is fully decoded into a new
			// Identifier before the next Read overwrites it.
			byte[] buffer = new byte[recordByteLength];
			int bytesRead = 0;

			// Strips the zero padding WriteIdFile leaves after short IDs, plus spaces and tabs.
			char[] charactersToTrim = { '\0', ' ', '\t' };

			try
			{
				while ((bytesRead = br.Read(buffer, 0, buffer.Length)) != 0)
				{
					// A trailing chunk shorter than a full record is skipped, so a truncated file
					// loses only its last partial record.
					if(bytesRead >= recordByteLength)
					{
						id = new Identifier();

						if (request.Model == SupportedModels.CS_210)
						{
							if (request.Mode == ModeOfOperation.IDS)
							{
								id.Id = Encoding.ASCII.GetString(buffer, 0, 7).Trim(charactersToTrim);
							
								// Only the values 1 and 2 set TareFlag; any other byte leaves it
								// at its default.
								if (buffer[7] == 1) { id.TareFlag = "1"; }
								else if (buffer[7] == 2) { id.TareFlag = "2"; }

								// Stored integers are divided by 10^precision, so raw 12345 at
								// precision 2 becomes 123.45. BitConverter reads in the platform
								// byte order, which matches BinaryWriter's little-endian output on
								// little-endian machines.
								id.AccumWeight = BitConverter.ToInt32(buffer, 8) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.TareWeight = BitConverter.ToInt32(buffer, 12) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.AccumLoads = BitConverter.ToInt32(buffer, 16);
								id.IndicatorId = buffer[20];
							}
							if (request.Mode == ModeOfOperation.DFC)
							{
								id.Id = Encoding.ASCII.GetString(buffer, 0, 7).Trim(charactersToTrim);
								// DFC records pack fields with no flag byte, so the ints start at
								// offset 7, not 8.
								id.FastCutoffWeight = BitConverter.ToInt32(buffer, 7) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.SlowCutoffWeight = BitConverter.ToInt32(buffer, 11) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.TrimWeight = BitConverter.ToInt32(buffer, 15) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.AccumWeight = BitConverter.ToInt32(buffer, 19) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.CycleCount = BitConverter.ToInt32(buffer, 23);
								id.IndicatorId = buffer[27];
							}
						}
						else if (request.Model == SupportedModels.CS_225)
						{
							if (request.Mode == ModeOfOperation.IDS)
							{
								// CS_225 records hold two 13-byte ASCII fields, then weights at 26 and
								// 30, a flag byte at 34 and loads at 35.
								id.Id = Encoding.ASCII.GetString(buffer, 0, 13).Trim(charactersToTrim);
								id.ReferenceId = Encoding.ASCII.GetString(buffer, 13, 13).Trim(charactersToTrim);
								id.AccumWeight = BitConverter.ToInt32(buffer, 26) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								id.TareWeight = BitConverter.ToInt32(buffer, 30) / (Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision));
								// The flag byte is kept as its decimal text, so 2 becomes "2",
								// unlike the CS_210 path, which maps only 1 and 2.
								id.TareFlag = buffer[34].ToString();
								id.AccumLoads = BitConverter.ToInt32(buffer, 35);
							}
						}

						ids.Add(id);
					}
				}
			}
			finally
			{
				// Closing the reader also closes the FileStream it wraps, on normal exit and on
				// exception alike.
				br.Close();
			}

			return ids;
		}


		/// <summary>
		/// Removes ID data file.
		/// </summary>
		public static void RemoveIdFile(FileRequest request)
		{
			if (request == null)
			{
				return;
			}

			// Same path as ReadIdentifiers; a missing file is treated as already removed and is
			// not an error.
			string idFileDirectory = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));

			idFileDirectory = Path.Combine(idFileDirectory, request.Mode.ToString());

			request.Filepath = Path.Combine(idFileDirectory, IdsFilename);

			if (string.IsNullOrWhiteSpace(request.Filepath))
			{
				return;
			}

			if (!File.Exists(request.Filepath))
			{
				return;
			}

			File.Delete(request.Filepath);
		}

		/// <summary>
		/// Writes new ID data file.
		/// </summary>
		/// <param name="request"></param>
		public static void WriteIdFile(FileRequest request)
		{
			if (request == null)
			{
				return;
			}

			string idFileDirectory = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));

			idFileDirectory = Path.Combine(idFileDirectory, request.Mode.ToString());

			request.Filepath = Path.Combine(idFileDirectory, IdsFilename);

			if (string.IsNullOrWhiteSpace(request.Filepath))
			{
				return;
			}

			// FileMode.Create truncates any existing file, so afterwards it holds only
			// request.ExportIds, and the mode directory must already exist. A model and mode pair
			// with no layout below still leaves an empty file.
			BinaryWriter bw = new BinaryWriter(new FileStream(request.Filepath, FileMode.Create, FileAccess.Write, FileShare.None));

			try
			{
				foreach (Identifier id in request.ExportIds)
				{

					if (request.Model == SupportedModels.CS_210)
					{
						if (request.Mode == ModeOfOperation.DFC)
						{
							// ASCII-encodes at most 7 characters; shorter IDs leave trailing zero
							// bytes that ReadIdentifiers trims.
							byte[] theId = new byte[7]; 
							Encoding.ASCII.GetBytes(id.Id, 0, id.Id.Length >= 7 ? 7 : id.Id.Length, theId, 0);
							bw.Write(theId);

	                        // Each weight is scaled back to an integer and truncated, so 1.239 at
	                        // precision 2 is written as 123; the product is first rounded to six
	                        // decimals, so 1.15 (114.99999... when scaled) is still written as 115. A
	                        // missing value is written as 0.
	                        bw.Write(id.FastCutoffWeight.HasValue ? (int)Math.Round(id.FastCutoffWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);

							bw.Write(id.SlowCutoffWeight.HasValue ? (int)Math.Round(id.SlowCutoffWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);

							bw.Write(id.TrimWeight.HasValue ? (int)Math.Round(id.TrimWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);

							bw.Write(id.AccumWeight.HasValue ? (int)Math.Round(id.AccumWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);

							bw.Write(id.CycleCount.HasValue ? id.CycleCount.Value : 0);
							// Five zero bytes pad the record to 7 + 4 * 4 + 4 + 5 = 32 bytes, the
							// DFC length ReadIdentifiers expects.
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
						}
						else if (request.Mode == ModeOfOperation.IDS)                    
						{
							var idPadded = new byte[7];
							// Unlike the DFC path, each char is cast straight to a byte, which
							// keeps only its low 8 bits instead of ASCII-encoding it.
							for (int i = 0; i < id.Id.Length && i < 7; i++)
							{
								idPadded[i] = (byte)id.Id[i];
							}

							bw.Write(idPadded);
							// Any TareFlag other than "2", including null, is written as 1.
							bw.Write(id.TareFlag == "2" ? (byte)2 : (byte)1);
							bw.Write(id.AccumWeight.HasValue ? (int)Math.Round(id.AccumWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);
							bw.Write(id.TareWeight.HasValue ? (int)Math.Round(id.TareWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);
							bw.Write(id.AccumLoads.HasValue ? id.AccumLoads.Value : 0);
							// Four zero bytes pad the record to 7 + 1 + 3 * 4 + 4 = 24 bytes.
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
	                        bw.Write((byte)0);
						}
					}
					else if (request.Model == SupportedModels.CS_225)
					{
						if(request.Mode == ModeOfOperation.IDS)
						{
							byte[] theId = new byte[13];
							Encoding.ASCII.GetBytes(id.Id, 0, id.Id.Length >= 13 ? 13 : id.Id.Length, theId, 0);
							bw.Write(theId);

							theId = new byte[13];
							// An identifier with no reference, as the CS_210 layouts read them, gets a
							// blank one.
							if (id.ReferenceId != null)
							{
								Encoding.ASCII.GetBytes(id.ReferenceId, 0, id.ReferenceId.Length >= 13 ? 13 : id.ReferenceId.Length, theId, 0);
							}
							bw.Write(theId);

							bw.Write(id.AccumWeight.HasValue ? (int)Math.Round(id.AccumWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);

							bw.Write(id.TareWeight.HasValue ? (int)Math.Round(id.TareWeight.Value * Math.Pow(10, request.Configuration.Scale1.DecimalPointPrecision), 6) : 0);
							bw.Write(id.TareFlag == "2" ? (byte)2 : (byte)1);

							bw.Write(id.AccumLoads.HasValue ? id.AccumLoads.Value : 0);

							// Five zero ints (20 bytes) and six zero bytes bring the record to 13
							// + 13 + 4 + 4 + 1 + 4 + 26 = 65 bytes, the length ReadIdentifiers
							// expects.
							for(int i = 0; i < 5; i++)
							{
								bw.Write(0);
							}
						
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
							bw.Write((byte)0);
						
						}
					}
				}
			}
			finally
			{
				// Closing flushes buffered output and releases the exclusive handle even if a
				// record throws midway, which leaves a partly written file.
				bw.Close();
			}
		}
		
		#endregion


	}
}
