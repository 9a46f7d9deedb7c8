using System.Collections.Generic;
using System.Threading;

namespace VerificadorEmails
{
    /// <summary>
    /// Runs each work item on its own background thread and keeps the running ones, so a
    /// verification can be stopped by aborting them.
    /// </summary>
    public static class AbortableThreadPool
    {
        private static List<WorkItem> itens = new List<WorkItem>();

        public static WorkItem QueueUserWorkItem(WaitCallback callback, object state)
        {
            WorkItem item = new WorkItem();
            item.thread = new Thread(delegate ()
            {
                try
                {
                    callback(state);
                }
                finally
                {
                    lock (itens) itens.Remove(item);
                }
            });
            item.thread.IsBackground = true;
            // Started under the lock so the item is in the list before its thread can remove it.
            lock (itens)
            {
                item.thread.Start();
                itens.Add(item);
            }
            return item;
        }

        /// <summary>
        /// Aborts every running item except the calling thread, which finalizaVerificacao may be
        /// running on. The aborted items leave the list as their threads end.
        /// </summary>
        public static void abortAll()
        {
            List<WorkItem> copia;
            lock (itens) copia = new List<WorkItem>(itens);
            foreach (WorkItem item in copia)
            {
                if (item.thread != Thread.CurrentThread)
                    item.thread.Abort();
            }
        }
    }
}
