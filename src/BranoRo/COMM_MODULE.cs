namespace BranoRo
{
    /// <summary>
    /// The modules a message passes between, sent as the src and dest bytes of its header. The
    /// values are the base's; nothing on the PC reads them back.
    /// </summary>
    public enum COMM_MODULE : byte
    {
        COMM_MODULE_PC = 0x01,
        COMM_MODULE_BASE = 0x02
    };
}
