/*
 * Site update request: a list of CloudUpdate entries, each naming an operation, an element and a
 * value as strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GARRIVAN.RalbeNix
{
    public class SiteUpdateContent
    {
        public List<CloudUpdate> updates { get; set; }

        public SiteUpdateContent()
        {
            updates = new List<CloudUpdate>();
        }

        public SiteUpdateContent(List<CloudUpdate> updates)
        {
            // Keeps the caller's list object itself, so later changes to that list show up here.
            this.updates = updates;
        }
    }

    public class CloudUpdate
    {
        public string operation { get; set; }

        public string element { get; set; }
        public string value { get; set; }
    }

    public class UpdateValue
    {
        public int index { get; set; }

        public string value { get; set; }
    }
}
