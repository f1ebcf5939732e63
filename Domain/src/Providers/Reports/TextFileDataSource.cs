/*
 * Writes payments to a text file as lines of values joined by a separator and reads such a file
 * back as invoices. Format supplies the columns, the encoding and the separator for both
 * directions. OpenOnExistedFile (or OpenOnNewFile) creates Writer. Each Append writes one line
 * through it and counts it, and Close flushes and releases it. GetData reads the file by itself
 * and does not use Writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class TextFileDataSource : DataSource
    {
        /// <summary>
        /// Writer is null until one of the open methods has run, and Append and Close need it.
        /// </summary>
        public StreamWriter Writer { get; set; }
        public TextDataSourceFormat Format { get; set; }
        /// <summary>
        /// Opening does not reset this counter, and only Append increases it.
        /// </summary>
        public int LinesCount { get; set; }

        public override void Append(Payment payment)
        {
            // The row number starting at 1 is put into ProcessingSession before the values are
            // taken, and NumberPaymentField uses it.
            payment.ProcessingSession = (LinesCount + 1).ToString();
            List<string> values = Format.GetValuesFrom(payment);
            StringBuilder builder = new StringBuilder();
            values.ForEach(each => {
                                   builder.Append(each);
                                   builder.Append(Format.Separator);
                               });
            // Each value is followed by the separator, so the last one is cut off: "a" and "b"
            // with ";" build "a;b;" and write "a;b". With no values the length becomes negative
            // and ToString throws.
            Writer.WriteLine(builder.ToString(0, builder.Length - Format.Separator.Length));
            LinesCount++;
        }

        public override List<Invoice> GetData()
        {
            List<Invoice> result = new List<Invoice>();
            // Reading uses the same encoding and separator as writing. Each line becomes one
            // invoice.
            string[] lines = File.ReadAllLines(FullFilename, Format.Encoding);
            foreach (string line in lines)
            {
                Invoice invoice = new Invoice();
                string[] values = line.Split(
                    new[] { Format.Separator },
                    StringSplitOptions.None
                    );
                // Columns are matched to Fields by position. Extra values, empty values and
                // non-requisite columns are skipped.
                for(int i=0; i<Format.Fields.Count && i<values.Length; i++) {
                    string value = values[i];
                    if(value=="") {
                        continue;
                    }
                    IDataFieldWrapper current = Format.Fields[i];
                    RequisitePaymentField field = current.Field as RequisitePaymentField;
                    if(field == null) {
                        continue;
                    }
                    // A named value such as "Account: 42" with NameSeparator ":" splits into
                    // "Account" and " 42" and keeps "42". Parts after the second are dropped. A
                    // value with nothing after the name, or with no separator at all, becomes "",
                    // and it is still added as a requisite.
                    if (current.HasName)
                    {
                        string[] valueParts = value.Split(
                            new[] { current.NameSeparator },
                            StringSplitOptions.RemoveEmptyEntries
                            );
                        if (valueParts.Length == 1)
                        {
                            value = "";
                        }
                        else
                        {
                            value = valueParts[1].Trim();
                        }
                    }
                    // The requisite refers to its field through the Id of the field that the
                    // RequisitePaymentField wraps.
                    invoice.Requisities.Add(new PaymentRequisite {
                        FieldId = field.Field.Id,
                        Value = value
                    });
                }
                // An invoice is added for every line, including blank lines and lines with no
                // matching requisite columns, so the list can hold empty invoices.
                result.Add(invoice);
            }
            return result;
        }

        public override void Close()
        {
            Writer.Close();
        }

        public override void OpenOnExistedFile()
        {
            // append false means every open truncates the file.
            Writer = new StreamWriter(FullFilename, false, Format.Encoding);
        }
    }
}
