/*
 * Callback signature for file uploads that takes one FileUploadEventArgs and returns nothing.
 */
namespace GALBERIX.DrugBenefit.Entities
{
    public delegate void FileUploadEventHandler(FileUploadEventArgs args);
}
