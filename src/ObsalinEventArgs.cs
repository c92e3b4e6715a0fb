using System;

namespace Obsalin
{
    /// <summary>A response that matched the browser's filters.</summary>
    public class ObsalinEventArgs : EventArgs
    {
        public RequestPost Request { get; }

        public ObsalinEventArgs(RequestPost request)
        {
            Request = request;
        }
    }
}
