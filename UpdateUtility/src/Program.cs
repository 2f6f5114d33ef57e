/*
 * Replaces a program's files with an update and then restarts it. Main reads four positional
 * arguments (source folder, target folder, id of the running process, program to start) plus any
 * extra ones for that program. It waits for that process to exit, copies the source tree over the
 * target with DirectoryCopy, deletes the source and launches the program. Every log write is
 * null-checked and wrapped in its own try, because the shared writer may be null. Anything that
 * escapes reaches HandleException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

namespace UpdateUtility
{
    class Program
    {
        /// <summary>
        /// Shown by HandleException for every unhandled failure, whatever its cause.
        /// </summary>
        static string _wrongParametersMessage = "Произошла ошибка при обновлении программы. Обновление не будет произведено";
        static string _productName = "Льгота 2: Обновление";
        /// <summary>
        /// Opened once in Main and closed at the end of Main or in HandleException; it stays null
        /// if opening failed.
        /// </summary>
        static StreamWriter _writer;

        static void Main(string[] args)
        {
            // Registered first so that exceptions from the argument check, parsing or copying
            // below are logged and reported.
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            Application.ThreadException += Application_ThreadException;

            try
            {
                // Opens in append mode in the current working directory; a failure is swallowed
                // and leaves _writer null.
                _writer = new StreamWriter("update_error.log", true);
            }
            catch
            {
            }

            if (args.Length < 4)
            {
                // Goes straight to the unhandled-exception handler, so no files are touched.
                throw new Exception("args.Length < 4");
            }
            string programToProcess = null;
            int processId = 0;
            string from = null;
            string to = null;
            from = args[0];
            to = args[1];
            processId = int.Parse(args[2]);
            programToProcess = args[3];

            //1. ожидаем закрытия основной программы
            try
            {
                // If the process has already exited, GetProcessById throws; the error is logged
                // and the update proceeds.
                Process process = Process.GetProcessById(processId);
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                try
                {
                    if (_writer != null)
                    {
                        _writer.WriteLine(DateTime.Now);
                        _writer.WriteLine(ex);
                        _writer.WriteLine("_____________________");
                        _writer.WriteLine();
                        _writer.Flush();
                    }
                }
                catch
                {
                }
            }

            //2. обновляем файлы
            DirectoryCopy(from, to);

            //3. удаляем временную папку
            try
            {
                // Reached only if every copy succeeded, since a copy failure throws out of Main; a
                // delete failure is only logged.
                Directory.Delete(from, true);
            }
            catch (Exception ex)
            {
                try
                {
                    if (_writer != null)
                    {
                        _writer.WriteLine(DateTime.Now);
                        _writer.WriteLine(ex);
                        _writer.WriteLine("_____________________");
                        _writer.WriteLine();
                        _writer.Flush();
                    }
                }
                catch
                {
                }
            }

            //4. запускаем приложение
            StringBuilder argsBuilder = new StringBuilder();
            for (int i = 4; i < args.Length; i++)
            {
                // Quotes each extra argument and adds a trailing space, so "a b" and "c" become
                // "\"a b\" \"c\" " and an argument with spaces stays one argument.
                argsBuilder.AppendFormat("\"{0}\" ", args[i]);
            }
            ProcessStartInfo info = new ProcessStartInfo(programToProcess, argsBuilder.ToString());
            info.WorkingDirectory = to;

            Process.Start(info);

            //5. закрываем лог-файл (если он был открыт)
            try
            {
                if (_writer != null)
                {
                    _writer.Flush();
                    _writer.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies one folder's files first, then recurses into each subfolder, creating destination
        /// folders as needed and overwriting existing files.
        /// </summary>
        static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            try
            {
                if (_writer != null)
                {
                    _writer.WriteLine("{0}: traverse {1}", DateTime.Now, sourceDirName);
                    _writer.Flush();
                }
            }
            catch
            {
            }
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: "+ sourceDirName);
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            //копируем файлы
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                try
                {
                    if (_writer != null)
                    {
                        _writer.WriteLine("{0}: copy {1}", DateTime.Now, file.Name);
                        _writer.Flush();
                    }
                }
                catch
                {
                }

                string temppath = Path.Combine(destDirName, file.Name);
                // Repeats until the copy succeeds. An IOException, such as a locked file, asks the
                // user to retry. Cancel throws with the IOException as inner exception, which
                // aborts the whole update.
                while (true)
                {
                    try
                    {
                        file.CopyTo(temppath, true);
                        break;
                    }
                    catch (IOException ex)
                    {
                        if (MessageBox.Show("Не удается заменить файлы программы. Закройте все экземпляры программы и повторите попытку",
                            _productName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            throw new Exception("Пользователь отказался повторить попытку копирования", ex);
                        }
                    }
                }
            }

            DirectoryInfo[] dirs = dir.GetDirectories();
            foreach (DirectoryInfo subdir in dirs)
            {
                string temppath = Path.Combine(destDirName, subdir.Name);
                DirectoryCopy(subdir.FullName, temppath);
            }
        }

        static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // If ExceptionObject is not an Exception, null is passed on and logged as an empty
            // line.
            HandleException(e.ExceptionObject as Exception);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        static void HandleException(Exception ex)
        {
            //1. записываем в лог
            try
            {
                if (_writer != null)
                {
                    _writer.WriteLine(DateTime.Now);
                    _writer.WriteLine(ex);
                    _writer.WriteLine("_____________________");
                    _writer.WriteLine();
                    _writer.Flush();
                }
            }
            catch
            {
            }
            // Closes the log before the modal message box, so its contents are complete even if
            // the process ends while the box is open.
            try
            {
                if (_writer != null)
                {
                    _writer.Flush();
                    _writer.Close();
                }
            }
            catch
            {
            }
            //2. выводим сообщение
            MessageBox.Show(_wrongParametersMessage, _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            //3. закрываем приложение
            Application.Exit();
            Thread.CurrentThread.IsBackground = true;
            // Kill ends the process at once, whatever other threads are still running.
            Process.GetCurrentProcess().Kill();
        }
    }
}
