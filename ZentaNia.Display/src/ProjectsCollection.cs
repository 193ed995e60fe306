/*
 * Mirrors a project collection as navigation items, plus optional special items and a separator.
 * Added and Removed events add or remove a single item, while Reset rebuilds everything through
 * UpdateCollection. Special item providers raise ShouldBeVisibleChanged, which inserts or
 * withdraws only their own item. After each change, a separator is present only while there is
 * more than one project.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using System.Collections.ObjectModel;

namespace ZentaNia.Display
{
    public class ProjectsCollection : NavigationItemCollection
    {
        private Func<Project, ProjectNavigationItem> _factory;
        private EventReceiver _updater, _special;
        private EventReceiver<ObjectEventArgs> _adder, _remover;
        private Core.IReadOnlyCollection<Project> _projects;

        private SpecialItemProvider[] _specs;

        public ProjectsCollection(Core.IReadOnlyCollection<Project> projectsColl, Func<Project, ProjectNavigationItem> itemFactory, SpecialItemProvider[] specialItems)
        {
            Contract.IsNotNull(projectsColl);
            Contract.IsNotNull(itemFactory);
            Contract.IsNotNull(specialItems);

            _projects = projectsColl;
            _factory = itemFactory;
            _specs = specialItems;

            _updater = new EventReceiver((x, y) => UpdateCollection());
            _special = new EventReceiver((x, y) => UpdateSpecialCollection());
            _adder = new EventReceiver<ObjectEventArgs>((x, y) => AddProject(y.Arg as Project));
            _remover = new EventReceiver<ObjectEventArgs>((x, y) => RemoveProject(y.Arg as Project));

            foreach (var item in _specs)
                item.ShouldBeVisibleChanged += (x, y) => UpdateSpecialCollection();

            _projects.Reset.AddReceiver(_updater);
            _projects.Added.AddReceiver(_adder);
            _projects.Removed.AddReceiver(_remover);

            UpdateCollection();
        }

        /// <summary>
        /// Order matters. The refill clears the collection and detaches the provider items, so the
        /// special pass that follows re-adds the visible ones.
        /// </summary>
        private void UpdateCollection()
        {
            RefillProjectsCollection();
            UpdateSpecialCollection();
            UpdateSeparator();
        }

        private void UpdateSpecialCollection()
        {
            if (_specs != null)
            {
                foreach (var item in _specs)
                {
                    // An item is created only when it is visible and absent, and removed only when
                    // it is hidden and present. Repeated calls therefore add no duplicates.
                    if (item.ShouldBeVisible && item.Item == null)
                        Collection.Add(item.CreateItem());
                    else if (!item.ShouldBeVisible && item.Item != null)
                        Collection.Remove(item.RemoveItem());
                }

                UpdateSeparator();
            }
        }

        private void UpdateSeparator()
        {
            var hasSep = Collection.OfType<SeparatorNavigationItem>().Any();

            // Example: two projects and no separator adds one separator; one or zero projects
            // removes every separator. The special items do not affect this count.
            if (_projects.Count > 1 && !hasSep)
                Collection.Add(new SeparatorNavigationItem());
            else if (_projects.Count <= 1)
            {
                if (hasSep)
                {
                    var seps = Collection.OfType<SeparatorNavigationItem>().ToArray();
                    foreach (var item in seps)
                        Collection.Remove(item);
                }
            }
        }

        private bool RemoveProject(Project removedProj)
        {
            // Removes the first item whose Data equals the project and reports whether the removal
            // succeeded.
            var res = Collection.Remove(Collection.FirstOrDefault(x => removedProj.Equals(x.Data)));
            UpdateSeparator();
            return res;
        }

        private void AddProject(Project addedProj)
        {
            Collection.Add(_factory(addedProj));
            UpdateSeparator();
        }

        private void RefillProjectsCollection()
        {
            Collection.Clear();
            // Clear already dropped the special items, so each provider forgets its item here.
            // This lets the next visibility pass create a fresh one instead of failing the null
            // check in CreateItem.
            foreach (var spec in _specs)
                if (spec.Item != null)
                    spec.RemoveItem();
            foreach (var item in _projects)
                Collection.Add(_factory(item));
        }

        public override void Dispose()
        {
            base.Dispose();
            if (_projects != null)
            {
                _projects.Reset.RemoveReceiver(_updater);
                _projects.Added.RemoveReceiver(_adder);
                _projects.Removed.RemoveReceiver(_remover);
            }
        }
    }
}
