using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Authentication;


namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Sessions are not allowed, so each call passes the user id again.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.NotAllowed)]
    public interface IBasicProxy
    {
        /// <summary>
        /// Authentication failures come back as faults of the exception type or a message string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthenticationException))]
        [FaultContract(typeof(string))]
        List<Guid> Authenticate(string name, string password);

        /// <summary>
        /// запросить из директории список файлов
        /// </summary>
        /// <param name="path">путь к файлу на сервере</param>
        /// <param name="userId">идентификатор пользователя</param>
        /// <returns>список объектов описывающих файлы</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<FileEntity> GetFiles(string path, Guid userId);

        /// <summary>
        /// добавляет новую версию файла / помечает файл как удаленный
        /// </summary>
        /// <param name="path">путь к файлу на сервере</param>
        /// <param name="deleted">признак удаления, если пометить как удаленный то копируемый файл body игнорируется</param>
        /// <param name="body">копируемый файл</param>
        /// <param name="userId">идентификатор пользоаателя</param>
        [OperationContract]
        [FaultContract(typeof(string))]
        void UpdateFile(string path, bool deleted, byte[] body, Guid userId);

        /// <summary>
        /// Returns the file body for the given path and user.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        byte[] GetFile(string path, Guid userId);

        /// <summary>
        /// Same request as GetFile, but the body is returned compressed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        byte[] GetFileCompressed(string path, Guid userId);
    }
}
