/*
 * File update view: an upload event and a journal of server files.
 */
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    interface IFileUpdateView : IView
    {
        event FileUploadEventHandler UploadFile;
        Journal ServersFilesJournal { get;}
    }
}
