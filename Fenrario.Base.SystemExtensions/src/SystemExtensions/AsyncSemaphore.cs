/*
 * Counting semaphore that is awaited through tasks: WaitAsync takes a free slot or queues a
 * pending completion source, and Release either returns a slot or completes the oldest queued
 * waiter in first-in, first-out order. Both methods change the count and the queue only while
 * holding a lock on the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Fenrario.Base.SystemExtensions
{
	public class AsyncSemaphore
	{
		private int _currentCount;
		private readonly Queue<TaskCompletionSource<bool>> _waiters = new Queue<TaskCompletionSource<bool>>();
		private static readonly Task _completedTask;

		static AsyncSemaphore()
		{
			var completion = new TaskCompletionSource<bool>();
			completion.SetResult(true);
			_completedTask = completion.Task;
		}

		public AsyncSemaphore(int initialCount)
		{
			if (initialCount < 0)
				throw new ArgumentOutOfRangeException("initialCount");

			_currentCount = initialCount;
		}

		public Task WaitAsync()
		{
			lock (_waiters)
			{
				if (_currentCount > 0)
				{
					_currentCount--;
					// One shared, already-completed task serves every wait that finds a free slot.
					return _completedTask;
				}

				var taskCompletionSource = new TaskCompletionSource<bool>();
				_waiters.Enqueue(taskCompletionSource);
				return taskCompletionSource.Task;
			}
		}

		public void Release()
		{
			TaskCompletionSource<bool> waiteer;
			lock (_waiters)
			{
				// The count rises only when nobody is waiting; otherwise the slot passes straight
				// to the dequeued waiter.
				if (_waiters.Count == 0)
				{
					_currentCount++;
					return;
				}

				waiteer = _waiters.Dequeue();
			}

			// Can't call SetResult inside the lock since code could be executed that reenters the lock
			ThreadPool.QueueUserWorkItem(thing => ((TaskCompletionSource<bool>)thing).SetResult(true), waiteer);
		}


		public int CurrentCount { get { return _currentCount; } }
	}
}
