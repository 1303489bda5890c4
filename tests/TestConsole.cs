using System;
using System.IO;
using Xunit;

// The scripts keep their singletons and results in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestConsole
{
	/// <summary>
	/// What the action writes to the console, where the stand-ins show what the device would.
	/// </summary>
	public static string Capture(Action action)
	{
		TextWriter original = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(original);
		}
		return output.ToString();
	}
}
