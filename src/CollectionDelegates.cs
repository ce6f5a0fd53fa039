/*
 * Callback signatures for reporting a collection item change by index, or a clear.
 */
namespace Zalvevik
{
	public delegate void CollectionChange(int index, object value);
	public delegate void CollectionClear();
}
