/*
 * Lists the three states of progress: normal, ahead and behind.
 */
using ZentaNia.Core;
using System.Windows.Controls;
using System.Windows;

namespace ZentaNia.Diagrams
{
	public enum ProgressStates { Norm, Advance, Lag };
}
