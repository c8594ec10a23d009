// Stands in for the Lync SDK's client capability flags (line formats in LyncClient.cs); a usable
// client never reports -1.
using System;

namespace Microsoft.Lync.Model
{
    [Flags]
    public enum LyncClientCapabilities
    {
    }
}
