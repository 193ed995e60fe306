/*
 * Maps a strategy name to a factory delegate that builds the matching strategy and fills in its
 * host, resources, GUI and folder tools.
 */
using System;

namespace ZentaNia.Elements
{
	static internal class SMStrategyHelper
	{
		#region Delegates

		public delegate ISMStrategy SMStrategyFactory(ISMHost host, ISMResources res, ISMGUIHost gui, IFolderTools ftools);

		#endregion

		#region LocalMethods

		/// <summary>
		/// Dependencies are assigned after the parameterless constructor runs, so a strategy's
		/// constructor cannot use them yet.
		/// </summary>
		static private ISMStrategy Create<T>(ISMHost host, ISMResources res, ISMGUIHost gui, IFolderTools ftools) where T: SMStrategyBase, new()
		{
			var ret = new T();

			ret.Host = host;
			ret.Resources = res;
			ret.GUI = gui;
			ret.FolderTools = ftools;

			return ret;
		}

		/// <summary>
		/// Known names are "new", "open", "copy" and "move"; any other name throws
		/// ArgumentException.
		/// </summary>
		public static SMStrategyFactory GetFactory(string type)
		{
			// The match is an exact, case-sensitive string comparison, so "Copy" throws. The
			// exception message is the literal word "type", not the value passed in.
			switch (type)
			{
				case "new":
					return (host, res, gui, ftools) => Create<CreateStorageStrategy>(host, res, gui, ftools);
				case "open":
					return (host, res, gui, ftools) => Create<OpenStorageStrategy>(host, res, gui, ftools);
				case "copy":
					return (host, res, gui, ftools) => Create<CopyStorageStrategy>(host, res, gui, ftools);
				case "move":
					return (host, res, gui, ftools) => Create<MoveStorageStrategy>(host, res, gui, ftools);
			}

			throw new ArgumentException("type");
		}

		#endregion
	}
}
