/*
 * Validates one proposed property value on a data source asynchronously.
 */
using System.Threading.Tasks;

namespace melveFen.Forms.Binder
{
	public interface ISimpleValidator<T>
	{
		Task Validate(T dataSource, string propertyName, object newValue);
	}
}
