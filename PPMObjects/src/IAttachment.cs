/*
 * A named attachment whose Path can only be read.
 */
namespace PPMObjects
{
    public interface IAttachment
    {
        string Name { get; set; }
        string Path { get; }
    }
}
