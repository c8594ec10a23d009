// Stands in for the Lync SDK's contact information kinds (line formats in LyncClient.cs).
namespace Microsoft.Lync.Model
{
    public enum ContactInformationType
    {
        DisplayName
    }
}
