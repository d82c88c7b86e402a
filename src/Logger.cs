namespace PellaLix
{
    using System.IO;
    using System.Threading.Tasks;


    /// <summary>
    /// Logging component
    /// </summary>
    public class Logger
    {
        private readonly string _path;



        /// <summary>
        /// Defines new instance of logger
        /// </summary>
        /// <param name="path">Path to log file</param>
        public Logger(string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (folder != "" && Directory.Exists(folder) == false)
            {
                Directory.CreateDirectory(folder);
            }

            // Any earlier file at this path is removed, so each logger starts a fresh log.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            _path = path;
        }



        /// <summary>
        /// Writes message to log file asynchronously
        /// </summary>
        /// <param name="message">Message to notify about</param>
        /// <returns>An instance of <see cref="Task"/></returns>
        public async Task WriteToLogAsync(string message)
        {
            // Each call opens and closes the file, so overlapping un-awaited calls may fail on the
            // file lock.
            using (StreamWriter file = File.AppendText(_path))
            {
                // Date and time use the current culture's short formats, so the layout differs by
                // machine locale and has no seconds, so lines written within the same minute share
                // one stamp.
                await file.WriteLineAsync($"{System.DateTime.Now.ToShortDateString()} {System.DateTime.Now.ToShortTimeString()}: {message}").ConfigureAwait(false);
            }
        }
    }
}
