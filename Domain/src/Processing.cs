/*
 * Describes a payment processing gateway by name, gateway class names and currency. It owns a
 * parameter format and bank requisites, and BuildFormatString regenerates their serialized
 * contents. The static ids and EmptyClassName are shared constants for specific processings.
 */
using System;
using Domain.Core;
using Domain.Providers;

namespace Domain
{
    [Serializable]
    public class Processing : PersistableEntity
    {
        public static readonly string EmptyClassName = "fs.core.gateways.EmptyGateway";

        public static int EPortId = 7;
        public static int OsmpId = 3;
        public static int NormenoId = 4;
        public static int Register = 11;

        public Processing()
        {
            BankRequisities = new ProviderBankRequisities();
        }

        public virtual String Name { get; set; }
        public virtual String ClassName { get; set; }
        public virtual String OnlineClassName { get; set; }
        public virtual int BankRequisitiesId { get; set; }        
        public virtual string currency { get; set; }

        private IParamsFormat paramsFormat = null;
        /// <summary>
        /// Lazily creates a default ParamsFormat on first read. Assigning null makes the next read
        /// create a fresh default again.
        /// </summary>
        public virtual IParamsFormat ParamsFormat
        {
            get
            {
                if (paramsFormat == null)
                {
                    paramsFormat = new ParamsFormat();
                }

                return paramsFormat;
            }

            set
            {
                paramsFormat = value;
            }
        }

        public virtual ProviderBankRequisities BankRequisities { get; set; }

        /// <summary>
        /// Refreshes both serialized forms in one call. It relies on BankRequisities being
        /// non-null, which the constructor ensures unless it is later replaced with null.
        /// </summary>
        public virtual void BuildFormatString()
        {
            ParamsFormat.BuildContentsString();
            BankRequisities.BuildRawContents();
        }
    }
}
