namespace Obsalin
{
    /// <summary>The signed-in account the host menu opens the tool for.</summary>
    public class Account
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Token { get; set; }
    }
}
