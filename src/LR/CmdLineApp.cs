/*
 * Subclasses register options, then call Enter with the raw arguments. Enter fills a name-to-value
 * map, and Main runs only when parsing hits no error and every required option is present. Main
 * then reads its settings through GetOption.
 */
using System;
using System.Collections.Generic;
using LR.Util;

namespace LR.App {
	public abstract class CmdLineApp {
		private List<CmdLineOption> options = new List<CmdLineOption>();
		/// <summary>
		/// Keyed by option Name, so a repeated option overwrites its earlier value.
		/// </summary>
		private Dictionary<string, string> values = new Dictionary<string, string>();

		protected abstract string[] UsageLines { get; }

		protected abstract int Main();

		protected void AddCmdLineOption(string name, char shortName, bool takesValue, bool required, string defaultValue, string usage, string description)
		{
			options.Add(new CmdLineOption {
				Name = name, ShortName = shortName, TakesValue = takesValue, Required = required,
				DefaultValue = defaultValue, Usage = usage, Description = description
			});
		}

		protected string GetOption(string name)
		{
			string value;
			// Options not given on the command line fall back to their registered default.
			return values.TryGetValue(name, out value) ? value : options.Find(o => o.Name == name).DefaultValue;
		}

		public int Enter(string[] args)
		{
			string error = null;
			for (int i = 0; i < args.Length && error == null; i++) {
				// Matching is exact against "-" plus the short name, so "-s" matches but "-sfoo"
				// does not.
				CmdLineOption option = options.Find(o => args[i] == "-" + o.ShortName);
				if (option == null)
					error = "unknown option: " + args[i];
				else if (option.TakesValue && i + 1 == args.Length)
					error = "no value after " + args[i];
				else
					values[option.Name] = option.TakesValue ? args[++i] : "true";
			}
			CmdLineOption missing = options.Find(o => o.Required && !values.ContainsKey(o.Name));
			if (error == null && missing == null)
				return Main();

			// A parse error takes priority over a missing required option in the message.
			Console.Error.WriteLine(error ?? "missing option: " + missing.Usage);
			foreach (string line in UsageLines)
				Console.Error.WriteLine(line);
			foreach (CmdLineOption option in options)
				Console.Error.WriteLine(option.Usage + "  " + option.Description);
			return 1;
		}
	}
}
