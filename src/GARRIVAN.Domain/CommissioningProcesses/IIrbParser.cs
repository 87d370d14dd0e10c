using System;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Internal contract. Each parser checks an Irb message and returns false when the message isn't
/// one it handles.
/// </summary>
interface IIrbParser
{
    /// <summary>
    /// Parse the irb message and perform the appropriate action
    /// </summary>
    /// <param name="message">The irb message to parse</param>
    /// <param name="progress">the progress reporter</param>
    /// <returns>true if the message was parsed, else false</returns>
    bool Parse(IrbMessage message, IProgress<string> progress);
}
