namespace GARRIVAN.Irb
{
    public static class FunctionCodeExtensions
    {
        /// <summary>
        /// Returns true when a reply with responseFunctionCode may answer a request sent with
        /// functionCode.
        /// </summary>
        public static bool IsResponseCodeValid(this IrbFunctionCodeEnum functionCode, IrbFunctionCodeEnum responseFunctionCode)
        {
            if(functionCode == responseFunctionCode)
            {
                return true;
            }

            // Special cases where the request function code does not match the response function code
            if (functionCode == IrbFunctionCodeEnum.ShadeCountRequest && responseFunctionCode == IrbFunctionCodeEnum.ShadeCount)
            {
                return true;
            }

            return false;
        }
    }
}
