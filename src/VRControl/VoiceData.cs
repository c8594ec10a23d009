/*
 * Parses a string holding a value and a rank into two fields, and can swap the value for a
 * phone-book entry.
 */
namespace VelvoNix.VRControl
{
	public class VoiceData
	{
		public string VoiceValue;
		public double VoiceRank;

        public VoiceData(string value, bool runMapping)
		{
            this.VoiceValue = string.Empty;
            this.VoiceRank = -1;
            // The separator is the whole literal "[!*@]", not a character set. For example,
            // "call_ann[!*@]0.7" gives "ann" and 0.7, while any other part count keeps "" and -1.
            string[] splitValue = value.Split(new string[]{"[!*@]"}, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitValue.Length.Equals(2))
            {
                this.VoiceValue = splitValue[0].Replace("call_", string.Empty);
                if (runMapping)
                {
                    string name = splitValue[0].Replace("_", " ");
					int findIndex = BranoRo.ConstVariable.VRNameList.IndexOf(name);
					if (findIndex > -1)
					{
						this.VoiceValue = BranoRo.ConstVariable.PhoneBookList[findIndex];
                    }
                }
                // A failed parse sets VoiceRank to 0, not -1.
                double.TryParse(splitValue[1], out this.VoiceRank);
            }
		}
	}
}
