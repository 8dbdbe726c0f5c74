/*
 * Plain data record for one command-line option, built by AddCmdLineOption.
 */
namespace LR.Util {
	public class CmdLineOption {
		public string Name;
		public char ShortName;
		public bool TakesValue;
		public bool Required;
		public string DefaultValue;
		public string Usage;
		public string Description;
	}
}
