/*
 * Contract for branch-specific parsing of firmware list replies and for choosing a file path from
 * the branch path and a version.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRIVAN.RalbeNix
{
    internal interface IBranchBehavior
    {
        List<SingleFirmwareResponse<List<string>>> ParseLatestFirmwareResponse(string json);
        string GetFileURL(string fileURL, string firmwareVersion);
    }
}
