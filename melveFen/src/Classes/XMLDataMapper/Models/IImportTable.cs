/*
 * An import table with a name and description that can be validated and saved; SaveInDB returns an
 * int.
 */
namespace melveFen.Classes.XMLDataMapper.Models
{
    public interface IImportTable
    {
        string Description { get; }
        string Name { get; }
        int SaveInDB();
        bool Validate();
    }
}
