/*
 * Holds a lead's Id and ExtId, with no other data or behaviour.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string Id { get; set; }
        public string ExtId { get; set; }
    }
}
