/*
 * Tests for Logger. Each test writes under its own temp folder, named by a new GUID per test
 * instance, and Dispose deletes that folder afterwards. The tests check four things: missing
 * folders are created and lines are appended in order; a new Logger on an existing path replaces
 * the old content; a bare name resolves against the current directory; and a blocking Wait
 * completes even when posted work never runs.
 */
namespace PellaLix.Tests
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Xunit;


    public class LoggerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());



        [Fact]
        public async Task MakesTheFolderAndAppendsStampedLinesInOrder()
        {
            // The "logs" subfolder does not exist yet, so this test also needs Logger to create
            // it.
            string path = Path.Combine(_folder, "logs", "microphone-slider.log");
            Logger logger = new Logger(path);

            await logger.WriteToLogAsync("first");
            await logger.WriteToLogAsync("second");

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            // Each line carries a prefix before ": ", so only the ending is compared.
            Assert.EndsWith(": first", lines[0]);
            Assert.EndsWith(": second", lines[1]);
        }



        [Fact]
        public async Task NewLoggerOnTheSamePathStartsAFreshFile()
        {
            string path = Path.Combine(_folder, "speaker-slider.log");
            await new Logger(path).WriteToLogAsync("old");

            // A second Logger on the same path must leave only the "new" line.
            await new Logger(path).WriteToLogAsync("new");

            string[] lines = File.ReadAllLines(path);
            Assert.Single(lines);
            Assert.EndsWith(": new", lines[0]);
        }



        [Fact]
        public async Task BareFileNameWritesInTheCurrentFolder()
        {
            Directory.CreateDirectory(_folder);
            string current = Directory.GetCurrentDirectory();
            // The current directory is shared by the whole process, so it is put back in finally.
            Directory.SetCurrentDirectory(_folder);
            try
            {
                await new Logger("room.log").WriteToLogAsync("bare");
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }

            // TrimEnd drops the trailing line break before the ending is compared.
            Assert.EndsWith(": bare", File.ReadAllText(Path.Combine(_folder, "room.log")).TrimEnd());
        }



        [Fact]
        public void LongMessageWrittenWhileTheCallingThreadWaitsCompletes()
        {
            string path = Path.Combine(_folder, "microphone-slider.log");
            Logger logger = new Logger(path);
            SynchronizationContext previous = SynchronizationContext.Current;
            // Any continuation that tries to resume on this context is dropped, so Wait returning
            // true shows the write finishes without it.
            SynchronizationContext.SetSynchronizationContext(new BlockedUiContext());
            try
            {
                // As the sliders do on the UI thread.
                Assert.True(logger.WriteToLogAsync(new string('x', 5000)).Wait(10000));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }



        /// <summary>
        /// A UI thread held in Wait: work posted to it does not run.
        /// </summary>
        private class BlockedUiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }



        public void Dispose()
        {
            // Directory.Delete throws on a missing folder, and a test may end before anything is
            // written.
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }
    }
}
