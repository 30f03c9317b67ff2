/*
 * Reads and deletes a scale indicator's TRANS.CSV transaction log on a drive, choosing the folder
 * and the CSV column layout from the request's model and mode of operation. Both public methods
 * build the same path from the request's drive path, the model name without its first three
 * characters and the mode name, and they write that path back into request.Filepath.
 * ReadTransactions opens the file, checks each comma-split line against a minimum field count for
 * the model and mode, and passes each line that passes to one private reader per layout, which
 * fills a new Transaction field by field. The readers share the two static parse settings, and all
 * of them except the CS_205 reader read dates in US or UK order as the indicator configuration
 * says.
 */
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Calrelio.Companion.Controllers
{
    /// <summary>
    /// Static, so callers use it without creating an instance; the two static fields below are the
    /// only state it keeps, and the readers only read them.
    /// </summary>
    public static class TransactionController
    {
        /// <summary>
        /// Fixes the decimal separator to '.' for every weight and accumulator parse, whatever the
        /// machine's current culture is, so '12.5' reads as twelve and a half even where the local
        /// culture uses a comma.
        /// </summary>
        static CultureInfo usNumberFormat = new CultureInfo("en-US");
        /// <summary>
        /// Allows only leading spaces and a decimal point: ' 12.50' parses to 12.5, while '-3.0',
        /// '1,000.5' and '12.5 ' with a trailing space all fail, and a failed parse leaves the
        /// Transaction property at its default.
        /// </summary>
        static NumberStyles floatStyle = NumberStyles.AllowLeadingWhite | NumberStyles.AllowDecimalPoint;


        /// <summary>
        /// Deletes the TRANS.CSV that matches the request's model and mode. Returns false when the
        /// request is null, the file is absent or File.Delete throws, and returns true only after a
        /// successful delete; it also overwrites request.Filepath with the path it built.
        /// </summary>
        public static bool DeleteTransactions(FileRequest request)
        {
            var result = true;
            #region validate request
            if (request == null)
            {
                return false;
            }

            // For SupportedModels.CS_205 the enum name is 'CS_205', Substring(3) leaves '205', and
            // with mode STD the path becomes Drivepath\205\STD\TRANS.CSV. A null Drivepath makes
            // Path.Combine throw here, before any check can return false.
            request.Filepath = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));
            request.Filepath = Path.Combine(request.Filepath, request.Mode.ToString());
            request.Filepath = Path.Combine(request.Filepath, "TRANS.CSV");

            if (string.IsNullOrWhiteSpace(request.Filepath))
            {
                return false;
            }

            // A missing file counts as failure, so callers get false both when there is nothing to
            // delete and when a delete fails.
            if (!File.Exists(request.Filepath))
            {
                return false;
            }
            #endregion

            #region delete file
            try
            {
                // Any exception, such as the file being held open by ReadTransactions' unshared
                // stream or access being denied, is swallowed and reported only as false.
                File.Delete(request.Filepath);
            }
            catch
            {
                result = false;
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Returns null when the request is null or the file is missing, and otherwise returns a
        /// list, which is empty when no line passes validation. Lines are handled in file order and
        /// each accepted line yields one Transaction; exceptions from opening or reading the file
        /// reach the caller.
        /// </summary>
        public static IEnumerable<Transaction> ReadTransactions(FileRequest request)
        {
            #region validate request
            if (request == null)
            {
                return null;
            }

            // Same path rule as DeleteTransactions. The request is changed in place, so
            // request.Filepath holds the CSV path after the call even when null is returned for a
            // missing file.
            request.Filepath = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));
            request.Filepath = Path.Combine(request.Filepath, request.Mode.ToString());
            request.Filepath = Path.Combine(request.Filepath, "TRANS.CSV");

            if (string.IsNullOrWhiteSpace(request.Filepath))
            {
                return null;
            }

            // A missing file gives null rather than an empty list, so callers must check for null
            // before they enumerate the result.
            if (!File.Exists(request.Filepath))
            {
                return null;
            }
            #endregion
            // Built fully in memory and returned only after the whole file is read, so a failure
            // part-way through returns nothing rather than a partial list.
            List<Transaction> result = new List<Transaction>();
            // FileShare.None stops other handles, including a concurrent DeleteTransactions, from
            // opening the file until the reader is closed in the finally block; if another handle
            // already holds the file, this constructor throws.
            FileStream fileStr = new FileStream(request.Filepath, FileMode.Open, FileAccess.Read, FileShare.None);
            StreamReader reader = new StreamReader(fileStr);
            Transaction tran = null;
            // Only the CS_825 branch leaves this flag true, so only CS_825 skips its first valid
            // line as a header. For the other models, validation sets the flag to false before the
            // check, so every line with enough fields is parsed as data, and any header row is
            // kept only if it has too few fields.
            var isHeader = true;
            string line = null;
            try
            {
                // ReadLine strips the line ending, so the last field carries no newline; the loop
                // ends at end of file.
                while ((line = reader.ReadLine()) != null)
                {
                    // A plain split on commas: a quoted value that contains a comma becomes two
                    // fields and shifts every later column. Empty columns stay as empty strings,
                    // so 'a,,b' gives three fields.
                    var fields = line.Split(',');
                    tran = null;

                    #region data validation

                    // Each model and mode has a minimum field count equal to the highest index its
                    // reader touches plus one. A shorter line is skipped with continue, which
                    // keeps the readers from indexing past the array; extra fields are allowed.
                    // For example, a CS_205 line with nine fields is dropped, and one with ten or
                    // more is parsed.
                    if (request.Model == SupportedModels.CS_205)
                    {
                        isHeader = false;
                        if (fields.Count() < 10)
                        {
                            continue;
                        }
                    }
                    else if (request.Model == SupportedModels.CS_210)
                    {
                        isHeader = false;
                        // These four modes share one column layout and one reader,
                        // Read_210_STD_Transaction.
                        if (request.Mode == ModeOfOperation.STD || request.Mode == ModeOfOperation.CHW || request.Mode == ModeOfOperation.PWC || request.Mode == ModeOfOperation.PKG)
                        {
                            if (fields.Count() < 13)
                            {
                                continue;
                            }
                        }
                        else if (request.Mode == ModeOfOperation.IDS)
                        {
                            if (fields.Count() < 9)
                            {
                                continue;
                            }
                        }
                        else if (request.Mode == ModeOfOperation.AXL)
                        {
                            if (fields.Count() < 15)
                            {
                                continue;
                            }
                        }
                        else if (request.Mode == ModeOfOperation.LSW)
                        {
                            if (fields.Count() < 10)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // A CS_210 mode not listed above has no reader, so every line in such
                            // a file is skipped and the result is an empty list.
                            continue;
                        }
                    }

                    else if (request.Model == SupportedModels.CS_225)
                    {
                        isHeader = false;
                        // CS_225 accepts the same four STD-style modes as CS_210 plus IDS, DFC and
                        // BAT, but not AXL or LSW.
                        if (request.Mode == ModeOfOperation.STD || request.Mode == ModeOfOperation.CHW || request.Mode == ModeOfOperation.PKG || request.Mode == ModeOfOperation.PWC)
                        {
                            if (fields.Count() < 13)
                            {
                                continue;
                            }
                        }
                        else if (request.Mode == ModeOfOperation.IDS || request.Mode == ModeOfOperation.DFC)
                        {
                            // The IDS reader needs fields[0] to fields[18]. DFC files use the same
                            // layout as IDS.
                            if (fields.Count() < 19)
                            {
                                continue;
                            }
                        }
                        else if (request.Mode == ModeOfOperation.BAT)
                        {
                            // The BAT reader reads up to fields[6].
                            if (fields.Count() < 7)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (request.Model == SupportedModels.CS_825)
                    {
                        // CS_825 is read only in IDS mode; any other mode skips every line and
                        // gives an empty list.
                        if (request.Mode == ModeOfOperation.IDS)
                        {
                            // The CS_825 reader reads up to fields[15].
                            if (fields.Count() < 16)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // A model outside the four handled here also yields an empty list, not
                        // null.
                        continue;
                    }

                    #endregion

                    if (isHeader)
                    {
                        isHeader = false;
                        continue;
                    }

                    // The dispatch below repeats the validation branches. A model and mode
                    // accepted above but not matched here would add a Transaction with only
                    // default values, so a new mode must be added to both blocks.
                    tran = new Transaction();
                    if (request.Model == SupportedModels.CS_205)
                    {
                        #region model 205
                        Read_205_Transaction(ref tran, fields);
                        #endregion
                    }
                    else if (request.Model == SupportedModels.CS_210)
                    {
                        #region model 210
                        if (request.Mode == ModeOfOperation.STD || request.Mode == ModeOfOperation.CHW || request.Mode == ModeOfOperation.PWC || request.Mode == ModeOfOperation.PKG)
                        {
                            Read_210_STD_Transaction(ref tran, fields, request.Configuration);
                        }
                        else if (request.Mode == ModeOfOperation.IDS)
                        {
                            Read_210_IDS_Transaction(ref tran, fields, request.Configuration);
                        }
                        else if (request.Mode == ModeOfOperation.AXL)
                        {
                            Read_210_AXL_Transaction(ref tran, fields, request.Configuration);
                        }
                        else if (request.Mode == ModeOfOperation.LSW)
                        {
                            Read_210_LSW_Transaction(ref tran, fields, request.Configuration);
                        }
                        #endregion
                    }
                    else if (request.Model == SupportedModels.CS_225)
                    {
                        #region model 225
                        if (request.Mode == ModeOfOperation.STD || request.Mode == ModeOfOperation.CHW || request.Mode == ModeOfOperation.PKG || request.Mode == ModeOfOperation.PWC)
                        {
                            Read_225_STD_Transaction(ref tran, fields, request.Configuration);
                        }
                        else if (request.Mode == ModeOfOperation.IDS || request.Mode == ModeOfOperation.DFC)
                        {
                            Read_225_IDS_Transaction(ref tran, fields, request.Configuration);
                        }
                        else if (request.Mode == ModeOfOperation.BAT)
                        {
                            Read_225_BAT_Transaction(ref tran, fields, request.Configuration);
                        }
                        #endregion
                    }
                    else if (request.Model == SupportedModels.CS_825)
                    {
                        #region model 825
                        if (request.Mode == ModeOfOperation.IDS)
                        {
                            Read_825_IDS_Transaction(ref tran, fields, request.Configuration);
                        }
                        #endregion

                    }
                    // Added even when the reader left most properties at their defaults because
                    // values failed to parse; only the field-count rules drop a line.
                    result.Add(tran);
                }
            }
            finally
            {
                // Closing the StreamReader also closes the underlying FileStream, which releases
                // the exclusive share whether the loop ended normally or by exception.
                reader.Close();
            }
            return result;
        }


        /// <summary>
        /// CS_205 layout: id, continuous number, gross, tare, net, gross accum, net accum, unit,
        /// count and piece weight in fields[0] to fields[9]. It has no date or identifier columns,
        /// so TransactionDate and the identifiers stay at their defaults, and it takes no
        /// configuration.
        /// </summary>
        static void Read_205_Transaction(ref Transaction tran, string[] fields)
        {
            #region parse fields
            // int.TryParse here uses the current culture and integer style, unlike the doubles, so
            // a signed or space-padded id such as ' 7 ' still parses; a non-number leaves
            // IndicatorId unset.
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            // For example, ' 150.25' gives a GrossWeight of 150.25, while an empty column fails
            // and GrossWeight keeps its default.
            if (double.TryParse(fields[2], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[3], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[4], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            if (double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }
            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.NetAccum = d;
            }

            // Text columns are trimmed but not checked, so an empty column gives an empty Unit.
            tran.Unit = fields[7].Trim();

            if (int.TryParse(fields[8], out i))
            {
                tran.Count = i;
            }

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                tran.PieceWeight = d;
            }
            #endregion
        }

        /// <summary>
        /// Shared by the CS_210 modes STD, CHW, PWC and PKG. Layout: id, continuous number, date,
        /// time, identifier, gross, tare, net, gross accum, net accum, unit, count and piece weight
        /// in fields[0] to fields[12].
        /// </summary>
        static void Read_210_STD_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            // Date and time sit in two columns and are joined with a space. Trim removes that
            // space when the time column is empty, so a date alone reaches the exact-format parse,
            // fails every format and gives a null date.
            var d_str = fields[2] ?? "";
            d_str += " ";
            d_str += fields[3];
            d_str = d_str.Trim();
            // When both columns are empty the date is null and no format is tried.
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                // The US order tries 12-hour time with AM/PM first, then 24-hour time. 'M' takes a
                // one- or two-digit month but 'dd' needs a two-digit day, so a day written as one
                // digit fails both formats and the date becomes null. AssumeLocal marks the result
                // as local time.
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                // The UK order puts the day first, again needing two digits, with a month of one
                // or two digits. It makes the same 12-hour then 24-hour attempts under the en-GB
                // culture.
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            // This layout has only one identifier column, so Identifier2 and the later identifiers
            // stay unset.
            tran.Identifier1 = fields[4].Trim();

            if (double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[7], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            if (double.TryParse(fields[8], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                tran.NetAccum = d;
            }

            // Unit sits between the accumulators and the count, at fields[10].
            tran.Unit = fields[10].Trim();

            if (int.TryParse(fields[11], out i))
            {
                tran.Count = i;
            }

            if (double.TryParse(fields[12], floatStyle, usNumberFormat, out d))
            {
                tran.PieceWeight = d;
            }
            #endregion
        }

        /// <summary>
        /// CS_210 IDS layout: the first five columns match the STD layout, followed by gross, tare,
        /// net and unit in fields[5] to fields[8]. There are no accumulators, count or piece
        /// weight.
        /// </summary>
        static void Read_210_IDS_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            var d_str = fields[2] ?? "";
            d_str += " ";
            d_str += fields[3];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            tran.Identifier1 = fields[4].Trim();

            if (double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[7], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            tran.Unit = fields[8].Trim();
            #endregion
        }

        /// <summary>
        /// CS_210 AXL layout: id, date, time, identifier, total weight and unit, then up to nine
        /// axle weights in fields[6] to fields[14]. There is no continuous number, so the date
        /// starts one column earlier than in the other CS_210 layouts.
        /// </summary>
        static void Read_210_AXL_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            double d;
            DateTime date;
            var d_str = fields[1] ?? "";
            d_str += " ";
            d_str += fields[2];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            tran.Identifier1 = fields[3].Trim();

            // The total goes to TotalWeight, not GrossWeight, so code that reads GrossWeight sees
            // its default for axle transactions.
            if (double.TryParse(fields[4], floatStyle, usNumberFormat, out d))
            {
                tran.TotalWeight = d;
            }

            tran.Unit = fields[5].Trim();

            // Axle columns map in order, fields[6] to Axle01 through fields[14] to Axle09. An
            // empty axle column fails to parse and leaves that axle at its default, so a line with
            // only five axle values fills only Axle01 to Axle05.
            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.Axle01 = d;
            }

            if (double.TryParse(fields[7], floatStyle, usNumberFormat, out d))
            {
                tran.Axle02 = d;
            }

            if (double.TryParse(fields[8], floatStyle, usNumberFormat, out d))
            {
                tran.Axle03 = d;
            }

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                tran.Axle04 = d;
            }

            if (double.TryParse(fields[10], floatStyle, usNumberFormat, out d))
            {
                tran.Axle05 = d;
            }

            if (double.TryParse(fields[11], floatStyle, usNumberFormat, out d))
            {
                tran.Axle06 = d;
            }

            if (double.TryParse(fields[12], floatStyle, usNumberFormat, out d))
            {
                tran.Axle07 = d;
            }

            if (double.TryParse(fields[13], floatStyle, usNumberFormat, out d))
            {
                tran.Axle08 = d;
            }

            if (double.TryParse(fields[14], floatStyle, usNumberFormat, out d))
            {
                tran.Axle09 = d;
            }
            #endregion
        }

        /// <summary>
        /// CS_210 LSW layout: the same first five columns as STD, then gross, gross accum, unit,
        /// count and average weight in fields[5] to fields[9]. There is no tare or net.
        /// </summary>
        static void Read_210_LSW_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            var d_str = fields[2] ?? "";
            d_str += " ";
            d_str += fields[3];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            tran.Identifier1 = fields[4].Trim();

            if (double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }

            tran.Unit = fields[7].Trim();

            if (int.TryParse(fields[8], out i))
            {
                tran.Count = i;
            }

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                // The last column goes to AverageWeight, where the STD layout fills PieceWeight.
                tran.AverageWeight = d;
            }
            #endregion
        }

        /// <summary>
        /// The CS_225 modes STD, CHW, PKG and PWC use the CS_210 STD column layout for fields[0] to
        /// fields[12], followed by optional per-scale gross weights.
        /// </summary>
        static void Read_225_STD_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            var d_str = fields[2] ?? "";
            d_str += " ";
            d_str += fields[3];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            tran.Identifier1 = fields[4].Trim();

            if (double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[6], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[7], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            if (double.TryParse(fields[8], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                tran.NetAccum = d;
            }

            tran.Unit = fields[10].Trim();

            if (int.TryParse(fields[11], out i))
            {
                tran.Count = i;
            }

            if (double.TryParse(fields[12], floatStyle, usNumberFormat, out d))
            {
                tran.PieceWeight = d;
            }
            #endregion

            #region Scale weights
            // Per-scale gross weights are read only when the column exists and the configuration
            // has more than one scale and is totalized. Each check stands alone, so a short line
            // keeps the scales it does have. With two totalized scales and sixteen fields,
            // Scale1Gross and Scale2Gross come from fields[13] and fields[14], and fields[15] is
            // ignored.
            if (fields.Count() > 13
                && config.NumberOfScales > 1
                && config.IsTotalized)
            {
                if (double.TryParse(fields[13], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale1Gross = d;
                }
            }

            if (fields.Count() > 14
                && config.NumberOfScales > 1
                && config.IsTotalized)
            {
                if (double.TryParse(fields[14], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale2Gross = d;
                }
            }

            // A third scale needs NumberOfScales of three or more; with two scales, Scale3Gross
            // stays at its default even when fields[15] holds a value.
            if (fields.Count() > 15
                && config.NumberOfScales > 2
                && config.IsTotalized)
            {
                if (double.TryParse(fields[15], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale3Gross = d;
                }
            }
            #endregion
        }

        /// <summary>
        /// IDS/DFC layout: id, number, date, time, then three triplets of header, identifier and
        /// reference in fields[4] to fields[12], then gross, tare, net, gross accum, net accum and
        /// unit in fields[13] to fields[18].
        /// </summary>
        static void Read_225_IDS_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }

            if (int.TryParse(fields[1], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            var d_str = fields[2] ?? "";
            d_str += " ";
            d_str += fields[3];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            tran.Header1 = fields[4].Trim();
            tran.Identifier1 = fields[5].Trim();
            tran.Reference1 = fields[6].Trim();

            tran.Header2 = fields[7].Trim();
            tran.Identifier2 = fields[8].Trim();
            tran.Reference2 = fields[9].Trim();

            tran.Header3 = fields[10].Trim();
            tran.Identifier3 = fields[11].Trim();
            tran.Reference3 = fields[12].Trim();

            if (double.TryParse(fields[13], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[14], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[15], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            if (double.TryParse(fields[16], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }

            if (double.TryParse(fields[17], floatStyle, usNumberFormat, out d))
            {
                tran.NetAccum = d;
            }

            tran.Unit = fields[18].Trim();
            #endregion

            #region Scale weights
            // Same scale rules as the STD reader, shifted six columns right by the three header,
            // identifier and reference triplets, so the scale weights sit in fields[19] to
            // fields[21].
            if (fields.Count() > 19
                && config.NumberOfScales > 1
                && config.IsTotalized)
            {
                if (double.TryParse(fields[19], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale1Gross = d;
                }
            }

            if (fields.Count() > 20
                && config.NumberOfScales > 1
                && config.IsTotalized)
            {
                if (double.TryParse(fields[20], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale2Gross = d;
                }
            }

            if (fields.Count() > 21
                && config.NumberOfScales > 2
                && config.IsTotalized)
            {
                if (double.TryParse(fields[21], floatStyle, usNumberFormat, out d))
                {
                    tran.Scale3Gross = d;
                }
            }
            #endregion
        }

        /// <summary>
        /// BAT layout: id, date, time, batch cycle, two weight columns, unit. There is no
        /// continuous number.
        /// </summary>
        static void Read_225_BAT_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.IndicatorId = i;
            }
            double d;
            DateTime date;
            var d_str = fields[1] ?? "";
            d_str += " ";
            d_str += fields[2];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy h:mm tt", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy h:mm tt", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            // BatchCycle comes from fields[3] and follows the same integer rules as the other
            // readers, so a non-number leaves it unset.
            if (int.TryParse(fields[3], out i))
            {
                tran.BatchCycle = i;
            }

            // Both weight columns must parse. d then holds the fields[5] value because the second
            // TryParse overwrites the first, so BatchWeight takes fields[5], and it stays unset if
            // either column fails.
            if (double.TryParse(fields[4], floatStyle, usNumberFormat, out d)
                && double.TryParse(fields[5], floatStyle, usNumberFormat, out d))
            {
                tran.BatchWeight = d;
            }

            // fields[6] is the highest index read, which matches the seven-field minimum in
            // validation.
            tran.Unit = fields[6].Trim();
            #endregion
        }

        /// <summary>
        /// CS_825 IDS layout: continuous number first, with no indicator id, then date and time.
        /// fields[3] and fields[4] are not read. Identifiers are in fields[5] to fields[8], weights
        /// start at fields[9], and the unit is in fields[15].
        /// </summary>
        static void Read_825_IDS_Transaction(ref Transaction tran, string[] fields, IndicatorConfiguration config)
        {
            #region parse fields
            // ContinuousNumber comes from fields[0], and IndicatorId is not set for this model.
            int i;
            if (int.TryParse(fields[0], out i))
            {
                tran.ContinuousNumber = i;
            }

            double d;
            DateTime date;
            // Date and time come from fields[1] and fields[2], with the same joining and blank
            // handling as the other readers.
            var d_str = fields[1] ?? "";
            d_str += " ";
            d_str += fields[2];
            d_str = d_str.Trim();
            if (string.IsNullOrWhiteSpace(d_str))
            {
                tran.TransactionDate = null;
            }
            else if (config.IsUSA)
            {
                var USACulture = new CultureInfo("en-US");
                // CS_825 times always include seconds in 24-hour form, and there is no 12-hour
                // fallback.
                if (DateTime.TryParseExact(d_str, "M/dd/yyyy H:mm:ss", USACulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }
            else
            {
                var UKCulture = new CultureInfo("en-GB");
                // The UK order uses the same 24-hour form with seconds, day first; any other form
                // gives a null date.
                if (DateTime.TryParseExact(d_str, "dd/M/yyyy H:mm:ss", UKCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    tran.TransactionDate = date;
                }
                else
                {
                    tran.TransactionDate = null;
                }
            }

            // Four identifier columns fill Identifier1 to Identifier4; unlike the CS_225 IDS
            // layout, there are no header or reference columns.
            tran.Identifier1 = fields[5].Trim();
            tran.Identifier2 = fields[6].Trim();
            tran.Identifier3 = fields[7].Trim();
            tran.Identifier4 = fields[8].Trim();

            if (double.TryParse(fields[9], floatStyle, usNumberFormat, out d))
            {
                tran.GrossWeight = d;
            }

            if (double.TryParse(fields[10], floatStyle, usNumberFormat, out d))
            {
                tran.TareWeight = d;
            }

            if (double.TryParse(fields[11], floatStyle, usNumberFormat, out d))
            {
                tran.NetWeight = d;
            }

            if (double.TryParse(fields[12], floatStyle, usNumberFormat, out d))
            {
                tran.GrossAccum = d;
            }

            if (double.TryParse(fields[13], floatStyle, usNumberFormat, out d))
            {
                tran.NetAccum = d;
            }

            // Net accum at fields[13] is the last weight read, and fields[14] is skipped before
            // the unit column.
            tran.Unit = fields[15].Trim();
            #endregion
        }

        /// <summary>
        /// Stores a weight as text in one of sixteen ingredient slots, chosen by the ingredient
        /// string, which must be exactly '1' to '16' with no spaces or leading zeros; a blank or
        /// any other string changes nothing. The weight is formatted with the current culture, so
        /// it may use a comma as the decimal separator, unlike the en-US parsing above.
        /// </summary>
        static void AddToIngredientWeight(ref Transaction tran, string ingredient, double weight)
        {
            if (string.IsNullOrWhiteSpace(ingredient))
            {
                return;
            }

            // Slots 1 and 2 are written only while they are empty, so the first weight given for
            // them is kept. When the slot is not empty, control falls out of the if and the method
            // ends without a change.
            if (ingredient == "1")
            {
                if (string.IsNullOrEmpty(tran.Ingredient01))
                {
                    tran.Ingredient01 = weight.ToString();
                    return;
                }
            }
            else if (ingredient == "2")
            {
                if (string.IsNullOrEmpty(tran.Ingredient02))
                {
                    tran.Ingredient02 = weight.ToString();
                    return;
                }
            }
            else if (ingredient == "3")
            {
                // Slots 3 to 16 are overwritten on every call, so the last weight given for them
                // is the one kept.
                tran.Ingredient03 = weight.ToString();
                return;
            }
            else if (ingredient == "4")
            {
                tran.Ingredient04 = weight.ToString();
                return;
            }
            else if (ingredient == "5")
            {
                tran.Ingredient05 = weight.ToString();
                return;
            }
            else if (ingredient == "6")
            {
                tran.Ingredient06 = weight.ToString();
                return;
            }
            else if (ingredient == "7")
            {
                tran.Ingredient07 = weight.ToString();
                return;
            }
            else if (ingredient == "8")
            {
                tran.Ingredient08 = weight.ToString();
                return;
            }
            else if (ingredient == "9")
            {
                tran.Ingredient09 = weight.ToString();
                return;
            }
            else if (ingredient == "10")
            {
                tran.Ingredient10 = weight.ToString();
                return;
            }
            else if (ingredient == "11")
            {
                tran.Ingredient11 = weight.ToString();
                return;
            }
            else if (ingredient == "12")
            {
                tran.Ingredient12 = weight.ToString();
                return;
            }
            else if (ingredient == "13")
            {
                tran.Ingredient13 = weight.ToString();
                return;
            }
            else if (ingredient == "14")
            {
                tran.Ingredient14 = weight.ToString();
                return;
            }
            else if (ingredient == "15")
            {
                tran.Ingredient15 = weight.ToString();
                return;
            }
            else if (ingredient == "16")
            {
                tran.Ingredient16 = weight.ToString();
                return;
            }
        }
    }
}
