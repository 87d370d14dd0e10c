using Logging;
using System.Text;
using System.Xml.Linq;

namespace GARRIVAN.Irb
{ 
    /// <summary>
    /// Creates an IRB message that is arranged and formatted for IR serial communications.
    /// </summary>
    public class IrbMessage
    {
    #region public fields
        #region constants
        /// <summary>
        /// Largest payload for normal messages; longer payloads are cut to this length when a
        /// message is copied.
        /// </summary>
        public const int MaxPayloadLength = 18;

        /// <summary>
        /// Largest payload for bootloader messages.
        /// </summary>
        public const int MaxBootLoaderPayloadLength = 32;

        /// <summary>
        /// Used for some communication links, (such as SPY telegrams) to show no address of the device
        /// is available.
        /// </summary>
        public static readonly IrbMessage NullMessage = new IrbMessage((IrbFunctionCodeEnum)0xFF);
        #endregion

    #endregion
    #region internal fields
        #region constants
        /// <summary>
        /// Fields are internal so IrbMessageBuilder can fill them in before copying the message.
        /// </summary>
        internal IrbAddressMode     _addressMode;
        internal IrbInfraredRouting _irRouting;
        internal byte               _sequenceId;
        internal IrbMsgDirection    _msgDirection;
        internal bool               _isBootLoader;
        internal IrbFamily          _family = IrbFamily.LM;
        internal SerialNumber       _source = SerialNumber.None;
        internal SerialNumber       _destination = SerialNumber.None;
        internal IrbFunctionCodeEnum _functionCode = IrbFunctionCodeEnum.Undefined;
        /// <summary>
        /// 0xFF marks the length as not set; ToByteArray then uses the payload count instead.
        /// </summary>
        internal byte               _payloadLength = 0xFF;
        internal List<byte>         _payload = new List<byte>(MaxPayloadLength);
        #endregion
    #endregion
    #region public methods
        #region constructor
        /// <summary>
        /// Used only by the builder, so the length stays at 0xFF until a payload is set.
        /// </summary>
        internal IrbMessage()
        {
        }

        /// <summary>
        /// Constructor taking a function code as an argument.
        /// </summary>
        /// <param name="functionCode">function code of the message</param>
        public IrbMessage(IrbFunctionCodeEnum functionCode)
        {
            this._functionCode = functionCode;
            // A message built from a function code starts with an empty payload of length 0.
            this._payloadLength = 0;
            this.SubFunctionCode = IrbSFC.Undefined;
        }

        /// <summary>
        /// Constructor taking an IrbMessage as input
        /// </summary>
        /// <param name="msg">IrbMessage to copy</param>
        public IrbMessage(IrbMessage msg)
        {
            this._addressMode = msg._addressMode;
            this._destination = msg.DestinationSerialNo;
            this._family = msg._family;
            this._functionCode = msg._functionCode;
            this._irRouting = msg._irRouting;
            this._msgDirection = msg.MsgDirection;
            this._sequenceId = msg._sequenceId;
            this._source = msg.SourceSerialNo;
            this._isBootLoader = msg._isBootLoader;
            this.SubFunctionCode = msg.SubFunctionCode;

            // Goes through InitPayload so the copy is cut to the payload limit, and its length is
            // recomputed from the copied bytes.
            this.InitPayload(msg._payload);
        }

        /// <summary>
        /// Creates an IRB message from a byte array containing the information.
        /// </summary>
        /// <param name="buffer">IRB bytes to convert back into an IRB Message</param>
        public IrbMessage(List<byte> buffer)
        {
            // The header byte holds the family in bits 7-5, the address mode in bits 4-3 and the
            // routing in bits 2-1, the reverse of Header.
            _family             = (IrbFamily)            (byte)(buffer[0] >> 5);
            _addressMode        = (IrbAddressMode)       (byte)(buffer[0] >> 3 & 0x3);
            _irRouting          = (IrbInfraredRouting)   (byte)(buffer[0] >> 1 & 0x3);

            // A LM_Quiet family marks a bootloader frame: header, length, payload, with no
            // sequence id, addresses or function code.
            if (IrbFamily.LM_Quiet == _family)
            {
                this._payloadLength = buffer[1];
                this._payload.AddRange(buffer.GetRange(2, this._payloadLength));
                this._isBootLoader = true;
            }
            else
            {
                _sequenceId = buffer[1];
                // Normal layout: header, sequence id, 4-byte source, 4-byte destination, function
                // code, length, then the payload at index 12.
                _source = new SerialNumber(buffer.GetRange(2, 4));
                _destination = new SerialNumber(buffer.GetRange(6, 4));
                _functionCode = (IrbFunctionCodeEnum)buffer[10];
                _payloadLength = buffer[11];
                // GetRange throws if the buffer holds fewer payload bytes than the length byte
                // claims.
                _payload.AddRange(buffer.GetRange(12, this._payloadLength));

                if((IrbFunctionCodeEnum.SystemSet == this._functionCode ||
                    IrbFunctionCodeEnum.SystemGet == this._functionCode) &&
                    this._payloadLength > 0)
                {
                    // For SystemSet and SystemGet the first payload byte is the sub-function code.
                    this.SubFunctionCode = (IrbSFC)this._payload[0];
                }

                this._isBootLoader = false;
            }
        }

        /// <summary>
        /// Initializes the payload of the message
        /// </summary>
        /// <param name="buffer">Buffer of payload bytes</param>
        void InitPayload(List<byte> buffer)
        {
            // _isBootLoader must be set before this call, because it chooses which payload limit
            // applies.
            if((this._isBootLoader) && (buffer.Count > MaxBootLoaderPayloadLength))
            {
                Logger.Log(LogType.Warning, "IrbMessage.InitPayload bootloader payload too large: " + buffer.Count, null, "InitPayload");
                this._payload = new List<byte>(MaxBootLoaderPayloadLength);
                this._payload.AddRange(buffer.GetRange(0, MaxBootLoaderPayloadLength));
            }
            else if((!this._isBootLoader) && (buffer.Count > MaxPayloadLength))
            {
                Logger.Log(LogType.Warning, "IrbMessage.InitPayload msg payload too large: " + buffer.Count, null, "InitPayload");
                this._payload = new List<byte>(MaxPayloadLength);
                this._payload.AddRange(buffer.GetRange(0, MaxPayloadLength));
            }
            else
            {
                this._payload = new List<byte>(buffer);
            }
            // The length always matches the stored payload after this, so the 0xFF "not set"
            // marker is cleared.
            this._payloadLength = (byte)this._payload.Count;
        }
        #endregion       

        #region properties
        /// <summary>
        /// Returns true if the message has no defined function code.
        /// </summary>
        public bool IsNull
        {
            get { return (IrbFunctionCodeEnum.Undefined == this._functionCode); }
        }
        #endregion

        #region IrbMessage methods
        /// <summary>
        /// The information hiding class of the message
        /// </summary>
        public IrbFamily Family
        {
            get { return this._family; }
        }

        /// <summary>
        /// The address mode of the message
        /// </summary>
        public IrbAddressMode AddressMode
        {
            get { return this._addressMode; }
        }

        /// <summary>
        /// The sequence ID of the message
        /// </summary>
        public byte SequenceId
        {
            get { return this._sequenceId; }
        }

        /// <summary>
        /// The source serial number of the message.
        /// </summary>
        public SerialNumber SourceSerialNo
        {
            // Returns a new SerialNumber so callers cannot change this message's address.
            get { return new SerialNumber(this._source.Id); }
        }
        
        /// <summary>
        /// The destination serial number of the message.
        /// </summary>
        public SerialNumber DestinationSerialNo
        {
            get { return new SerialNumber(this._destination.Id); }
        }
        
        /// <summary>
        /// The function code of the message.
        /// </summary>
        public IrbFunctionCodeEnum FunctionCode
        {
            get { return this._functionCode; }
        }

        /// <summary>
        /// The payload length of the message.
        /// </summary>
        public byte PayloadLength
        {
            get { return this._payloadLength; }
        }

        /// <summary>
        /// The payload of the message.
        /// </summary>
        public List<byte> Payload
        {
            // Returns a copy; changing the returned list does not change the message, and each
            // read allocates a new list.
            get { return new List<byte>(this._payload); }
        }

        /// <summary>
        /// gets whether the message is a bootloader message of not
        /// </summary>
        public bool IsBootLoader
        {
            get { return this._isBootLoader; }
        }

        /// <summary>
        /// Represents the direction of the message
        /// </summary>
        public IrbMsgDirection MsgDirection
        {
            get { return this._msgDirection; }
        }
        
        /// <summary>
        /// Generates the convenient IRB header given the family type, the
        /// address mode, and the routing.
        /// </summary>
        public byte Header
        {
            get 
            {
                // Bit 0 is always zero; the layout matches what the buffer constructor decodes.
                return  (byte)((byte)this._family << 5 | 
                               (byte)this._addressMode << 3 |
                               (byte)this._irRouting << 1);
            }
        }

        /// <summary>
        /// Returns a byte representation of the IRB Message.
        /// </summary>
        /// <returns>Byte buffer representation of the Irb Message</returns>
        public byte[] ToByteArray()
        {
            // The preamble is added after the checksum is worked out, so it is not included in it.
            List<byte> message = 
            [
                0xAA, 
                0xAA,                   // two byte leading preamble
            ];

            /* pack the header */
            List<byte> buffer =
            [
                Header
            ];

            // Bootloader frames carry only the header, the length and the payload.
            if (!this.IsBootLoader)
            {
                buffer.Add(SequenceId); // Add the incrementing sequence ID
                buffer.AddRange(SourceSerialNo.ToArray());
                buffer.AddRange(DestinationSerialNo.ToArray());
                buffer.Add((byte)FunctionCode);
            }

            /* add the length of the payload and the verified payload bytes */
            var length = ((byte)255 == PayloadLength) ? (byte)Payload.Count : PayloadLength;
            buffer.Add(length);
            if (length > 0)
            {
                // Only length bytes should follow the length byte; the whole payload is written,
                // so a set PayloadLength that differs from the payload count makes a frame whose
                // length byte does not match.
                buffer.AddRange(Payload.ToArray());
            }

            /* Checksum is calculated on the buffer */
            var checksum = IrbMessage.Checksum(buffer.ToArray());
            
            /* add the checksum to the buffer */
            buffer.Add(checksum);

            message.AddRange(buffer);

            return message.ToArray();
        }
        #endregion
    #endregion
    #region internal methods
        /// <summary>
        /// static method which turns a given buffer into a hexadecimal string representation
        /// </summary>
        /// <param name="buffer">buffer to get a string representation for</param>
        /// <returns>string of the given buffer</returns>
        internal static string BufferToString(List<byte> buffer)
        {
            StringBuilder sb = new StringBuilder(16);

            for(int i=0; i< buffer.Count; i++)
            {
                sb.AppendFormat("{0:X2}", buffer[i]);
                if((i+1)<buffer.Count)
                {
                    sb.Append(" ");
                }
            }

            return sb.ToString();
        }        
        /// <summary>
        /// Returns the string representation of the IrbMessage
        /// </summary>
        /// <returns>string representation of the IrbMessage</returns>
        public override string ToString()
        {
            string sb;

            if(IsBootLoader)
            {
                if(IrbMsgDirection.Inbound == this._msgDirection)
                {
                    sb = String.Format("Fam={0} PL={1}", this._family, this._payloadLength);

                    if(this._payloadLength > 0)
                    {
                        sb += " [" + IrbMessage.BufferToString(this._payload) + "]";
                    }
                    return sb;
                }
                else
                {
                    sb = String.Format("Fam={0} PL={1}", this._family, this._payloadLength);

                    if(this._payloadLength > 0)
                    {
                        StringBuilder buffer = new StringBuilder(16);

                        for (int i = 0; i < this._payload.Count; i++)
                        {
                            buffer.AppendFormat("{0:X2}", this._payload[i]);
                            if ((i + 1) < this._payload.Count)
                            {
                                buffer.Append(" ");
                            }
                        }
                        return sb + " [" + buffer + "]";
                    }
                    return sb;
                }
            }

            // Compared by reference; a separate message with function code 0xFF is still printed
            // in full.
            if (this == IrbMessage.NullMessage)
            {
                return "Null Message";
            }

            if (IrbMsgDirection.Inbound == this._msgDirection)
            {
                // short version
                sb = String.Format("Fam={0} AM={1} IR={2} SQ={3:D3} {4}->{5} FC={6} PL={7:D2}",
                    this._family, this._addressMode, this._irRouting, this._sequenceId,
                    this._source, this._destination,
                    this._functionCode.ToString(),
                    this._payloadLength);

                if(this._payloadLength > 0)
                {
                    return sb + " [" + IrbMessage.BufferToString(this._payload) + "]";
                }
            }
            else
            {
                // short version
                sb = String.Format("Fam={0} AM={1} IR={2} SQ={3:D3} {4}->{5} FC={6} PL={7:D2}",
                    this._family, this._addressMode, this._irRouting, this._sequenceId,
                    this._source, this._destination,
                    this._functionCode.ToString(),
                    this._payloadLength);

                if (this._payloadLength > 0)
                {
                    StringBuilder buffer = new StringBuilder(16);
                    for(int i=0; i< this._payload.Count; i++)
                    {
                        buffer.AppendFormat("{0:X2}", this._payload[i]);
                        if((i+1)<this._payload.Count)
                        {
                            buffer.Append(" ");
                        }
                    }

                    return sb + " [" + buffer + "]";
                }
            }

            return sb;
        }
        #endregion
    #region Public IrbMessage methods
        /// <summary>
        /// Get the message as an XML record
        /// </summary>
        /// <param name="nIndex">Index of the record</param>
        /// <returns>Xml record of the given index</returns>
        public string ToXML(int nIndex)
        {
            // The element and attribute names are read by the traffic monitor, so renaming them
            // changes the record format.
            XElement r = new XElement("SPYrecord",
                /* Record index */
                new XAttribute("Index", nIndex),                
                
                // Irb Family
                new XElement("FamilyType", (int)(byte)Family),          
                new XElement("SequenceID", SequenceId),
            
                // Addressing mode
                new XElement("AddressingMode", (int)(byte)AddressMode),
                new XElement("AddressingModeDesciption", AddressMode),
            
                // Infrared port direction
                new XElement("IrDirection", (int)(byte)MsgDirection),
                new XElement("IrDirectionDescription", MsgDirection),


                // Source address
                new XElement("SourceMAC_int", SourceSerialNo.Address),
                new XElement("SourceMAC_HEX", CreatePeriodSeparatedString(SourceSerialNo.Address.ToString("X"))),

                // Destination address
                new XElement("DestMAC_int", DestinationSerialNo.Address),
                new XElement("DestMAC_HEX", CreatePeriodSeparatedString(DestinationSerialNo.Address.ToString("X"))),   

                // Functioncode
                new XElement("FunctionCode_int", (int)(byte)FunctionCode),
                new XElement("FunctionCode_HEX", FunctionCode.ToString("X")),

                new XElement("FunctionCodeDescription", FunctionCode),
            
                // Length
                new XElement("Length", PayloadLength),

                // Payload
                new XElement("Payload_int", ConvertPayloadToIntString(Payload.ToArray())),
                new XElement("Payload_HEX", ConvertPayloadToHEXstring(Payload.ToArray()))); 
                
            return r.ToString();
        }

        /// <summary>
        /// Static method to determine whether the message received is the response that acks
        /// the previously sent message.
        /// </summary>
        /// <param name="msgToSend">Message that has been shipped out.</param>
        /// <param name="irbMessage">Message received.</param>
        /// <returns>true, if the message received validates the ack to the sent message.</returns>
        public static bool SendWaitForAckCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            // A reply swaps the addresses: its source is our destination and its destination is
            // our source, and the sequence id must match.
            if((irbMessage.SequenceId == msgToSend.SequenceId) &&
                (irbMessage.SourceSerialNo == msgToSend.DestinationSerialNo) &&
                (irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Static method to determine whether the message receivedis the reponse that answers
        /// the previously sent message's request.
        /// </summary>
        /// <param name="msgToSend">Message that has been shipped out.</param>
        /// <param name="irbMessage">Message received.</param>
        /// <returns>true, if the message received validates the response to the sent message.</returns>
        public static bool SendRequestCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            // A bootloader reply has no sequence id or addresses; any inbound bootloader frame
            // that is not an echo of the request counts.
            if(msgToSend.IsBootLoader)
            {
                // 0x55 or '.' query to address client doesn't match
                if( irbMessage.IsBootLoader &&
                    IrbMsgDirection.Inbound == irbMessage.MsgDirection &&
                    irbMessage.Payload.Count < MaxBootLoaderPayloadLength &&
                    (!irbMessage.Payload.SequenceEqual(msgToSend.Payload)))
                {
                    return true;
                }
            }

            // Bootloader requests that fail the check above still fall through to the normal
            // address checks.
            if ((irbMessage.SequenceId == msgToSend.SequenceId) &&
            (irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo) &&
            (irbMessage.SourceSerialNo == msgToSend.DestinationSerialNo) &&
            msgToSend.FunctionCode.IsResponseCodeValid(irbMessage.FunctionCode))
            {
                return true;
            }
            else if ((msgToSend.AddressMode == IrbAddressMode.Multicast) &&
            (irbMessage.SequenceId == msgToSend.SequenceId) &&
            (irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo))
            {
                // Multicast responses do not return their serial number as the receipt
                // does not reply back.
                return true;
            }
            else if((irbMessage.SequenceId == msgToSend.SequenceId) &&
                    (irbMessage.SourceSerialNo != msgToSend.SourceSerialNo) &&
                    (msgToSend.FunctionCode == IrbFunctionCodeEnum.ShortAddress))
            {
                // Short Address request is responded to everyone.
                return true;
            }

            return false;
        }

        public static bool SendBootloaderUnlockequestCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            if (msgToSend.IsBootLoader)
            {
                if (irbMessage.IsBootLoader &&
                    IrbMsgDirection.Inbound == irbMessage.MsgDirection &&
                    irbMessage.Payload.Count < MaxBootLoaderPayloadLength &&
                    (!irbMessage.Payload.SequenceEqual(msgToSend.Payload)))
                {
                    // The whole payload must decode to exactly "UNLOCKED!"; trailing bytes or
                    // padding make it fail.
                    string temp = Encoding.ASCII.GetString(irbMessage.Payload.ToArray());
                    return (temp.CompareTo("UNLOCKED!") == 0);
                }
            }

            return false;
        }

        public static bool SendBootloaderAddressRequestCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            if (msgToSend.IsBootLoader)
            {
                if (irbMessage.IsBootLoader &&
                    IrbMsgDirection.Inbound == irbMessage.MsgDirection &&
                    irbMessage.Payload.Count < MaxBootLoaderPayloadLength &&
                    (!irbMessage.Payload.SequenceEqual(msgToSend.Payload)) && 
                    0x0D == irbMessage.Payload.FirstOrDefault())
                {
                    return true;
                }
            }

            return false;
        }

        public static bool SendBootloaderHeaderInfoRequestCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            if (msgToSend.IsBootLoader)
            {
                if (irbMessage.IsBootLoader &&
                    IrbMsgDirection.Inbound == irbMessage.MsgDirection &&
                    26 == irbMessage.Payload.Count &&
                    (!irbMessage.Payload.SequenceEqual(msgToSend.Payload)) && 
                    0x54 == irbMessage.Payload.FirstOrDefault())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Certain messages can receive multiple responses if the message is routed to more
        /// than one device.
        /// </summary>
        /// <param name="msgToSend"></param>
        /// <param name="irbMessage"></param>
        /// <returns></returns>
        public static bool SendRequestMultipleCheck(IrbMessage msgToSend, IrbMessage irbMessage)
        {
            if (msgToSend.IsBootLoader)
            {
                return  irbMessage.IsBootLoader && 
                        (IrbMsgDirection.Inbound == irbMessage.MsgDirection) && 
                        ((irbMessage.PayloadLength != msgToSend.PayloadLength) ||
                         (irbMessage.Payload.Except(msgToSend.Payload).Count() != 0));
            }

            if(msgToSend.FunctionCode == IrbFunctionCodeEnum.MacReport)
            {
                // MacReport replies are matched by destination and function code only, with no
                // sequence id, since many devices may answer.
                return (irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo) &&
                       (irbMessage.FunctionCode == IrbFunctionCodeEnum.MacResponse);
            }
            else if(msgToSend.FunctionCode == IrbFunctionCodeEnum.LoadAckQuery)
            {
                return ((irbMessage.FunctionCode == IrbFunctionCodeEnum.LoadAck) ||
                        (irbMessage.FunctionCode == IrbFunctionCodeEnum.CCTAck)) &&
                       (irbMessage.SourceSerialNo == msgToSend.DestinationSerialNo);
            }
            else
            {
                //Send a broadcast to multiple devices on Address Group
                if (irbMessage.SequenceId == msgToSend.SequenceId && irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo)
                {
                    return true;
                }

                // send to multiple devices on a group, broadcast, or multicast
                return ((irbMessage.DestinationSerialNo == msgToSend.SourceSerialNo) &&
                        (irbMessage.FunctionCode == msgToSend.FunctionCode));
            }
        }

        /// <summary>
        /// Static method which determines if the given file is an APT_ArbRequest IRB message.
        /// </summary>
        /// <param name="irbMessage">Irb Message to check if it's an APT_ArbRequest</param>
        /// <returns>true, if the message is an APT_ArbRequest.</returns>
        public static bool ArbRequestCheck(IrbMessage irbMessage)
        {
            return IrbFunctionCodeEnum.ArbRequest == irbMessage.FunctionCode;
        }

        /// <summary>
        /// Determines if the given message is quiet or not.
        /// </summary>
        /// <param name="irbMessage">Message to test whether it's quiet or not</param>
        /// <returns>True, if the message is quiet</returns>
        public static bool IsQuietCheck(IrbMessage irbMessage)
        {
            // Any inbound message except the null message counts as quiet; the payload and
            // function code are not checked.
            if ((irbMessage != IrbMessage.NullMessage) &&
                (IrbMsgDirection.Inbound == irbMessage.MsgDirection))
            {
                return true;
            }

            return false;
        }

        /******************************************************************************/
        /**                         Payload methods                                  **/
        /******************************************************************************/

        /// <summary>
        /// return payload formatted as string
        /// </summary>
        /// <returns></returns>
        private string ConvertPayloadToIntString(byte[] payload)
        {            
            StringBuilder sb = new StringBuilder();
            for (int i= 0; i<payload.Length; i++)
            {
                sb.Append(payload[i].ToString());
                // Every value is followed by a space, so a non-empty result ends with a trailing
                // space.
                sb.Append(" ");
            }

            return sb.ToString();
        }

        private string ConvertPayloadToHEXstring(byte[] payload)         
        {
            return BitConverter.ToString(payload).Replace("-", " ");
        }
        #endregion

        /******************************************************************************/
        /**                       device address  methods                            **/
        /******************************************************************************/
        private string CreatePeriodSeparatedString(string strHexAddress)
        {           
            string hexDevAddress = "";

            int strlen = strHexAddress.Length;
            for (int i = 0; i < strlen; i++)
            {
                hexDevAddress += strHexAddress[i];
                // A dot goes after every second hex digit from the left; "A1B2C3" gives
                // "A1.B2.C3". An odd-length string groups from the left, so "1A2B3" gives
                // "1A.2B.3".
                if ((i < (strlen - 1)) && ((i % 2) == 1))
                {
                    hexDevAddress += ".";
                }
            }

            return hexDevAddress;
        }

        /// <summary>
        /// Calculates the checksum of a data buffer.
        /// </summary>
        /// <param name="buffer">data buffer</param>
        /// <returns>checksum calculated on the given buffer</returns>
        public static byte Checksum(byte[] buffer)
        {
            byte checksum = 0;

            // XOR of all bytes; an empty buffer gives 0, and a buffer that ends with its own
            // checksum XORs to 0.
            foreach(byte value in buffer)
            {
                checksum ^= value;
            }

            return checksum;
        }
        
        /// <summary>
        /// Gets the type of routing for the message.
        /// </summary>
        public IrbInfraredRouting IrRouting
        {
            get { return _irRouting; }
        }

        /// <summary>
        /// Converts a boolean into a byte-sized value.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte Bool2Byte(bool b)
        {
            return (byte)(b == true ? 1 : 0);
        }

        public IrbSFC SubFunctionCode { get; set; }
    }
}
