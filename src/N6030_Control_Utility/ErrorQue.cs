/*
 * Keeps reported errors as code and message pairs in two parallel lists, appended in arrival
 * order. Add stores both halves and then raises errorEvent. Clear empties both lists and raises no
 * event.
 */
using System;
using System.Collections;

namespace N6030_Control_Utility
{
	/// <summary>
	/// Holds the errors reported by the instrument class and the GUI, oldest first.
	/// </summary>
	public class ErrorQue
	{
		/// <summary>
		/// Kept the same length and order as messages, so index i of both lists describes one
		/// error.
		/// </summary>
		private ArrayList codes;
		private ArrayList messages;

		public event N6030ErrorEventHandler errorEvent;

		public ErrorQue()
		{
			codes = new ArrayList();
			messages = new ArrayList();
		}

		public void Add(int code, string message)
		{
			codes.Add(code);
			messages.Add(message);
			if (errorEvent != null)
			{
				// Raised only after both lists have grown, so a handler that reads ErrorCount
				// already sees the new entry.
				errorEvent();
			}
		}

		public void Clear()
		{
			codes.Clear();
			messages.Clear();
		}

		public int ErrorCount
		{
			get
			{
				return messages.Count;
			}
		}

		public int ErrorCode(int index)
		{
			// An index outside 0..ErrorCount-1 makes the ArrayList indexer throw
			// ArgumentOutOfRangeException; ErrorMsg behaves the same.
			return (int) codes[index];
		}

		public string ErrorMsg(int index)
		{
			return (string) messages[index];
		}

		public string LastErrorMsg
		{
			get
			{
				if (messages.Count == 0)
				{
					return "";
				}
				return (string) messages[messages.Count - 1];
			}
		}
	}
}
