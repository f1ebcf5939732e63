/*
 * Translates the user-visible texts of each description held by the default DescriptionsManager,
 * in place, through the current multilingual manager; ProcessDescriptions feeds every description
 * to Process, which rewrites display and empty-value names, plus submit messages for commands and
 * truth strings for booleans, each via Get.
 */
using MultilingualSupport;
using NMagritte.Descriptions;

namespace Normeno.PriroNia.MonitoringClientControls
{
	public class Translator
	{
		public static void ProcessDescriptions()
		{
            
            DescriptionsManager.Default.Descriptions.ForEach(Process);
		}

        public static void Process(IDescription description)
        {
            // The original text is overwritten, so running Process twice looks up already
            // translated text.
            description.DisplayName = Get(description.DisplayName);
            description.EmptyValueName = Get(description.EmptyValueName);
            if (description is ICommandDescription)
            {
                ((ICommandDescription)description).SubmitMessage = Get(((ICommandDescription)description).SubmitMessage);
            }

            if (description is IBoolDescription)
            {
                ((IBoolDescription)description).TruthDisplayString = Get(((IBoolDescription)description).TruthDisplayString);
            }
        }

		public static string Get(string aString)
		{
            return MultilingualManager.Current.GetTranslationFor(aString);
		}
	}
}
