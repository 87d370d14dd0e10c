/*
 * Event data that carries the numeric status code of a cloud response.
 */
using System;

namespace GARRIVAN.RalbeNix
{
   

    public class CloudResponseEventArgs : EventArgs
    {
        public int StatusCode { get; set; }

        public CloudResponseEventArgs(int status)
        {
            this.StatusCode = status;
        }
    }


}
