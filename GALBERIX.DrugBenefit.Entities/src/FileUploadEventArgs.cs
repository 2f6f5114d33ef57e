using System;
using System.Data.SqlClient;
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Аргументы события добавления файла в хранилище
    /// </summary>
    public class FileUploadEventArgs : EventArgs
    {
        /// <summary>
        /// Имя файла
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Полное имя файла
        /// </summary>
        private string _fileNameWithPath;

        /// <summary>
        /// Имя каталога
        /// </summary>
        private string _folderName;

        /// <summary>
        /// Имя файла
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Полное имя файла
        /// </summary>
        public string FileNameWithPath
        {
            get { return _fileNameWithPath; }
        }

        /// <summary>
        /// Set only by the folder constructor; the file constructor leaves it null.
        /// </summary>
        public string FolderName
        {
            get { return _folderName; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="fileNameWithPath">Полное имя файла</param>
        public FileUploadEventArgs(string fileName, string fileNameWithPath)
        {
            _fileName = fileName;
            _fileNameWithPath = fileNameWithPath;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="folderName">Имя каталога</param>
        public FileUploadEventArgs(string folderName)
        {
            _folderName = folderName;
        }
    }
}
