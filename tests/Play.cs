using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// the engine's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// opens a scene of the example with fresh prefs and types commands into it
public abstract class Play
{
	StringWriter output = new StringWriter();

	protected void Open(int level)
	{
		// Printed reads this writer, so it sees only output since this test opened.
		Console.SetOut(output);
		// Clears prefs a previous test saved.
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Advertisement.result = ShowResult.Finished;
		Program.Open(level);
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	/// <summary>
	/// Throws when no object has the name.
	/// </summary>
	protected static GameObject Obj(string name) { return Engine.objects.First(o => o.name == name); }
	protected static T Find<T>() where T : class { return Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null); }
	protected static string Text(string name) { return Obj(name).GetComponent<Text>().text; }
	/// <summary>
	/// Counts lines containing the text, not occurrences.
	/// </summary>
	protected int Printed(string line) { return output.ToString().Split('\n').Count(l => l.Contains(line)); }
}
