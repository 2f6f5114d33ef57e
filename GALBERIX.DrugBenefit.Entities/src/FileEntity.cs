using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// The second TableMap argument marks this mapping in a different way from the other entities;
    /// this class does not derive from Directory and carries its own proxy.
    /// </summary>
    [TableMap("[gtbenefit].[Файл]", true)]
    [DataContract]
    public class FileEntity
    {
        /// <summary>
        /// Not a DataMember, so it is lost during WCF transfer. GetFiles sets it again on every
        /// item it returns.
        /// </summary>
        private IBasicProxy _dataProxy;

        [FieldMap("Путь")]
        [DataMember]
        private string _name;
        [FieldMap("Версия")]
        [DataMember]
        private string _fileVersion;
        [FieldMap("Удален")]
        [DataMember]
        private bool _deleted;

        /// <summary>
        /// Client-side flag only. It is neither mapped nor serialized, so it starts as false after
        /// every fetch.
        /// </summary>
        private bool _isUpdateRequired = false;

        public IBasicProxy DataProxy {get { return _dataProxy; } set { _dataProxy = value;} }

        /// <summary>
        /// Возвращает имя файла
        /// </summary>
        [Field("Имя файла")]
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Возвращает версию файла
        /// </summary>
        public string FileVersion
        {
            get { return _fileVersion; }
        }

        /// <summary>
        /// Возвращает признак удаления файла. Файлы могут существовать в нескольких версиях.
        /// Предполагается, что версии файлов отличаются признаком удаления - либо происходило удаление,
        /// либо обновление/добавление.
        /// </summary>
        [Field("Удален")]
        public bool Deleted
        {
            get { return _deleted; }
        }

        /// <summary>
        /// Возвращает или задает признак, что файл нужно перезалить
        /// </summary>
        public bool IsUpdateRequired
        {
            get { return _isUpdateRequired; }
            set { _isUpdateRequired = value; }
        }


        /// <summary>
        /// Служебный конструктор для запуска на клиенте
        /// </summary>
        public FileEntity()
        {
        }


        /// <summary>
        /// Returns the MD5 of the file's contents as 32 lowercase hex characters. For example, the
        /// 16 hash bytes 0x0A, 0xFF and so on become "0aff…". The result can be compared with a
        /// stored version string to decide whether the file needs uploading again.
        /// </summary>
        public static string GetFileHash(string fileName)
        {
            byte[] hash;
            // Opening with OpenRead throws if the file is missing or locked, so callers must
            // handle IO exceptions.
            using (FileStream file = File.OpenRead(fileName))
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(file);
            }

            // Create a new Stringbuilder to collect the bytes and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++)
            {
                // The "x2" format pads each byte to two digits. Without the padding, 0x0A would
                // become "a" and the hash strings would not line up.
                sBuilder.Append(hash[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }
        
        /// <summary>
        /// Сохраняет файл
        /// </summary>
        public static void Update(string path, bool deleted, byte[] body, IBasicProxy proxy)
        {
            // One call covers adding, updating and deleting. A deletion is sent as a new version
            // with deleted set to true, not as a removal.
            proxy.UpdateFile(path, deleted, body, User.Instance.UserId);
        }

        /// <summary>
        /// Получает содержимое файла
        /// </summary>
        public byte[] Get()
        {
            // The server returns the body compressed, so it is unpacked here. This needs
            // DataProxy, which is set only on items that came from GetFiles.
            return CompressHelper.Decompress(DataProxy.GetFileCompressed(_name, User.Instance.UserId));
        }

        /// <summary>
        /// Получает список всех файлов
        /// </summary>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static List<FileEntity> GetFiles(IBasicProxy proxy)
        {
            // A null path means no filter, so every file is returned.
            return GetFiles(null, proxy);
        }

        /// <summary>
        /// Получае список файлов по заданному пути.
        /// По пути m.b. reg.ex.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static List<FileEntity> GetFiles(string path, IBasicProxy proxy)
        {
            // The path is passed to the server as given, and the server may treat it as a regular
            // expression.
            List<FileEntity> fList = proxy.GetFiles(path, User.Instance.UserId);
            
            // Proxies are not serialized, so each returned entity is reattached here so that Get
            // works on it later.
            foreach (FileEntity file in fList)
            {
                file.DataProxy = proxy;
            }

            return fList;
        }
    }
}
