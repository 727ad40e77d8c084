/*
 * Exposes one right as a read-only id, description, description id and category.
 */
namespace AlraLios.Enterprise
{
    public interface ISPluginRight
    {
        int Id { get; }

        string Description { get; }

        int DescriptionId { get; }

        string Category { get; }
    }
}
