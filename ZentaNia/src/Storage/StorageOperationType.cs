/*
 * Names the four kinds of storage operation: opening, creating, copying and moving a storage.
 */
using ZentaNia.Core;
using Microsoft.Win32;
using ZentaNia.Elements;
using ZentaNia.Controls;
using System.Runtime.Serialization.Json;
using ZentaNia.Storage;
using System.Xml.Serialization;
using System.Windows;

namespace ZentaNia.Storage
{
	#region StorageOperationType

	public enum StorageOperationType { Open, Create, Copy, Move }

	#endregion
}
