/*
 * Represents one project offered for import, holding the import settings it came from and the
 * existing project it maps onto. A null Target marks it as a new project. The Target, IsSelected,
 * Name and IsEditing setters each raise Modified with the property's name so that bound views
 * refresh.
 */
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Import {
    public class ImportedProject : NotifyPropertyChanged {
        // Свойство Target
        private Project _target;
        public Project Target {
            get { return _target; }
            set {
                _target = value;
                Modified("Target");
            }
        } // Target end

        /// <summary>
        /// Источник данных
        /// </summary>
        public ImportSettings Source { get; set; }

        // Свойство IsSelected
        private bool _issel;
        public bool IsSelected {
            get { return _issel; }
            set {
                _issel = value;
                Modified("IsSelected");
            }
        } // IsSelected end

        public bool IsNewProject { get { return Target == null; } }

        /// <summary>
        /// Sort key: selected new projects give 0, selected projects with a Target give 1, and any
        /// unselected project gives 2 whatever its Target.
        /// </summary>
        public int OrderNo {
            get {
                if(IsSelected) {
                    return (Target == null) ? 0 : 1;
                }
                return 2;
            }
        }

        // Свойство Name
        private string _name;
        public string Name {
            get { return _name; }
            set {
                _name = value;
                Modified("Name");
            }
        } // Name end

        // Свойство IsEditing
        private bool _isEditing;
        public bool IsEditing {
            get { return _isEditing; }
            set {
                _isEditing = value;
                Modified("IsEditing");
            }
        } // IsEditing end
    }
}
