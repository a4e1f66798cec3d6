/*
 * Contract exposing the id of the currently loaded item.
 */
namespace Lorrotra
{
    public interface LoadedItemIdentifiable
    {
        string CurrentItemId { get; }
    }
}
