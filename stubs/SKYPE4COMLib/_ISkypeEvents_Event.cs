// Stands in for Skype4COM's event interface and its handler types (line formats in Skype.cs).
namespace SKYPE4COMLib
{
    public delegate void _ISkypeEvents_AttachmentStatusEventHandler(TAttachmentStatus Status);

    public delegate void _ISkypeEvents_OnlineStatusEventHandler(User pUser, TOnlineStatus Status);

    public delegate void _ISkypeEvents_CallStatusEventHandler(Call pCall, TCallStatus Status);

    public interface _ISkypeEvents_Event
    {
        event _ISkypeEvents_AttachmentStatusEventHandler AttachmentStatus;

        event _ISkypeEvents_OnlineStatusEventHandler OnlineStatus;

        event _ISkypeEvents_CallStatusEventHandler CallStatus;
    }
}
