/*
 * Declares a contract for types that expose a read-only caption string.
 */
namespace FarsiLibrary.Win.Design
{
    public interface ICaptionSupport
    {
        string Caption
        {
            get;
        }
    }
}
