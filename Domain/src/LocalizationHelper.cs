using System;
using System.Windows.Forms;
using MultilingualSupport;

namespace Domain
{
    public class LocalizationHelper
    {
        public static string LocalizeString(string sourceString)
        {
            if (sourceString == null) return null;
            // Text with no '@' is returned unchanged; null stays null.
            if (!sourceString.Contains("@")) return sourceString;

            string newStr = sourceString;   
            string[] sourceArray = sourceString.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < sourceArray.Length; i++)
            {
                string str = sourceArray[i];
                int posSpace = str.IndexOf(" ");
                // A part with no space or nothing after it ends the search: the whole source
                // string is returned if it is the first part, else the first part's text.
                if (posSpace == -1) break;
                string locStr = str.Substring(posSpace + 1, str.Length - posSpace - 1);
                if (locStr.Length == 0) break;
                if (i == 0) newStr = locStr;
                string tag = str.Substring(0, posSpace);
                // The part tagged with the program's language wins; the first part is the fallback.
                if (string.Equals(tag, MultilingualManager.Current.Language, StringComparison.OrdinalIgnoreCase))
                {
                    newStr = locStr;
                    break;
                }
            }
            return newStr;
        }
    }
}
