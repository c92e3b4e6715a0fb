namespace Obsalin
{
    /// <summary>One of the account's lists on the suite's server, with how many leads it holds.</summary>
    public class ListCategory
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int ToolCount { get; set; }
    }
}
