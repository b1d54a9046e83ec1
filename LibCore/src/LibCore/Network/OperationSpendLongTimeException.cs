/*
 * Exception that carries an operation name and its elapsed time; ToString reports those two values
 * instead of the base message.
 */
using System;

namespace LibCore.Network
{
	public class OperationSpendLongTimeException : Exception
	{
		public string Operation { 
			get; 
			private set;
		}

		public long TotalTime {
			get;
			private set;
		}

		public OperationSpendLongTimeException(string operation, long totalTime)
		{
			this.Operation = operation;
			this.TotalTime = totalTime;
		}

		public override string ToString ()
		{

			return  "Deal with Mars pushed msg spend too much time." +
				"Operation=" + this.Operation + 
				" TotalTime="+ this.TotalTime;
		}

	}
}
