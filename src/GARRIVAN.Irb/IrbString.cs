using System.Text;

namespace GARRIVAN.Irb
{
    /// <summary>
    /// Set of string utility functions specialized for the IRB protocol
    /// </summary>
    public static class IrbString
    {        
        /// <summary>
        /// Converts a string into a byte-array given the output size.  If the outputSize is larger
        /// than the maximum size of an IRB message payload, the output is limited to 18 so it fits within
        /// the payload of the IRB message.
        /// </summary>
        /// <param name="text">String to turn into an array</param>
        /// <param name="outputSize">Length of the resulting buffer</param>
        /// <returns>byte array of the given string</returns>
        public static List<byte> ToArray(string text, byte outputSize)
        {
            // Limit the output to the maximum payload length.
            var correctedOutputSize = (byte)((outputSize >= IrbMessage.MaxPayloadLength) ? IrbMessage.MaxPayloadLength : outputSize);
            // The text is trimmed first; characters outside ASCII become '?'.
            byte[] temp = Encoding.ASCII.GetBytes(text.Trim());
            // The result always has exactly correctedOutputSize bytes; short text is padded with
            // zeros and long text is cut.
            List<byte> outputBuffer = new(correctedOutputSize);

            for(int i=0;i<correctedOutputSize;i++)
            {
                if(i<temp.Length)
                {
                    outputBuffer.Add(temp[i]);
                }
                else
                {
                    outputBuffer.Add(0);
                }
            }

            return outputBuffer;
        }

        public static string ToString(IrbMessage msg, byte index)
        {
            StringBuilder sb = new StringBuilder();

            // Stops at 0xFF or at the first control character, such as a zero pad byte, so
            // zero-padded text from ToArray reads back without the padding.
            for(int i=index; i<msg.PayloadLength; i++)
            {
                // Payload copies the list on every read, twice per character here.
                if (0xFF == msg.Payload[i])
                {
                    break;
                }

                char v = Convert.ToChar(msg.Payload[i]);
                if (!char.IsLetterOrDigit(v) && !char.IsPunctuation(v) && !char.IsSymbol(v) && (v != ' '))
                {
                    break;
                }

                sb.Append(v);
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Combines two strings with a padding if both strings are valid.
        /// </summary>
        /// <param name="preString">String to be put in first</param>
        /// <param name="padding">padding inbetween the two strings if both are valid.  If one
        /// is null/empty, the padding is ignored.</param>
        /// <param name="postString">String to be put in last</param>
        /// <returns>string of the two arguments with the appropriate padding or
        /// a single argument if the other is invalid, or an empty string if both
        /// arguments are invalid.</returns>
        public static string Combine(string preString, string padding, string postString)
        {
            {
                if ((preString == null) && (postString == null))
                {
                    return "";
                }
                else if ((preString != null) && (postString == null))
                {
                    return preString;
                }
                else if ((preString == null) && (postString != null))
                {
                    return postString;
                }
                else
                {
                    string result = "";

                    // Empty strings count like null: the padding is added only when both strings
                    // are non-empty.
                    if (preString.Length > 0)
                    {
                        if (postString.Length > 0)
                        {
                            result = $"{preString}{padding}{postString}";
                        }
                        else
                        {
                            result = preString;
                        }
                    }
                    else if (postString.Length > 0)
                    {
                        result = postString;
                    }

                    return result;
                }
            }
        }
    }
}
