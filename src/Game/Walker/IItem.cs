/*
 * Declares an interface for items that expose a readable and writable string id.
 */
namespace Game.Walker
{
	public interface IItem
	{
		string id { get; set; }
	}
}
