using System.Threading;

namespace VerificadorEmails
{
    /// <summary>
    /// One item queued on AbortableThreadPool: the thread that runs it.
    /// </summary>
    public class WorkItem
    {
        internal Thread thread;
    }
}
