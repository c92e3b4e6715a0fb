namespace Obsalin
{
    /// <summary>A seller collected from the site. Progres: 0 new, 1 being saved, 2 saved to the server.</summary>
    public class Lead
    {
        public string Id { get; set; }
        public string ExtId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        public int Progres { get; set; }
    }
}
