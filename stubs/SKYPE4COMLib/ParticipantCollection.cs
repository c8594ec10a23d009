// Stands in for Skype4COM's participant collection (line formats in Skype.cs): the further
// participants of a conference, of which these calls have none.
namespace SKYPE4COMLib
{
    public class ParticipantCollection
    {
        public int Count
        {
            get { return 0; }
        }
    }
}
