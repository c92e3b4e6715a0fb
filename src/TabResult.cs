using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>A set of results to show on the results tab under its own title.</summary>
    public class TabResult
    {
        public string Title { get; set; }
        public List<Lead> Datas { get; set; } = new List<Lead>();
    }
}
