/*
 * Flag enum where None is 0 and Both equals Internal | External, that is 1 | 2 = 3.
 */
using System;

namespace ValleMex.Utils.TaskScheduler
{
	[Flags]
	public enum TaskType
	{
		None = 0,
		Internal = 1,
		External = 2,
		Both = 3
	}
}
