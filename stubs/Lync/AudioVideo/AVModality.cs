// Stands in for the Lync SDK's audio-video modality (line formats in LyncClient.cs): the call itself.
namespace Microsoft.Lync.Model.Conversation.AudioVideo
{
    public class AVModality : Modality
    {
        internal AVModality(Conversation conversation)
            : base(conversation)
        {
        }
    }
}
