/*
 * Declares five named row states, with Existed first as the default value.
 */
namespace AutoService
{
    enum RowState
    {
        Existed,
        New,
        Modified,
        ModifiedNew,
        Deleted
    }
}
