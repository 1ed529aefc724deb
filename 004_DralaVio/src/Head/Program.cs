using System;

namespace DralaVio.Head
{
	// The host's part of the start: on a phone Android's MainActivity does this.
	public static class Program
	{
		public static void Main(string[] args)
		{
			Console.In.ReadToEnd();
		}
	}
}
