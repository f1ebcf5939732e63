/*
 * Text report format that adds separator strings, header and footer part lists and an encoding to
 * the base column and name settings. CreateSource returns TextFileDataSource instances that keep a
 * reference back to this format. The encoding is stored only as its web name and resolved again on
 * every read of Encoding. BuildDataRow turns one payment into a line of column values joined by
 * Separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Domain.Payments;
using MultilingualSupport;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class TextDataSourceFormat : DataSourceFormat
    {
        private string encodingName;
        private string separator;
        private string headerSeparator;
        private List<IDataFieldWrapper> headerParts;
        private List<IDataFieldWrapper> footerParts;

        public TextDataSourceFormat()
        {
            separator = "";
            headerSeparator = "";
            FooterSeparator = "";
            // Defaults to the web name of Encoding.Default, the system's default encoding.
            encodingName = Encoding.Default.WebName;
            headerParts = new List<IDataFieldWrapper>();
            footerParts = new List<IDataFieldWrapper>();
        }

        #region Virtual properties

        public virtual string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        public virtual string FooterSeparator { get; set; }

        public virtual string HeaderSeparator
        {
            get { return headerSeparator; }
            set { headerSeparator = value; }
        }

        public virtual string EncodingName
        {
            get { return encodingName; }
            set { encodingName = value; }
        }

        public override string TypeName
        {
            get { return MultilingualManager.Current.GetTranslationFor("Текстовый файл"); }
        }

        /// <summary>
        /// GetEncoding runs on each read and throws ArgumentException if EncodingName is not a
        /// known encoding; the setter stores only WebName.
        /// </summary>
        public virtual Encoding Encoding
        {
            get { return Encoding.GetEncoding(EncodingName); }
            set { EncodingName = value.WebName; }
        }

        /// <summary>
        /// Returns Separator unchanged.
        /// </summary>
        public virtual string TotalSeparatorString
        {
            get { return Separator; }
        }

        public virtual List<IDataFieldWrapper> HeaderParts
        {
            get { return headerParts; }
            set { headerParts = value; }
        }

        /// <summary>
        /// Copies on get and set, like FieldsList in the base class; FooterPartsList below behaves
        /// the same way.
        /// </summary>
        public virtual IList<IDataFieldWrapper> HeaderPartsList
        {
            get { return new List<IDataFieldWrapper>(headerParts); }
            set { headerParts = new List<IDataFieldWrapper>(value); }
        }

        public virtual List<IDataFieldWrapper> FooterParts
        {
            get { return footerParts; }
            set { footerParts = value; }
        }

        public virtual IList<IDataFieldWrapper> FooterPartsList
        {
            get { return new List<IDataFieldWrapper>(footerParts); }
            set { footerParts = new List<IDataFieldWrapper>(value); }
        }

        #endregion

        #region Overrided methods

        public override IDataSource CreateSource(string location, string name)
        {
            // The source receives this format object itself, so later changes to the format affect
            // sources already created.
            return new TextFileDataSource {
                Format = this,
                Location = location,
                Name = name
            };
        }

        #endregion

        #region Virtual methods

        public virtual string BuildDataRow(Payment payment)
        {
            List<string> values = GetValuesFrom(payment);
            StringBuilder builder = new StringBuilder();
            values.ForEach(each => {
                                   builder.Append(each);
                                   builder.Append(Separator);
                               });
            // Cuts the trailing Separator: values 1 and 2 with ; build 1;2; and return 1;2. When
            // Separator is not empty, at least one column is needed, since the length would
            // otherwise be negative.
            return builder.ToString(0, builder.Length - Separator.Length);
        }

        #endregion
    }
}
