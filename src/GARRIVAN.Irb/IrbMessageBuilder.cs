/*
 * Assembles an outbound IrbMessage field by field and stamps it with a sequence number when it is
 * finished. Each builder wraps one mutable IrbMessage whose internal fields the constructors and
 * setters write directly. ToMessage then takes the next value of a static, lock-guarded counter as
 * the sequence ID and returns a copy, so later edits to the builder do not change messages already
 * produced. The counter is shared by all builders, so every ToMessage call on any builder uses up
 * the next ID.
 */
namespace GARRIVAN.Irb
{
    /// <summary>
    /// Build an IRB Message which will be sent over the IRB interface
    /// </summary>
    public class IrbMessageBuilder
    {
        /*********************************************************************/
        /** Private fields                                                  **/
        /*********************************************************************/

        private IrbMessage message = new IrbMessage();
        /// <summary>
        /// Guards the shared sequence counter; it is static so that builders on different threads
        /// all lock on one object.
        /// </summary>
        static object sequenceIdLock = new();

        /*********************************************************************/
        /** Constructors                                                    **/
        /*********************************************************************/

        IrbMessageBuilder(IrbFamily family)
        {
            // Setup for the bootloader path: outbound, broadcast addressing and no IR routing,
            // with the family supplied by the caller.
            this.message._msgDirection = IrbMsgDirection.Outbound;
            this.message._family = family;
            this.message._addressMode = IrbAddressMode.Broadcast;
            this.message._irRouting = IrbInfraredRouting.NonIr;
        }

        /// <summary>
        /// Constructor for an IRB message with the address mode, source id, dest id, and function code.
        /// </summary>
        /// <param name="addrMode">Addressing mode</param>
        /// <param name="src">Source serial number</param>
        /// <param name="dest">Destination serial number</param>
        /// <param name="functionCode">Function code of the message</param>
        public IrbMessageBuilder(IrbAddressMode addrMode,
                            SerialNumber src,
                            SerialNumber dest,
                            IrbFunctionCodeEnum functionCode)
        {
            // Family and IR routing are not set here, so they keep the wrapped message's defaults
            // (family LM).
            this.message._msgDirection = IrbMsgDirection.Outbound;

            this.message._addressMode = addrMode;
            this.message._source = src;
            this.message._destination = dest;
            this.message._functionCode = functionCode;
        }

        /// <summary>
        /// Point-addressed message from the fixed SerialNumber.DALLAVIK source to the given
        /// destination.
        /// </summary>
        public IrbMessageBuilder( uint destSerialNum,
                            IrbFunctionCodeEnum functionCode)
            : this(IrbAddressMode.Point,
                   SerialNumber.DALLAVIK,
                   new SerialNumber(destSerialNum),
                   functionCode)
        {
            
        }
        
        public IrbMessageBuilder(uint srcSerialNumber,
                            uint destSerialNum,
                            IrbFunctionCodeEnum functionCode)
            : this(IrbAddressMode.Point,
                   new SerialNumber(srcSerialNumber),
                   new SerialNumber(destSerialNum),
                   functionCode)

        {
        }
        
        /// <summary>
        /// Same as the four-argument uint constructor below, with SerialNumber.DALLAVIK as the
        /// source.
        /// </summary>
        public IrbMessageBuilder( uint destSerialNum,
                            IrbFunctionCodeEnum functionCode,
                            IrbSFC sfc )
            :this(SerialNumber.DALLAVIK.Id,destSerialNum,functionCode,sfc)
        {
        }
        
        
        public IrbMessageBuilder(   uint srcSerialNum, 
                                    uint destSerialNum,
                                    IrbFunctionCodeEnum functionCode,
                                    IrbSFC sfc)
            : this(srcSerialNum,destSerialNum,functionCode)
        {
            // The sub-function code is kept on the message and also written as the first payload
            // byte; PayloadAsRemoteAdminMessage relies on that byte coming first and drops it.
            this.SubFunctionCode = sfc;
            this.Payload.Add((byte)sfc);
        }

        public string PayloadAsRemoteAdminMessage
        {
            get
            {
                // Example: a payload of [sfc, 0x01, 0xAB] yields "01 AB", and a payload holding
                // only the sfc byte yields an empty string.
                var v = this.Payload.Skip(1).ToArray();
                return BitConverter.ToString(v).Replace("-", " ");
            }
        }

        /// <summary>
        /// Constructor which sets the function code.
        /// </summary>
        /// <param name="functionCode">function code of the message to build</param>
        public IrbMessageBuilder(IrbFunctionCodeEnum functionCode)
            : this (IrbAddressMode.Broadcast, 
                    SerialNumber.DALLAVIK,
                    SerialNumber.Broadcast,
                    functionCode)
        {
        }



        /// <summary>
        /// Creates a bootloader message
        /// </summary>
        /// <returns>message builder, set up for Boot, but needsto be built as such</returns>
        public static IrbMessageBuilder CreateBootLoaderMsg()
        {
            // The bootloader flag makes ToByteArray emit only the header, length, payload and
            // checksum. It also lets the copy made in ToMessage keep up to
            // MaxBootLoaderPayloadLength payload bytes instead of MaxPayloadLength.
            IrbMessageBuilder bootMsgBuild = new IrbMessageBuilder(IrbFamily.LM_QuietDiagnostic);
            bootMsgBuild.message._isBootLoader = true;

            return bootMsgBuild;
        }

        /*********************************************************************/
        /** Public methods                                                  **/
        /*********************************************************************/

        public IrbSFC SubFunctionCode 
        { 
            get => message.SubFunctionCode;
            set => message.SubFunctionCode = value;
        }

        public IrbMsgDirection MsgDirection => message.MsgDirection;


        /*********************************************************************/
        /** Public properties                                               **/
        /*********************************************************************/

        public IrbFamily Family
        {
            set { this.message._family = value; }
        }

        public IrbAddressMode AddressMode
        {
            set { this.message._addressMode = value; }
        }

        public IrbInfraredRouting IrRouting
        {
            set { this.message._irRouting = value; }
        }

        /// <summary>
        /// Last sequence ID handed out; it is static, so all builders share it, and setting it
        /// chooses where GetNextSequenceId continues from.
        /// </summary>
        static byte _incrementingSequenceId = 0;
        public static byte SequenceId
        {
            get { return _incrementingSequenceId; }
            set { _incrementingSequenceId = value; }
        }

        public SerialNumber SourceSerialNo
        {
            get { return this.message._source; }
            set { this.message._source = value; }
        }

        public SerialNumber DestinationSerialNo
        {
            get { return this.message._destination; }
            set { this.message._destination = value; }
        }

        public IrbFunctionCodeEnum FunctionCode
        {
            get { return this.message._functionCode; }
            set { this.message._functionCode = value; }
        }

        public byte PayloadLength
        {
            get { return this.message._payloadLength; }
            // This value is not carried into the built message, because the copy made in ToMessage
            // recomputes the length from the payload count.
            set { this.message._payloadLength = value; }
        }

        public List<byte> Payload
        {
            // Returns the wrapped message's own list, so Add or Clear on it change the builder's
            // payload directly; an overlong payload is only trimmed when ToMessage copies it.
            get { return this.message._payload; }
            set { this.message._payload = value; }
        }

        public static byte GetNextSequenceId()
        {
            lock (sequenceIdLock)
            {
                // IDs cycle through 1 to 255. From 255 the increment wraps to 0, which is replaced
                // by 1, so this method never returns 0.
                ++_incrementingSequenceId;

                if (_incrementingSequenceId == 0)
                {
                    _incrementingSequenceId = 1;
                }

                return _incrementingSequenceId;
            }
        }
        /// <summary>
        /// Creates an IRB Message given the fields of an IrbMessageBuilder
        /// class.
        /// </summary>
        /// <returns>IrbMessage based on the given message builder</returns>
        public IrbMessage ToMessage()
        {
            // The lock keeps the ID assignment and the copy together when threads share one
            // builder, so each copy carries the ID set just before it. Each call uses up a fresh
            // ID.
            lock (message)
            {
                message._sequenceId = GetNextSequenceId();
                // The copy constructor trims the payload to its size limit, logging a warning, and
                // sets the payload length from the trimmed count.
                return new IrbMessage(message);
            }
        }

        public override string ToString()
        {
            // The wrapped message shows the sequence ID from this builder's last ToMessage call,
            // or 0 if none has been made.
            return $"IrbMsgBldr: {message?.ToString()}";
        }
    }
}
