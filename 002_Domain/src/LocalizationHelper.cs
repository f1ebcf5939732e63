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
                // If the first part has no space or nothing after it, the whole source string is
                // returned.
                if (posSpace == -1) break;
                string locStr = str.Substring(posSpace + 1, str.Length - posSpace - 1);
                if (locStr.Length == 0) break;
                newStr = locStr;
                break;
            }
            return newStr;
        }
    }
}
