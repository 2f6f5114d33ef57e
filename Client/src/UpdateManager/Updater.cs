/*
 * Compares the application folder with a file list from the server, downloads changed files into a
 * new temporary subfolder, and later starts an external utility with the data it needs to finish
 * the update. Update starts a background worker and blocks on a modal progress window. DoWork
 * fetches the list, MarkFilesForUpdate flags files whose local hash differs or that are missing,
 * and LoadFiles writes the flagged files into the temp folder. RunWorkerCompleted closes the
 * window and stores the outcome in Result. ExecuteUpdateBatch is a separate call that merges
 * update.xml into the executable's config, swaps in a downloaded utility and launches it. All
 * steps share _path and _tempDirName, so they must run on the same instance.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using GALBERIX.DrugBenefit.Entities;
using Client;
using System.Xml;
using System.ServiceModel;

namespace UpdateManager
{
    public class Updater
    {
        private const string UPDATE_UTILITY_NAME = "UpdateUtility.exe";

        private string _path;
        /// <summary>
        /// A new GUID for each instance, so every Updater downloads into its own subfolder of the
        /// application folder; ExecuteUpdateBatch passes this same folder to the utility.
        /// </summary>
        private string _tempDirName = Guid.NewGuid().ToString();
        private List<FileEntity> _files;
        /// <summary>
        /// Copied from DoWork's e.Result: true when MarkFilesForUpdate found any difference, even
        /// if LoadFiles then wrote nothing.
        /// </summary>
        private bool _result;
        private System.ComponentModel.BackgroundWorker _backgroundWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Shown modally by Update and closed by RunWorkerCompleted.
        /// </summary>
        private UpdateProgressWindow _updateWindow = new UpdateProgressWindow();

        #region ------------ Constructor
        public Updater()
        {
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;

            _backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);
            _backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_backgroundWorker_DoWork);
            // Server file names are resolved relative to this folder, the one holding the
            // executable.
            _path = System.Windows.Forms.Application.StartupPath;
        }
        #endregion

        #region ------------ Background worker
        private void _backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _backgroundWorker.ReportProgress(0, "Получение списка обновлений...");
            // The list is fetched on the worker thread, so the blocking call does not freeze the
            // progress window.
            _files = FileEntity.GetFiles(GALBERIX.DrugBenefit.ClientProxy.BasicProxy.Instance);

            _backgroundWorker.ReportProgress(0, "Проверка обновлений...");

            // LoadFiles' return value is ignored. If only deleted files are still present locally,
            // nothing is downloaded, but the result is still true.
            if (MarkFilesForUpdate())
            {
                _backgroundWorker.ReportProgress(0, "Обновление приложения...");
                LoadFiles();

                _backgroundWorker.ReportProgress(0, "Перезапуск приложения...");
                // A short pause keeps the last message on screen before the window closes.
                System.Threading.Thread.Sleep(500);
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The window is closed before any error is rethrown, so ShowDialog in Update returns
            // whether or not DoWork failed.
            if (!this._updateWindow.IsDisposed)
            { this._updateWindow.Close(); }

            // If DoWork threw, its exception is rethrown here and _result keeps its previous
            // value.
            if (e.Error != null) { throw e.Error; }
            _result = (bool)e.Result;
        }

        public bool Result { get { return _result; } }

        void _backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            _updateWindow.ProgressText = e.UserState.ToString();
        }
        #endregion

        #region ------------ Public: Update
        public bool Update()
        {
            _backgroundWorker.RunWorkerAsync(this);
            // Blocks until RunWorkerCompleted closes the window; after that, Result holds the
            // outcome.
            _updateWindow.ShowDialog();
            return false;
        }
        #endregion

        #region ------------ Check and load files
        /// <summary>
        /// Отметка файлов, требующих обновления.
        /// </summary>
        private bool MarkFilesForUpdate()
        {
            // Three cases per file. A file that is not deleted and whose local hash equals
            // FileVersion is not flagged. A changed or missing file is flagged. A file marked
            // deleted that still exists locally sets the overall flag, but its IsUpdateRequired is
            // left as it was.
            bool updateRequired = false;
            foreach (FileEntity file in _files)
            {
                string localPath = Path.Combine(_path, file.Name);
                if (!file.Deleted)
                {
                    if (File.Exists(localPath))
                    {
                        string hash = FileEntity.GetFileHash(localPath);
                        // This is an ordinal string comparison, so FileVersion must be in the same
                        // format that GetFileHash produces.
                        if (hash == file.FileVersion)
                        {
                            file.IsUpdateRequired = false;
                        }
                        else
                        {
                            file.IsUpdateRequired = true;
                            updateRequired = true;
                        }
                    }
                    else
                    {
                        file.IsUpdateRequired = true;
                        updateRequired = true;
                    }
                }
                else if (File.Exists(localPath))
                {
                    updateRequired = true;
                }
            }
            return updateRequired;
        }

        /// <summary>
        /// Загрузка обновленных файлов во временный каталог.
        /// </summary>
        private bool LoadFiles()
        {
            bool loaded = false;
            // The temp folder sits inside the application folder. CreateDirectory does nothing if
            // the folder already exists.
            string tempPath = Path.Combine(_path, _tempDirName);
            System.IO.Directory.CreateDirectory(tempPath);

            foreach (FileEntity file in _files)
            {
                if (!file.Deleted && file.IsUpdateRequired)
                {
                    string filePath = Path.Combine(tempPath, file.Name);
                    // Names that resolve outside the temp folder are skipped before any content is
                    // fetched. For example, "..\\x.dll" resolves into the application folder
                    // itself and fails the prefix check.
                    if (!IsInsideFolder(tempPath, filePath))
                    {
                        continue;
                    }
                    byte[] content = file.Get();
                    // Server names can include subfolders, so the parent directories are created
                    // first.
                    string directory = Path.GetDirectoryName(filePath);
                    if (!System.IO.Directory.Exists(directory))
                    {
                        System.IO.Directory.CreateDirectory(directory);
                    }

                    // File.Create overwrites any file already at this path.
                    FileStream fileStream = File.Create(filePath);
                    fileStream.Write(content, 0, content.Length);
                    fileStream.Dispose();
                    loaded = true;
                }
            }
            return loaded;
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // A trailing separator is appended so that a sibling such as "C:\\App\\T2\\f" does not
            // pass as inside "C:\\App\\T". The comparison ignores case, which matches Windows
            // paths.
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Unlike MarkFilesForUpdate, this counts only flagged files and ignores deleted ones.
        /// </summary>
        private bool IsUpdate()
        {
            foreach (FileEntity file in _files)
            {
                if (file.IsUpdateRequired)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region ------------ Execute update batch
        /// <summary>
        /// Запуск утилиты, выполняющей обновление приложения.
        /// </summary>
        public void ExecuteUpdateBatch()
        {
            // Any exception is written to the log and swallowed. In that case the utility is not
            // started.
            try
            {
                // Attributes are reset first, so that rewriting the config and replacing the
                // utility are not blocked by read-only files.
                SetFilesAttribute();
                UpdateAppConfig();

                // The utility is replaced before it is launched, so a downloaded version is the
                // one that runs. CopyNewUpdater catches its own errors, so a failed copy still
                // launches the existing utility.
                CopyNewUpdater();

                StringBuilder arguments = new StringBuilder();
                // Positional arguments in order: temp folder, application folder, process id,
                // executable path, user id, organization id, subdivision id, organization type id.
                // Paths and ids are quoted to survive spaces; the numeric process id is not.
                arguments.AppendFormat("\"{0}\" ", Path.Combine(_path, _tempDirName));
                arguments.AppendFormat("\"{0}\" ", _path);
                arguments.AppendFormat("{0} ", Process.GetCurrentProcess().Id.ToString());
                arguments.AppendFormat("\"{0}\" ", System.Windows.Forms.Application.ExecutablePath);
                arguments.AppendFormat("\"{0}\" ", User.Instance.UserId.ToString());
                arguments.AppendFormat("\"{0}\" ", User.Instance.OrganizationId.ToString());
                arguments.AppendFormat("\"{0}\" ", User.Instance.SubdivisionId.ToString());
                arguments.AppendFormat("\"{0}\"", User.Instance.OrganizationTypeId.ToString());

                // The process is started without a window and is not waited on.
                Process.Start(
                    new ProcessStartInfo(
                        Path.Combine(_path, UPDATE_UTILITY_NAME),
                        arguments.ToString())
                    {
                        WorkingDirectory = _path,
                        CreateNoWindow = true,
                        UseShellExecute = false
                    }
                );
            }
            catch (Exception ex)
            {
                Logger.Write(ex.Message);
            }
        }

        /// <summary>
        /// Запись нового UpdateUtility.exe в каталог старого
        /// </summary>
        private void CopyNewUpdater()
        {
            try
            {
                string path = Path.Combine(Path.Combine(_path, _tempDirName), UPDATE_UTILITY_NAME);
                if (File.Exists(path))
                {
                    File.Copy(path, Path.Combine(_path, UPDATE_UTILITY_NAME), true);
                    // After copying, the downloaded utility is removed from the temp folder.
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(
                    "При копировании обновлений произошла ошибка. Обновление не будет произведено",
                    "Льгота 2: Обновление"
                );
                // A relative path, so the log is written in the current working directory.
                StreamWriter fStr = new StreamWriter("update_error.log", true);
                fStr.WriteLine(DateTime.Now);
                fStr.WriteLine(e);
                fStr.WriteLine();
                fStr.Close();
            }
        }
        /// <summary>
        /// Запись всем файлам приложения атрибута Normal (чтоб их не защитило)
        /// </summary>
        private void SetFilesAttribute()
        {
            // The scan covers every subfolder, including the temp folder. Normal clears read-only,
            // hidden and system flags.
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
            FileInfo[] fis = di.GetFiles("*.*", SearchOption.AllDirectories);
            foreach (FileInfo fi in fis)
            {
                File.SetAttributes(fi.FullName, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// Обновление файла конфигурации приложения.
        /// </summary>
        private void UpdateAppConfig()
        {
            // The config file is the executable path plus ".config".
            string appConfigPath = System.Windows.Forms.Application.ExecutablePath + ".config";

            XmlDocument appXml = GetXmlDocumentFromFile(appConfigPath);

            XmlDocument updateXml = GetXmlDocumentFromFile(
                    Path.Combine(
                        Path.Combine(_path, _tempDirName),
                        "update.xml"
                    )
            );

            // Without an update.xml in the temp folder, the config is left untouched.
            if (updateXml != null)
            {
                appXml = Merge(appXml, updateXml);

                // FileMode.Create truncates the existing config before the merged XML is written.
                FileStream appConfigFS = System.IO.File.Open(appConfigPath, FileMode.Create);

                StreamWriter sw = new StreamWriter(appConfigFS);
                sw.Write(appXml.InnerXml);
                sw.Close();
                appConfigFS.Close();
            }
        }

        /// <summary>
        /// Загрузка файла config или xml и преобразование в объект XmlDocument
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        private XmlDocument GetXmlDocumentFromFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // A null resolver keeps external DTDs and entities from being fetched while
                // parsing.
                xmlDocument.XmlResolver = null;
                FileStream configFS = File.OpenRead(filePath);

                TextReader configSR = new StreamReader(configFS);
                xmlDocument.InnerXml = configSR.ReadToEnd();
                configSR.Close();
                configFS.Close();

                return xmlDocument;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Объединение XML-файлов настроек.
        /// </summary>
        private XmlDocument Merge(XmlDocument appConfigXml, XmlDocument updateXml)
        {
            // Merging happens only when both root elements have the same name, for example both
            // configuration; otherwise the config is returned unchanged.
            if (appConfigXml.DocumentElement.Name == updateXml.DocumentElement.Name)
            {
                VisitNode(appConfigXml.DocumentElement, null, updateXml.DocumentElement, appConfigXml);
            }

            return appConfigXml;
        }

        private XmlNode VisitNode(XmlNode appConfigNode, XmlNode parentAppNode, XmlNode updateNode, XmlDocument appConfigXml)
        {
            if (appConfigNode != null)
            {
                foreach (XmlNode child in updateNode.ChildNodes)
                {
                    // Each update child is matched by element name, or by name plus key when it
                    // has a key attribute. For example, <add key="Url" value="x"/> under
                    // appSettings selects add[@key='Url'] in the config.
                    XmlNode newAppConfigNode = appConfigNode.SelectSingleNode(child.Attributes["key"] == null ? child.Name : child.Name + "[@key='" + child.Attributes["key"].Value + "']");
                    // When a match exists, the recursion merges the child's own children into it
                    // and returns that match. Otherwise it appends a new element under
                    // appConfigNode and returns the new element.
                    newAppConfigNode = VisitNode(newAppConfigNode, appConfigNode, child, appConfigXml);

                    // Every attribute of the update child is then applied: existing ones are
                    // overwritten and missing ones are added.
                    foreach (XmlAttribute attribute in child.Attributes)
                    {
                        if (newAppConfigNode.Attributes[attribute.Name] != null)
                        {
                            newAppConfigNode.Attributes[attribute.Name].InnerText = attribute.InnerText;
                        }
                        else
                        {
                            XmlAttribute newAttribute = appConfigXml.CreateAttribute(attribute.Name);
                            newAttribute.InnerText = attribute.Value;
                            newAppConfigNode.Attributes.Append(newAttribute);
                        }
                    }
                }
            }
            else
            {
                // A missing element is copied with the update node's whole inner XML, so its
                // subtree is not merged any further.
                appConfigNode = appConfigXml.CreateElement(updateNode.Name);
                appConfigNode.InnerXml = updateNode.InnerXml;

                parentAppNode.AppendChild(appConfigNode);
            }

            return appConfigNode;
        }
        #endregion
    }
}
