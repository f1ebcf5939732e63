namespace Normeno.PriroNia.MonitoringClientControls.Properties
{
    /// <summary>
    /// The images and texts of Resources.resx. Public, because MonitoringClientReds reads them too.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Normeno.PriroNia.MonitoringClientControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap Go
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Go", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap AccountantAddition
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AccountantAddition", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap SubdealerEdit
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SubdealerEdit", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ButtonUp
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ButtonUp", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ButtonDown
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ButtonDown", resourceCulture);
            }
        }

        /// <summary>
        /// "Терминалы не выбраны".
        /// </summary>
        public static string EmptyTerminalFilterText
        {
            get
            {
                return ResourceManager.GetString("EmptyTerminalFilterText", resourceCulture);
            }
        }

        /// <summary>
        /// "Все терминалы".
        /// </summary>
        public static string AllTerminalFilterText
        {
            get
            {
                return ResourceManager.GetString("AllTerminalFilterText", resourceCulture);
            }
        }

        /// <summary>
        /// "Операторы не выбраны".
        /// </summary>
        public static string EmptyOperatorFilterText
        {
            get
            {
                return ResourceManager.GetString("EmptyOperatorFilterText", resourceCulture);
            }
        }

        /// <summary>
        /// "Нет прав на просмотр учётных записей".
        /// </summary>
        public static string AccountAccessGagText
        {
            get
            {
                return ResourceManager.GetString("AccountAccessGagText", resourceCulture);
            }
        }

        /// <summary>
        /// "Нет прав на просмотр агентов".
        /// </summary>
        public static string SubdealerAccessGagText
        {
            get
            {
                return ResourceManager.GetString("SubdealerAccessGagText", resourceCulture);
            }
        }
    }
}
