using System;
using System.Collections.Generic;
using Domain.Core;

namespace Domain.Profiles
{
    /// <summary>
    /// Per-gateway entry whose Content is the serialized form of Keys, in the format of its
    /// Processing.
    /// </summary>
    [Serializable]
    public class GateProfileData : PersistableEntity
    {
        private List<ParameterValue> keys;

        public virtual GateProfile Profile { get; set; }        
        public virtual Processing Processing { get; set; }
        
        /// <summary>
        /// Throws when Processing is null.
        /// </summary>
        public virtual IParamsFormat ProcessingFormat
        {
            get
            {
                return this.Processing.ParamsFormat;
            }
        }

        /// <summary>
        /// Contents, formatted according to format
        /// Raw values stored in property Keys
        /// </summary>
        public virtual string Content { get; set; }

        /// <summary>
        /// Raw values of fields, defined in formatted contents
        /// This content can be produced from formatted contents using its format
        /// </summary>
        public virtual List<ParameterValue> Keys
        {
            get
            {
                // Parsed once from Content; later changes to Content are not re-read until Keys is
                // set to null.
                if (keys == null)
                {
                    ParseKeys();
                }
                return keys;
            }

            set
            {
                keys = value;
            }
        }

        public virtual GatewayBalance Balance { get; set; }

        private void ParseKeys()
        {
            keys = ProcessingFormat.ReadParamsFrom(Content);
        }

        /// <summary>
        /// Call after editing Keys so Content stays in sync before saving.
        /// </summary>
        public virtual void BuildContent()
        {
            Content = ProcessingFormat.BuildParamsString(Keys);
        }
    }
}
