/*
 * Declares callback signatures for collection change notifications and for collection clearing.
 */
namespace FarsiLibrary.Win.Helpers
{
    public delegate void CollectionChange(int index, object value);

    public delegate void CollectionClear();
}
