/*
 * Base request body: a case-sensitive string-to-string dictionary that subclasses wrap with named
 * properties.
 */
using System.Collections.Generic;

namespace GARRIVAN.RalbeNix
{
    public class Content : Dictionary<string, string>
    {
        
    }
}
