/*
 * Declares VR_TYPE, whose five members take implicit values 0 through 4.
 */
namespace VelvoNix.VRControl
{
    public enum VR_TYPE : int
    {
        IncomingCommand, PhoneBookTypeCommand, PhoneBook, ItemChoiceCommand, Idle
    }
}
