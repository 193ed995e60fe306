/*
 * Pairs an integer with a display name.
 */
namespace ZentaNia.Display
{
    public class NamedNumber
    {
        public int Number { get; set; }
        public string Name { get; set; }
    }
}
