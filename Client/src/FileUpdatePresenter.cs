/*
 * Uploads a local folder to the server, sending only files that are missing there or whose hash
 * differs from the server copy. When the view raises UploadFile, the folder is listed recursively
 * and the paths and event args go to a background load. The handler is detached until the load
 * finishes, so no second upload can start meanwhile. The worker checks each file by its relative
 * name, and the completion step refreshes the server file journal, reattaches the handler and
 * reports the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class FileUpdatePresenter : Presenter<IFileUpdateView>
     {
         protected override string GetCaption()
         {
             return "Загрузка файлов на сервер";
         }

         protected override void OnViewSet()
         {
             base.OnViewSet();

             // Attached here and again after each upload completes, because TypedView_UploadFile
             // detaches it once an upload starts.
             TypedView.UploadFile += new FileUploadEventHandler(TypedView_UploadFile);
             UpdateFileList();
         }

         protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
         {
             BackgroundWorker backgroundWorker = sender as BackgroundWorker;

             // Expects the two-item list built in TypedView_UploadFile: the file paths first, then
             // the event args.
             string[] localFilesPath = ((List<object>)e.Argument)[0] as string[];
             FileUploadEventArgs args = ((List<object>)e.Argument)[1] as FileUploadEventArgs;

             for (int i = 0; i < localFilesPath.Length; i++)
             {
                 string fullLocalPath = localFilesPath[i];
                 string fileName = localFilesPath[i].Substring(args.FolderName.Length + 1).Replace('/', '\\');
                 string localMD5Hash = FileEntity.GetFileHash(localFilesPath[i]);
                 List<FileEntity> serverFiles = FileEntity.GetFiles(fileName, BasicProxy.Instance);
                 // A single server match is uploaded only if its FileVersion differs from the
                 // local hash; with no match it is always uploaded; with several matches the file
                 // is skipped.
                 if (serverFiles.Count == 1)
                 {
                     if (serverFiles[0].FileVersion != localMD5Hash)
                     {
                         //Закачиваем, так как файлы отличаются
                         UploadFile(fullLocalPath, fileName);
                         // Reports the index of the file just sent.
                         backgroundWorker.ReportProgress(i);
                     }
                 }
                 else if (serverFiles.Count == 0)
                 {
                     //Файл не найден на сервере - закачиваем в любом случае
                     UploadFile(fullLocalPath, fileName);
                     backgroundWorker.ReportProgress(i);
                 }
             }
         }

         protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
         {
             // The journal is refreshed whether or not the upload failed, so it shows what reached
             // the server.
             UpdateFileList();
             TypedView.UploadFile += new FileUploadEventHandler(TypedView_UploadFile);
             if (e.Error != null)
                 MessageBox.Show("Произошла ошибка при загрузке файлов на сервер.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
             else
                 MessageBox.Show("Все файлы загружены на сервер.", "Обновление", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             TypedView.ServersFilesJournal.ShowProgression = false;
         }

         protected override void LoadEntityBck_ProgressChanged(object sender, ProgressChangedEventArgs e)
         {
             
         }

         private void TypedView_UploadFile(FileUploadEventArgs args)
         {
             // Lists files in every subfolder; the relative server name is derived from these
             // paths in the worker.
             string[] localFilesPath = System.IO.Directory.GetFiles(args.FolderName, "*.*", SearchOption.AllDirectories);

              List<object> parametrs = new List<object>();

              parametrs.Add(localFilesPath);
              parametrs.Add(args);
              TypedView.ServersFilesJournal.ShowProgression = true;
              RunAsyncLoad(parametrs);
              // Detached right after the load starts so further UploadFile events are ignored
              // until completion reattaches the handler.
              TypedView.UploadFile -= TypedView_UploadFile;

             
         }

         private void UploadFile(string fullName, string fileName)
         {
             try
             {
                 // Reads the whole file into memory and sends it as one byte array.
                 FileStream stream = File.OpenRead(fullName);
                 byte[] outByte = new byte[stream.Length];
                 stream.Read(outByte, 0, (int)stream.Length);
                 FileEntity.Update(fileName, false, outByte, BasicProxy.Instance);
                 stream.Dispose();
             }
             catch
             {
                 // A failed file only shows this message; the caller's loop goes on with the next
                 // file.
                 MessageBox.Show("Произошла ошибка при отправке файла " + fileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }

         private void UpdateFileList()
         {
             try
             {
                 // Any failure in fetching or binding is reported by message box and leaves the
                 // journal unchanged.
                 List<FileEntity> serverFilesList = FileEntity.GetFiles(BasicProxy.Instance);
                 TypedView.ServersFilesJournal.SetData(serverFilesList);
             }
             catch
             {
                 MessageBox.Show("Не удалось получить список файлов с сервера.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
         }
    }
}
