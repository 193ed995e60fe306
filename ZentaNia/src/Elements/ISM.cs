/*
 * Interfaces for storage handling. A host reports the current storage path and name, creates,
 * opens or copies storages, cancels the running action and exposes storage histories. The others
 * are a loader of flow documents, an internal strategy that reacts to activation and folder
 * choice, and a check of menu item visibility.
 */
using System.Windows;
using System.Windows.Documents;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Elements;

namespace ZentaNia.Elements
{
    /// <summary>
    /// Описывает что-то, умеющее выводить сообщения, то есть хост Datamodel-а
    /// </summary>
    public interface ISMHost
    {
        string CurrentStoragePath { get; }

        string CurrentStorageName { get; }

        void CreateStorage(string path);

        void OpenStorage(string path);

        void CopyStorage(string path);

        void CancelCurrentAction();

        Storage.PPStorageHistories Histories { get; }
    }

    public interface ISMResources
    {
        FlowDocument LoadFlowDocument(string p);
    }

    interface ISMStrategy
    {
        void Activated();

        void TargetFolderSelected(string path);

        bool BrowseFolderClicked();
    }

    public interface IMenuItemUpdater
    {
        bool IsVisible(System.Windows.Controls.MenuItem item, ObjectsDisplayData odd);
    }
}
