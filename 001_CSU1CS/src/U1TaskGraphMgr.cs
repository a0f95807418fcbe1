/*
 * Runs IGraphTask work on one background thread per ThreadType, each with its own queue guarded by
 * a lock on the Worker itself. AddTaskWithFence enqueues a task and pulses the worker. Run
 * dequeues the task, runs it outside the lock, then decrements pending and pulses. WaitForFence
 * sleeps until pending reaches zero. OnDestroy joins the threads and clears their slots, and
 * afterwards tasks run inline.
 */
using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// One worker thread per ThreadType. AddTaskWithFence queues a task to that thread; WaitForFence
/// blocks until everything queued to it is done. With threads disabled (or not started) a task runs
/// at once on the caller's thread.
/// </summary>
public class U1TaskGraphMgr
{
    public enum ThreadType
    {
        LuaThread = 0,
        CompCacheThread = 1,
        Count = 2,
    }

    class Worker
    {
        public Thread thread;
        public Queue<IGraphTask> tasks = new Queue<IGraphTask>();
        /// <summary>
        /// Counts the queued tasks plus the one running. It drops only after DoTask returns, so a
        /// fence also waits for the task in progress.
        /// </summary>
        public int pending = 0;
        public bool needEnd = false;
    }

    Worker[] mWorkers = new Worker[(int)ThreadType.Count];
    bool mEnableThread = true;

    public void Init()
    {
        for (int i = 0; i < mWorkers.Length; i++)
        {
            // A worker that already exists is kept, so calling Init again starts no extra threads.
            if (mWorkers[i] != null)
            {
                continue;
            }
            Worker worker = new Worker();
            worker.thread = new Thread(() => Run(worker));
            worker.thread.IsBackground = true;
            worker.thread.Name = "U1TaskGraph." + (ThreadType)i;
            mWorkers[i] = worker;
            worker.thread.Start();
        }
    }

    public void SetEnableThread(bool enable)
    {
        // Draining first means that no task queued to a thread is still pending when the mode
        // changes.
        WaitForAll();
        mEnableThread = enable;
    }

    public void AddTaskWithFence(ThreadType type, IGraphTask task)
    {
        AddTaskWithFence((int)type, task);
    }

    public void AddTaskWithFence(int type, IGraphTask task)
    {
        Worker worker = mWorkers[type];
        if (worker == null || !mEnableThread)
        {
            // An inline task runs on the caller's thread, and any exception it throws reaches the
            // caller. A task on a worker thread is different: Run logs its exception.
            task.DoTask();
            return;
        }
        lock (worker)
        {
            worker.tasks.Enqueue(task);
            worker.pending++;
            Monitor.PulseAll(worker);
        }
    }

    public void WaitForFence(ThreadType type)
    {
        WaitForFence((int)type);
    }

    public void WaitForFence(int type)
    {
        Worker worker = mWorkers[type];
        if (worker == null)
        {
            return;
        }
        lock (worker)
        {
            while (worker.pending > 0)
            {
                // Wait releases the lock while asleep and takes it again on a pulse, and the loop
                // then checks pending once more. A task that waits on its own thread type never
                // sees zero, because its own count is still held.
                Monitor.Wait(worker);
            }
        }
    }

    // The threads keep running across a restart (U1G.Init does not run again); queued work drains.
    public void OnGameRestart()
    {
        WaitForAll();
    }

    public void OnDestroy()
    {
        for (int i = 0; i < mWorkers.Length; i++)
        {
            Worker worker = mWorkers[i];
            if (worker == null)
            {
                continue;
            }
            lock (worker)
            {
                worker.needEnd = true;
                Monitor.PulseAll(worker);
            }
            worker.thread.Join();
            mWorkers[i] = null;
        }
    }

    void WaitForAll()
    {
        for (int i = 0; i < mWorkers.Length; i++)
        {
            WaitForFence(i);
        }
    }

    void Run(Worker worker)
    {
        while (true)
        {
            IGraphTask task;
            lock (worker)
            {
                while (worker.tasks.Count == 0 && !worker.needEnd)
                {
                    Monitor.Wait(worker);
                }
                // The queue is empty here only when needEnd is set. While tasks remain, the loop
                // keeps running them, so OnDestroy's Join also waits for queued work.
                if (worker.tasks.Count == 0)
                {
                    return;
                }
                task = worker.tasks.Dequeue();
            }
            try
            {
                task.DoTask();
            }
            catch (Exception e)
            {
                WELLANOLog.LogErr(Thread.CurrentThread.Name + ": " + e);
            }
            lock (worker)
            {
                worker.pending--;
                Monitor.PulseAll(worker);
            }
        }
    }
}
