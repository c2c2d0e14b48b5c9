/*
 * Gives each instance its own FileSystemProvider, created at construction.
 */
using eXPorter2Logic.fileManager;

namespace eXPorter2Logic
{
    public class SessionData
    {
        public FileSystemProvider fileSystemProvider = new FileSystemProvider();
    }
}
