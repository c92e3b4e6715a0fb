/*
 * Holds a single string property, Kd, with no behaviour.
 */
namespace Obsalin
{
    public class Pluginsetting
    {
        public string Kd { get; set; }
    }
}
