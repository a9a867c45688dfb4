using CommonLibrary.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonLibrary.Models._CommandLine
{
	/// <summary>
	/// Reads this process's command line: the operation switches and the service process id (a bare
	/// number), as ApplicationRunner writes them.
	/// </summary>
	public class CommandLineGetter
	{
		private readonly string[] args;

		public CommandLineGetter() : this(Environment.GetCommandLineArgs().Skip(1).ToArray())
		{
		}

		public CommandLineGetter(string[] args)
		{
			this.args = args;
		}

		public IEnumerable<CommandLineOperationType> Get()
		{
			return Enum.GetValues(typeof(CommandLineOperationType)).Cast<CommandLineOperationType>()
				.Where(op => args.Any(a => string.Equals(a, op.GetString(), StringComparison.OrdinalIgnoreCase)))
				.ToList();
		}

		public int? GetProcessID()
		{
			foreach (var arg in args)
			{
				if (int.TryParse(arg, out var id))
				{
					return id;
				}
			}
			return null;
		}
	}
}
