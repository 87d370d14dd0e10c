namespace GARRIVAN.Irb
{
    /// <summary>
    /// A device's 32-bit IRB address, sent as four bytes with the high byte first (as IrbArray).
    /// </summary>
    public class SerialNumber
    {
        public static readonly SerialNumber None = new SerialNumber(0u);
        public static readonly SerialNumber Broadcast = new SerialNumber(0xFFFFFFFFu);
        /// <summary>
        /// The address this program sends from.
        /// </summary>
        public static readonly SerialNumber DALLAVIK = new SerialNumber(0xFFFF1111u);

        public SerialNumber(uint id)
        {
            Id = id;
        }

        public SerialNumber(List<byte> buffer)
        {
            Id = IrbArray.BytesToUInt(buffer.ToArray(), 0, 4);
        }

        public uint Id { get; }

        public uint Address => Id;

        public List<byte> ToArray() => IrbArray.ToBytes(Id, 4).ToList();

        public int ToInt() => (int)Id;

        public static bool operator ==(SerialNumber a, SerialNumber b) => a?.Id == b?.Id;

        public static bool operator !=(SerialNumber a, SerialNumber b) => !(a == b);

        public override bool Equals(object obj) => obj is SerialNumber other && other.Id == Id;

        public override int GetHashCode() => Id.GetHashCode();

        public override string ToString() => Id.ToString("X8");
    }
}
