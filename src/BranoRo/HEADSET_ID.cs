namespace BranoRo
{
    /// <summary>
    /// A headset number as the base sends it (0 none, 1 and 2 a headset, 3 both). Not an enum:
    /// it is cast from a message's byte and then passed on, compared and shown as that byte.
    /// </summary>
    public struct HEADSET_ID
    {
        private readonly byte m_value;

        private HEADSET_ID(byte value)
        {
            m_value = value;
        }

        public static explicit operator HEADSET_ID(byte value)
        {
            return new HEADSET_ID(value);
        }

        public static implicit operator byte(HEADSET_ID id)
        {
            return id.m_value;
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
