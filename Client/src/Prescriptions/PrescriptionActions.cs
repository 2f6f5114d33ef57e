/*
 * Lists five lowercase action values: read, create, edit, assure and release.
 */
namespace Client
{
    internal enum PrescriptionActions
    {
        read,
        create,
        edit,
        assure,
        release
    }
}
