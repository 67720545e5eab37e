/*
 * Holds outgoing requests in a queue and tracks sent ones awaiting a response by requestId.
 * Requests enter via addQueue, leave the front via moveToWaitList, then are claimed by
 * getWaitingMsg, which removes them, or read by peekWaitingMsg, which keeps them.
 */
using System.Collections.Generic;

public class PendingQueue {
	public const int MaxWaitCount = 1;
	public const int MaxRetryCount = 3;

	public LinkedList<Request> pendingMsg = new LinkedList<Request>();
	public Dictionary<int, Request> waitResponseList = new Dictionary<int, Request>();

	public PendingQueue() {
	}

    public void addQueue(Request message)
    {
        // Refresh 请求插入队列头部
        if (message.command == MessageCommand.LoginCommand)
        {
            // Login requests jump ahead of everything queued, so they are sent next.
            pendingMsg.AddFirst(message);
        } else
        {
            pendingMsg.AddLast(message);
        }
    }

	public Request dequeueTop() {
		// Callers must check queueCount first, since an empty list has no First.
		Request result = pendingMsg.First.Value;
		pendingMsg.RemoveFirst();
		return result;
	}

	public int queueCount() {
		return pendingMsg.Count;
	}

	public int waitRespCount() {
		return waitResponseList.Count;
	}

	public Request moveToWaitList() {
		Request message = dequeueTop();
		// A requestId already waiting makes Add throw.
		waitResponseList.Add(message.requestId, message);
		return message;
	}

	public Request getWaitingMsg(int requestId) {
		Request reqMessage;
		if (waitResponseList.TryGetValue(requestId, out reqMessage)) {
			waitResponseList.Remove(requestId);
			return reqMessage;
		}

		return null;
	}

	public Request peekWaitingMsg(int requestId) {
		Request reqMessage;
		if (waitResponseList.TryGetValue(requestId, out reqMessage)) {
			return reqMessage;
		}

		return null;
	}
}
