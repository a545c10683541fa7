/*
 * Defines the title and question of a delete confirmation, both sectioned under
 * typeof(GridViewClass).Name, which yields GridViewClass.
 */
using System;
using System.Linq;
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	public static class GridViewClass
	{
		public static readonly LocalString DeleteBoxTitle = new LocalString {Key= "DeleteBoxTitle", DefaultValue = "Confirm delete", Section = typeof(GridViewClass).Name};
		public static readonly LocalString DeleteBoxQuestion = new LocalString {Key = "DeleteBoxQuestion", DefaultValue = "Delete selected computer from Console?", Section = typeof(GridViewClass).Name};
	}
}
